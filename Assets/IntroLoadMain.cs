/*
 * Loads the mainMenu scene by name whenever LoadMain is called.
 */
using System;
using UnityEngine;

[Serializable]
public class IntroLoadMain : MonoBehaviour
{

	public virtual void LoadMain() {
		Application.LoadLevel("mainMenu");
	}

		public virtual void Main() {
		}
}
