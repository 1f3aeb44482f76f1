/*
 * Each late frame, turns this object to face the target, either easing toward it or snapping at
 * once; does nothing while target is unset.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour

{
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;

	virtual public void LateUpdate () {
		if (target) {
			if (smooth)
			{
				var rotation = Quaternion.LookRotation(target.position - transform.position);
				// The fraction is deltaTime times damping: at 0.016 s and 6, about a tenth of the
				// remaining angle per frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}

	virtual public void Start () {
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
	
	virtual public void Main() {}
}
