/*
 * Turns the object toward whatever is tagged Player every frame and wraps it back to the top when
 * it falls below y -7.
 */
using UnityEngine;
using System;

[Serializable]
public class SmoothLookAt2 : MonoBehaviour
{
	public static int enemyLife;
	
	public static int playerScore;
	
	public Transform target;
	
	public float speed;
	
	public GameObject targets;
	
	public SmoothLookAt2()
	{
		speed = 5;
	}
	
	public virtual void Update()
	{
		// This is looked up every frame; with nothing tagged Player the object keeps its heading.
		targets = GameObject.FindGameObjectWithTag("Player");
		if (targets) transform.LookAt(targets.transform);
		Vector3 raisedPosition;
		Vector3 shiftedPosition;
		if (transform.position.y <= -7)
		{
			// The wrap moves the object to y 30 at a random x.
			raisedPosition = transform.position;
			raisedPosition.y = 30;
			transform.position = raisedPosition;
			shiftedPosition = transform.position;
			// With int arguments, Random.Range excludes the maximum, so x is a whole number from
			// -6 to 5.
			shiftedPosition.x = UnityEngine.Random.Range(-6, 6);
			transform.position = shiftedPosition;
		}
	}
}
