using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mission12: MonoBehaviour{

	public MissionOutput _missionOutput;//reference to MissionOutput script in "Missions" object

	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;

	private bool enemyLeft = false;
	public GameObject guardingEnemy;
	public GameObject enemy1;
	public GameObject enemy2;
	private GameObject[] enemyGuards;
	private GuardingEnemy gEnemy;

	void Start(){
		_missionOutput = GameObject.Find ("Missions").GetComponent<MissionOutput>();//Finding MissionOutput script in "Missions" object
		enemyGuards=GameObject.FindGameObjectsWithTag ("Enemy");//array of two enemy 
		gEnemy = guardingEnemy.GetComponent<GuardingEnemy> ();//Finding GuardingEnemy behaviour attached in "guardingEnemy" object
		sniperParam.windFactor = 0.541f;
		sniperParam.distanceFactor = 0.409f;
		wind.SetActive (true);
		distance.SetActive (true);
		windText = wind.GetComponent<Text> ();
		distanceText = distance.GetComponent<Text> ();
		windText.text = "Wind->3";
		distanceText.text = "Distance->300";
	}

	void FixedUpdate(){
		CheckForAllDead ();
//if guardingEnemy is going towards enemy and he is still alive, check if the other two enemies are alive
		if (guardingEnemy.transform.position.x < 5.0f&&!gEnemy.facingright&&guardingEnemy.activeInHierarchy) {
			// One of the two targets is already down while the guard walks back, so the mission
			// fails.
			if (!enemy1.activeInHierarchy || !enemy2.activeInHierarchy) {
				_missionOutput.MissionFail ();
			}
		}
	}
//if any enemy is alive
	private void CheckForAllDead(){
		// Any active enemy keeps the flag set; with no tagged enemies at all, success is reported
		// straight away.
		for(int i=0;i<enemyGuards.Length;i++){
			if(enemyGuards[i].activeInHierarchy){
				enemyLeft = true; 
			}
		}
		if (!enemyLeft) {
			_missionOutput.MissionSucess ();
		}
		// Must be cleared after each check, otherwise one living enemy would block success
		// forever.
		enemyLeft = false;//Reset the bool for next round

	}

	/// <summary>
	/// Waits one second before failing the mission.
	/// </summary>
	IEnumerator Miss(){
		yield return new WaitForSeconds(1.0f);
		_missionOutput.MissionFail();//Restart Mission
	}
		
}
