using UnityEngine;
using System.Collections;

public class pedastrian : MonoBehaviour {
	private Animator anim;
	public GameObject blood;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The 0.2-second delay runs on scaled time; the pedestrian stays active after dying.
	/// </summary>
	IEnumerator Die () {
		yield return new WaitForSeconds(0.2f);
		anim.SetTrigger ("Dead");
		blood.SetActive (true);
	}
}
