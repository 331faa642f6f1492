/*
 * Runs a mission's start and end. Start pauses time and audio until Accept resumes them.
 * MissionSucess records progress and coins once, then shows the success panel a second later.
 * MissionFail shows the fail panel. Both stop the breathing sound and pause audio, with a camera
 * fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class MissionOutput : MonoBehaviour {
		public GameObject missionSucessPanel;
		public GameObject missionFailPanel;
		public GameObject missionPanel;
		private int currentLevel;
		private int newLevel;
		private SkillCoinScript _skill;
		private AudioSource breathEffect;
		private bool succeeded;

		// Use this for initialization
		void Start () {
				newLevel = PlayerPrefs.GetInt("newLevel");
				currentLevel =Application.loadedLevel;
				_skill = GameObject.Find ("Missions").GetComponent<SkillCoinScript> ();
				breathEffect = GetComponent<AudioSource>();
				AudioListener.pause = true;	
				Time.timeScale = 0;	
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void MissionSucess() {
				// The missions report success on every frame once their targets are down; the first report counts.
				if (succeeded)
						return;
				succeeded = true;
				breathEffect.Stop ();
				AudioListener.pause = true;	
				// Progress and skill change only on the first win of this scene; e.g. newLevel 5
				// in scene 5 saves 6, while replaying scene 4 saves nothing.
				if(newLevel<=currentLevel) {	
							
						PlayerPrefs.SetInt("newLevel",Application.loadedLevel+1);
						_skill.CalculateSkill ();
				}
				// Coins are counted on every win, replays included.
				_skill.CalculateCoin ();
				StartCoroutine (LoadNextLevel ());

		}

		public void MissionFail(){
				missionFailPanel.SetActive(true);
				breathEffect.Stop ();
				AudioListener.pause = true;
				Fade ();
		}

		IEnumerator LoadNextLevel()
		{

				// WaitForSeconds runs on scaled time, so this wait finishes only while timeScale
				// is above zero, as Accept sets it.
				yield return new WaitForSeconds(1);
				Fade ();
				missionSucessPanel.SetActive(true);
				
		}
		public void NextMission(){
				TapSound.Instance.TapButton ();				
			Application.LoadLevel( Application.loadedLevel+1);
				

		}
		public void Accept(){
				Time.timeScale = 1;
				missionPanel.SetActive (false);
				breathEffect.Play();
				AudioListener.pause = false;	
				Fade ();
		}
		public void Reject()
		{
			Application.LoadLevel(1);
		}
		private void Fade()
		{
			iTween.CameraFadeAdd ();
			iTween.CameraFadeFrom(iTween.Hash("amount",0.5));
		}
}
