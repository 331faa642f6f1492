/*
 * Start menu that restores normal time; its buttons load the next scene by build index or the Shop
 * scene, or quit.
 */
using UnityEngine;

public class StartScreenScript : MonoBehaviour {

	void Start () {
		Time.timeScale = 1;
	}
	
	void Update () {
	
	}

	public void play(){
		
		Application.LoadLevel(Application.loadedLevel+1);
	}

	public void exit(){
		Application.Quit ();
	}

	public void Shop(){
		Application.LoadLevel ("Shop");
	}
}
