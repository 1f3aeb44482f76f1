/*
 * Shows theText on the attached TextMesh while the resetGameQuestion preference is 1 and clears it
 * at 0; other values leave the text unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class sure : MonoBehaviour
{
	public string theText;

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("resetGameQuestion") == 1)
		{
			GetComponent<TextMesh>().text = theText;
		}
		else
		{
			if (PlayerPrefs.GetInt("resetGameQuestion") == 0)
			{
				GetComponent<TextMesh>().text = string.Empty;
			}
		}
	}

	public virtual void Main()
	{
	}
}
