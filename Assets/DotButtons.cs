/*
 * Each frame, sets a level dot's texture offset by comparing the saved levelCompleted value with
 * levelNumber. Clicking the dot does something only when the two are equal: it spawns loadScreen
 * and loads the Levels scene.
 */
using System;
using UnityEngine;

[Serializable]
public class DotButtons : MonoBehaviour
{
	public Transform loadScreen;

	private float materialPosition1;

	private float materialPosition2;

	private float materialPosition3;

	public int levelNumber;

	public float animatioToLoad;

	public Transform tempLoad;

	public DotButtons()
	{
		materialPosition1 = 0.01f;
		materialPosition2 = 0.32f;
		materialPosition3 = 0.68f;
	}

	public virtual void Update()
	{
		// Exactly one branch runs each frame. With levelNumber 3, a saved value of 2 picks 0.01, 3
		// picks 0.32, and 4 or more picks 0.68.
		if (PlayerPrefs.GetInt("levelCompleted") < levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition1, 0);
		}
		else if (PlayerPrefs.GetInt("levelCompleted") == levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition2, 0);
			// None of the other branches resets this enlarged scale.
			transform.localScale = new Vector3(0.12f, 0.12f, 0.12f);
		}
		else if (PlayerPrefs.GetInt("levelCompleted") > levelNumber)
		{
			renderer.material.mainTextureOffset = new Vector2(materialPosition3, 0);
		}
	}

	public virtual void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("levelCompleted") == levelNumber)
		{
			tempLoad = (Transform)UnityEngine.Object.Instantiate(loadScreen, new Vector3(1.17f, -2.3f, 4.14f), Quaternion.identity);
			Application.LoadLevel("Levels");
		}
	}

	public virtual void Main()
	{
	}
}
