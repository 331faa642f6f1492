/*
 * Sets the main camera's orthographic size by comparing the screen aspect with 16:9.
 */
using UnityEngine;

public class camerabehaviour : MonoBehaviour {

	void Start () {
		Resize ();
	}
	
	void Update () {
	
	}

	void Resize(){
		float desiredAspect=960f/540;
		int pixelToUnits=30;
		float currentAspect=(float)Screen.width/Screen.height;
		if(currentAspect>=desiredAspect){
			Camera.main.orthographicSize=540f/4/pixelToUnits;
		}else{
			// Example: at 4:3, diff is 1.778 / 1.333 = 1.333, so a size of 4.5 grows to 6 and the
			// visible width stays 16 units.
			float diff=desiredAspect/currentAspect;
			Camera.main.orthographicSize=540f/4/pixelToUnits*diff;
		}
	}

}
