/*
 * Die tips the object to 70 degrees about x over half a second, then snaps its rotation back to
 * zero four seconds later.
 */
using UnityEngine;
using System.Collections;

public class Target : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	}
	
	IEnumerator Die(){
		iTween.RotateTo (gameObject,iTween.Hash("x",70,"time",0.5f, "loopType", "none", "delay",0,"easeType","easeInOutQuad"));
		yield return new WaitForSeconds (4);
		gameObject.transform.eulerAngles = new Vector3 (0f, 0f, 0f);

	}
}
