/*
 * Draws a 480 by 800 texture whose alpha rises from 0 to 1 over the second after fadeOutTime, then
 * stays opaque.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOutTexture : MonoBehaviour
{
	public Texture2D theFadeTexture;
	public float fadeOutTime;

	public virtual void OnGUI() {

	float alpha = Mathf.Lerp(0, 1, Time.time - fadeOutTime);
	
	Color newColor = GUI.color;
	newColor.a = alpha;
	GUI.color = newColor;
	
	GUI.DrawTexture(new Rect(0,0,480,800), theFadeTexture);
}

		public virtual void Main() {
		}
}
