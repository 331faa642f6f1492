/*
 * Plays its audio source on request; Awake publishes the newest instance through a static
 * property.
 */
using UnityEngine;

public class TapSound : MonoBehaviour {

	AudioSource tap;

	public static TapSound Instance {get;set;}

	void Start () {
		tap=GetComponent<AudioSource>();
	}
	void Awake(){
		Instance = this;
	}
	void Update () {
	
	}

	public void TapButton(){
		tap.Play ();
	}
}
