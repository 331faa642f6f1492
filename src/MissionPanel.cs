using UnityEngine;

public class MissionPanel : MonoBehaviour {

	public GameObject missionPanel ;

		// Use this for initialization
		void Start () {
			// Freezes the scene until Accept closes the panel.
			Time.timeScale = 0;

		}
	
		// Update is called once per frame
		void Update () {
	
		}

	public void Accept(){
			Time.timeScale = 1;
			missionPanel.SetActive (false);
	}

}
