/*
 * An empty component listed under the Camera-Control menu; it defines no behaviour.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour

{
	virtual public void Main() {}
}
