using UnityEngine;

public class Mission1 : MonoBehaviour {
		private GameObject[] _enemy;
		public MissionOutput _missionOutput;
		// Use this for initialization
		void Start () {
				// Expects at least one object tagged Enemy in the scene.
				_enemy = GameObject.FindGameObjectsWithTag("Enemy");
				_missionOutput = GameObject.Find ("Missions").GetComponent<MissionOutput> ();
		}
	
		// Update is called once per frame
		void Update () {
				// Only the first Enemy found is checked; success is reported on every frame after
				// it is gone.
				if(!_enemy[0].activeInHierarchy) 
						_missionOutput.MissionSucess ();
		}

		private void Miss() {
				Debug.Log ("miss");
		}
}
