/*
 * Fades a 480 by 800 texture from opaque to clear over one second after each level load, and
 * destroys its object three seconds after that load.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeTexture : MonoBehaviour
{
	public Texture2D theFadeTexture;
	private float StartTime;

	public virtual void OnLevelWasLoaded() {
	StartTime = Time.time;
}

public virtual void Update() {
	if (Time.time - StartTime >= 3)
	{
		Destroy(gameObject);
	}
}

public virtual void OnGUI() {
	
	
	float alpha = Mathf.Lerp(1, 0, Time.time - StartTime);
	
	Color newColor = GUI.color;
	newColor.a = alpha;
	GUI.color = newColor;
	
	GUI.DrawTexture(new Rect(0,0,480,800), theFadeTexture);
}

		public virtual void Main() {
		}
}
