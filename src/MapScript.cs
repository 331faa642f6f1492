/*
 * Builds the level map. Start locks all buttons but the first, unlocks those up to the saved
 * progress and wires them to load a level scene, then puts the marker on the last unlocked one.
 * Escape and Home return to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MapScript : MonoBehaviour {

		public GameObject marker;

		private int levelsNeedToUnlock;

		[System.Serializable]
		public struct buttonStructs
		{
			public Button levelButton;
		}
		public buttonStructs[] mapButton = new buttonStructs[ 21 ];
		// Use this for initialization
		void Start () {
				Time.timeScale = 1;
				mapButton[0].levelButton.GetComponent<Button>().onClick.AddListener(()=>{

						ClickToLoadLevel();

				});
				// newLevel is a scene index, and buttons map to scenes shifted by 3; e.g. newLevel
				// 7 gives 4, which unlocks buttons 1 to 3 and marks button 3. The cap keeps both
				// loops inside the array.
				levelsNeedToUnlock = Mathf.Min(PlayerPrefs.GetInt("newLevel")-3, mapButton.Length);
				for(int i =1; i<mapButton.Length; i++)
				{
					mapButton[ i ].levelButton.interactable = false;
				}
				for(int i =1; i< levelsNeedToUnlock; i++)
				{
					mapButton[ i ].levelButton.interactable = true;
					mapButton[ i ].levelButton.onClick.AddListener(()=>{
						
						ClickToLoadLevel();
						
					});
				}
				if (levelsNeedToUnlock > 0) {
					marker.transform.position =mapButton[levelsNeedToUnlock-1].levelButton.transform.position;
				} else
					marker.transform.position = mapButton[0].levelButton.transform.position;
		}

		void Update()
		{
			if (Input.GetKeyDown ("escape")) 
				Application.LoadLevel(0);
		}		

		void ClickToLoadLevel()
		{

			string buttonName = EventSystem.current.currentSelectedGameObject.name;
			// Each button's GameObject must be named with its number, which is shifted by 3 to get
			// the scene index.
			int levelNumber = int.Parse (buttonName);
			Application.LoadLevel (levelNumber + 3);
			
		}
	public void shootingRange() 
		{
				Application.LoadLevel ("ShootingRange");
		}
	public void Home()
	{
		Application.LoadLevel (0);
	}


	
}
