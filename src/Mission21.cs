using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
///  Analogous to mission number 15 in which a single target had been killed
/// </summary>
public class Mission21 : MonoBehaviour
{
	/// <summary>
	/// The layout matches Mission15 minus the captain. There is no timer, and Miss is never
	/// started, so no failure path runs.
	/// </summary>
	public MissionOutput _missionOutput;
	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	public GameObject enemy;

	/// <summary>
	/// Wind shows "4" with factor 0.55, the same pairing as Mission16.
	/// </summary>
	void Start()
	{
		
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//Set the wind drift
		sniperParam.windFactor = 0.55f;
		//Set the bullet factor
		sniperParam.distanceFactor = 0.386f;
		//Display the wind
		wind.SetActive(true);
		//Display the distance
		distance.SetActive(true);
		//Allocate memory to the wind text
		windText = wind.GetComponent<Text> ();
		//Get reference
		distanceText = distance.GetComponent<Text> ();
		//Set the wind level towards
		windText.text = "Wind->  4";
		//Distance from target
		distanceText.text = "Distance-> 400";
	}
	void Update ()
	{
		//Mission success conditions
		if (!enemy.activeInHierarchy) {
			_missionOutput.MissionSucess ();
		}
	}
	//If player failed the muission within specified time , display the mission used animation and say reset , next or regular options
	private IEnumerator Miss()
	{
		yield return new WaitForSeconds (2f);
		_missionOutput.MissionFail ();
	}
}
