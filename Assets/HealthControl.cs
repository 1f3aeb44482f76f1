/*
 * Each frame writes the stored thePlayerHealth value, 0 if never saved, into this object's
 * TextMesh.
 */
using System;
using UnityEngine;

[Serializable]
public class HealthControl : MonoBehaviour
{
	private int playerHealth;

	public virtual void Update() {
	playerHealth = PlayerPrefs.GetInt("thePlayerHealth");
	GetComponent<TextMesh>().text = "" + playerHealth;
}

		public virtual void Main() {
		}
}
