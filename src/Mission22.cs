/*
 * Runs a timed multi-target sniper mission: Start sets the wind and distance factors, shows their
 * text and collects the objects tagged Enemy and Innocent. Each frame, Update reports failure if
 * any innocent is inactive, then reports success once every enemy is inactive. A failure is also
 * scheduled for 18 seconds in.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mission:22 advanced multi-targets
/// </summary>
public class Mission22: MonoBehaviour {

	public MissionOutput _missionOutput;
	private	GameObject[] _enemy;
	private GameObject[] _innocent;
	private bool enemyAlive;
	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	void Start () {
		sniperParam.windFactor = 0.527f;
		sniperParam.distanceFactor = 0.386f;
		wind.SetActive(true);
		distance.SetActive(true);
		windText = wind.GetComponent<Text> ();
		distanceText = distance.GetComponent<Text> ();
		windText.text = "Wind->  2";
		distanceText.text = "Distance-> 400";
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		_enemy = GameObject.FindGameObjectsWithTag("Enemy");
		_innocent = GameObject.FindGameObjectsWithTag("Innocent");
		enemyAlive = false;
		// Mfail fires after 18 seconds unless CheckForAllDead cancels it on a win.
		Invoke ("Mfail", 18f);
	}
	
	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	void Update () {
		// Failure is reported again on every later frame while an innocent stays inactive.
		for (int i=0; i<_innocent.Length; i++) {
			if (!_innocent[i].activeInHierarchy)
			{
				_missionOutput.MissionFail();
			}
		}
		CheckForAllDead ();
	}
	private void CheckForAllDead()
	{
		for (int i = 0; i < _enemy.Length; i++) {
			if(_enemy[i].activeInHierarchy){
				enemyAlive = true;
			}
		}
		// enemyAlive stays false only when no tagged enemy is active, so an empty enemy array also
		// counts as a win.
		if (!enemyAlive) {
			CancelInvoke ("Mfail");
			_missionOutput.MissionSucess();
		}

		// Reset so the next frame's scan starts from false.
		enemyAlive = false;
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
