using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// //This missoin basically should be completed succefully before target moves to left for good
/// Initially, target had the front clothing exposed, but as it goes left side its back clothing changes side
/// necessity of this mission the player should mission the target at right frame which do not have wind. so ,
/// that player donot miss the target.
/// </summary>
public class Mission18: MonoBehaviour
{
	/// <summary>
	/// The layout is the same as Mission17, plus an explosion object and the pedestrians, which are
	/// found through the "Innocent" tag.
	/// </summary>
	public MissionOutput _missionOutput;
	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	public GameObject enemy;
	public GameObject explosion;
	//To check whether explosion is happening or not
	private bool isexplode;
	//A group of penastarins
	private GameObject[] pedastrians;
	void Start()
	{
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		pedastrians = GameObject.FindGameObjectsWithTag("Innocent");
		sniperParam.windFactor = 0.459f;
		sniperParam.distanceFactor = 0.386f;
		wind.SetActive(true);
		distance.SetActive(true);
		windText = wind.GetComponent<Text> ();
		distanceText = distance.GetComponent<Text> ();
		windText.text = "Wind-> -3";
		distanceText.text = "Distance-> 400";
	}
    void Update()
    {
		if (!enemy.activeInHierarchy && !isexplode) {
			_missionOutput.MissionSucess ();
		}
    }

	/// <summary>
	/// isexplode makes sure the explosion coroutine starts only once, the first time the enemy
	/// crosses x = 0.
	/// </summary>
	void FixedUpdate()
	{
		if (enemy.transform.position.x > 0f && !isexplode) 
		{
			isexplode = true;
			StartCoroutine (Miss ());
		}
	}
	/// <summary>
	/// Miss this instance.
	/// </summary>
	private IEnumerator Miss()
	{
		// The enemy and every pedestrian die together. Update reports no success once isexplode
		// is set, so the mission is only lost.
		enemy.SendMessage ("Die");
		for (int i = 0;i < pedastrians.Length; i++) {
			pedastrians[i].SendMessage("Die");
		}
		explosion.SetActive (true);
		isexplode = true;
		yield return new WaitForSeconds (2f);
		_missionOutput.MissionFail ();
	}
}
