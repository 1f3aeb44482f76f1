/*
 * Each frame, picks one of three texture offsets by checking whether the saved levelCompleted
 * value is below, equal to or above levelNumber; the scale is never changed. Clicking the dot for
 * the current level loads the Levels scene, and clicking a dot already passed returns to the main
 * menu.
 */
using System;
using UnityEngine;

[Serializable]
public class DotButtonsEnd : MonoBehaviour
{
	public Transform loadScreen;

	private float materialPosition1;

	private float materialPosition2;

	private float materialPosition3;

	public int levelNumber;

	public float animatioToLoad;

	public Transform tempLoad;

	public DotButtonsEnd()
	{
		materialPosition1 = 0.01f;
		materialPosition2 = 0.33333f;
		materialPosition3 = 0.66666f;
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("levelCompleted") < levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition1, 0);
		}
		else if (PlayerPrefs.GetInt("levelCompleted") == levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition2, 0);
		}
		else if (PlayerPrefs.GetInt("levelCompleted") > levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition3, 0);
		}
	}

	public virtual void OnMouseDown()
	{
		// With levelNumber 5, a saved 5 loads Levels, a saved 6 loads mainMenu, and a saved 4 does
		// nothing.
		if (PlayerPrefs.GetInt("levelCompleted") == levelNumber)
		{
			tempLoad = (Transform)UnityEngine.Object.Instantiate(loadScreen, new Vector3(1.17f, -2.3f, 4.14f), Quaternion.identity);
			Application.LoadLevel("Levels");
		}
		else if (PlayerPrefs.GetInt("levelCompleted") > levelNumber)
		{
			Application.LoadLevel("mainMenu");
		}
	}

	public virtual void Main()
	{
	}
}
