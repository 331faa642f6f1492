using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// A single-target mission. Failure is driven by a six-second Invoke, and success is polled every
/// frame.
/// </summary>
public class Mission15: MonoBehaviour
{

	//For output display: shows up in the box whether you killed the enemy or missed
	public MissionOutput _missionOutput;
	//To set up wind factor, bullet factor and distance of sniper from the target
	public SniperShoot sniperParam;
	//Whether distance from target is to be displayed or not
	public GameObject distance;
	//Whether wind is to be displayed or not
	public GameObject wind;
	//Text field used to dipslay wind value with respect to the lef side
	private Text windText;
	//Text field used to dispaly distance of the sniper from the target
	private Text distanceText;
	//Enemy captian is at right side , which executs the commands
	public GameObject captian;
	//Single enemy target which need to be shoot down
	public GameObject enemy;
	//Initializing parameters
	void Start()
	{
		//Finds the missioncontroller in the hieracy
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//Sets up the wind factot for canceling the drift before firing to target
		sniperParam.windFactor = 0.445f;
		//Distance from target shall be accounted for snipers projectile path
		sniperParam.distanceFactor = 0.409f;
		//Display the wind in front of player
		wind.SetActive(true);
		//Display the distance in front of player
		distance.SetActive(true);
		//Allocates the memory for the command text
		windText = wind.GetComponent<Text> ();
		//Allocates the memory for distance text
		distanceText = distance.GetComponent<Text> ();
		//Displays the wind mode as three levels but here it is set to single. So max. is three level and it can be reduced
		//to keep the mission simple
		windText.text = "Wind-> -4";
		//Distance interval is set, may be less then shorter then 300
		distanceText.text = "Distance-> 300";
		//Waits for arbitrary 6 seconds and quits the mission, if player fails to do so.
		Invoke ("Mfail", 6f);
	}
    void Update()
    {
		//If enemy is killed then send the message to the missionoutput to display the mission succcess and
		//replay, next and regular options are issued.
		if (!enemy.activeInHierarchy) {
			// Called on every frame while the enemy stays inactive, not just once.
			_missionOutput.MissionSucess ();
		}
    }
	/// <summary>
	/// Invoked only from Start. The coroutine does nothing if the enemy is already down.
	/// </summary>
	private void Mfail()
	{
		//To create a coroutine item
		StartCoroutine (Miss ());
	}
	/// <summary>
	/// Miss this instance.
	/// </summary>
	private IEnumerator Miss()
	{
		//Check for whether enemy is standing in respective position
		if (enemy.activeInHierarchy)
		{
			//Send message to the respective enemy to fire single bullet and say hit message
			enemy.SendMessage("Shoot");
			//Checks for whether captian is in active state
			if (captian.activeInHierarchy) {
				//If it is , then inform him that he got kiiled
				captian.SendMessage("Die");
			}
			//Wait for 2 seconds to check whoether captian is dead or player is shot down
			yield return new WaitForSeconds(2f);
			//And update the scene to indicate that mission has failed.
			_missionOutput.MissionFail();
		}
	}
}
