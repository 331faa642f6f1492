/*
 * Stretches the scope texture over the whole screen and renders the assigned camera on each GUI
 * pass; Escape loads Map.
 */
using UnityEngine;

public class ScopeScript : MonoBehaviour {
	
	public Texture scope;
	
	public Camera cam;

	void Start () {
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Map");
		}
	}
	void OnGUI () {
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),scope, ScaleMode.StretchToFill);

		cam.Render();
	}
}
