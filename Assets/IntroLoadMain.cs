using System;
using UnityEngine;

[Serializable]
public /*partial*/ class IntroLoadMain : MonoBehaviour
{

	public virtual void LoadMain() {
		Application.LoadLevel("mainMenu");
	}

		public virtual void Main() {
		}
}
