using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mission:24 is a unique mission in which two enemy are standing near the cover
/// and you need to locate them on either side one by one i.e; when one target goes down,
/// then the second individual will run from right to left for cover and hence in addition to
/// his normal projectile fires, you need to predice his next move and take him also down to 
/// complete the mission. While one escapes, and another one gets down, mission success has the save 
/// effect.
/// </summary>
public class Mission24: MonoBehaviour {
	//to hold the target statistics
	public MissionOutput _missionOutput;
	//Left cover enemy for target
	public GameObject enemy1;
	//right cover enemy for target
	public GameObject enemy2;
	//Tells whether to simulate motion of right side enemy or to keep it to undestruable condition
	private EnemyScript enemy1Script;
	//simulate motion or keep him in dead condition
	private EnemyScript enemy2Script;
	//sniper parameters
	public SniperShoot sniperParam;
	/// <summary>
	/// These are the display objects, enabled in Start with their Text components read from them.
	/// </summary>
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	void Start () {
		//Sets thw wind
		sniperParam.windFactor = 0.473f;
		//Sets the distance
		sniperParam.distanceFactor = 0.455f;
		//diplsay the wind
		wind.SetActive(true);
		//Display the distance
		distance.SetActive(true);
		windText = wind.GetComponent<Text> ();
		distanceText = distance.GetComponent<Text> ();
		//Wind as -2
		windText.text = "Wind->  -2";
		//Distance as 100
		distanceText.text = "Distance-> 100";
		//Targethandlging enemy
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//Simulating motion for left enemey and deadcondition for right
		enemy1Script = enemy1.GetComponent<EnemyScript>();
		// Both enemies must carry EnemyScript. GetComponent returns null otherwise, and Update
		// would then fail when it touches the script.
		enemy2Script = enemy2.GetComponent<EnemyScript>();
	}
	
	// Update is called once per frame
	void Update () {
		//If right side enemy goes down. simulate motion for left
		if (!enemy1.activeInHierarchy && enemy2.activeInHierarchy) {
			//Set thepropeties so that simulated motion occurs
			enemy2Script.isWalk = false;
			// These lines are repeated on every frame while the survivor is active, so Run is
			// called again each frame.
			enemy2Script.isRun =true;
			//run method
			enemy2Script.Run();
			//speed is set to run towards left
			enemy2Script.speed = -150;
		}
		//if left side enemy is down, then simulate right side enemy towards left
		else if (!enemy2.activeInHierarchy && enemy1.activeInHierarchy) {
			//Sets the properties
			enemy1Script.isWalk = false;
			// This is the mirror case: enemy1 survives and is sent left at the same speed, -150.
			enemy1Script.isRun =true;
			//Runs
			enemy1Script.Run();
			//Speed towards left
			enemy1Script.speed = -150;
		}
		//If both enemy are killed
		else if (!enemy1.activeInHierarchy && !enemy2.activeInHierarchy) {
			//Inform the output controllers about success
			_missionOutput.MissionSucess ();
		}
		//If one of enemy has escaped hence , inform the mission fail
		if (enemy1.transform.position.x < -10 || enemy2.transform.position.x < -10) {
			// Checked on every frame after the branches above, so a fleeing survivor past x = -10
			// fails the mission.
			Mfail ();
		}
	}
	private void Miss()
	{
		Debug.Log ("miss");
	}
	private void Mfail()
	{
		_missionOutput.MissionFail ();
	}
}
