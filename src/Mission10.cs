/*
 * Fails the mission when any Innocent-tagged object is deactivated or 18 seconds pass, and
 * succeeds, cancelling that timer, once every Enemy-tagged object is inactive.
 */
using UnityEngine;

public class Mission10 : MonoBehaviour {
		public MissionOutput _missionOutput;
		private GameObject[] _enemy;
		private GameObject[] _innocent;
		bool enemyAlive;
		// Use this for initialization
		void Start () {
				_missionOutput = GameObject.Find ("Missions").GetComponent<MissionOutput> ();
				_enemy = GameObject.FindGameObjectsWithTag("Enemy");
				_innocent = GameObject.FindGameObjectsWithTag("Innocent");
				enemyAlive = false;
				Invoke ("Mfail",18f);
		}
	
		// Update is called once per frame
		void Update () {
				for(int i=0;i<_innocent.Length;i++)
				if (!_innocent [i].activeInHierarchy) 
					_missionOutput.MissionFail ();
				CheckForAllDead();
		}

		private void CheckForAllDead(){
				for(int i=0;i<_enemy.Length;i++)
				if(_enemy[i].activeInHierarchy) 
					enemyAlive = true;
				if(!enemyAlive) {
					CancelInvoke ("Mfail");
					_missionOutput.MissionSucess ();
				}
				// Resetting the flag after each check makes the next frame count again from
				// scratch; with no Enemy objects at all, success is reported at once.
				enemyAlive = false;

		}
		private void Miss() {
				Debug.Log ("miss");
		}
		private void Mfail() {
				_missionOutput.MissionFail ();
		}
}
