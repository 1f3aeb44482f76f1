/*
 * On click, spawns the page prefab using this object's rotation, then destroys this object's
 * parent, so a parent must exist.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadPage : MonoBehaviour {
	public Transform page;
	public int thePageNumber;
	public Transform tempPage;
	
	public void OnMouseDown () {
		tempPage = (Transform)Instantiate(page, new Vector3(0, .16f, -.18f), transform.localRotation);
		Destroy(transform.parent.gameObject);
	}
}
