using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// This mission consists of a killing of three enemy and two inocent individuals are present
/// innocent individuals are standing among the enemy and enemy captain calles the crowd to 
/// shoot the inocent forcefully. The following mission should have the inocent in the first 
/// priority before killing the captain
/// </summary>
public class Mission14: MonoBehaviour
{
	//For output display: shows up in the box whether you killed the enemy or missed
	public MissionOutput _missionOutput;
	//To set up wind factor, bullet factor and distance of sniper from the target
	public SniperShoot sniperParam; 
	//Whether distance from target is to be displayed or not
	public GameObject distance;
	//Text field used to dispaly distance of the sniper from the target
	private Text distanceText;
	//Game objects holding all the three enemies
	private GameObject[] enemy;
	//Game objects holding both the inocent objects
	private GameObject[] innocent;
	//Enemy captian is signalling the others to attack the innocents, so this reference is
	//required to track him, to figure out whether mission is fail or not
	public GameObject enemyCaptian;
	//Since, this mission is about protctecting innocents, so our captian is used as a hint to
	//player, whether it should be eliminated first or our side captian.
	public GameObject ourCaptian;
	//Tells, if any enemy is left or not
	private bool enemyLeft;
	//For initialization
	void Start () {
		//Allocates memory to the mission controller
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//Get reference to all the 3 enemy
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		//Get reference to both the inocents
		innocent = GameObject.FindGameObjectsWithTag("Innocent");
		//Sets the distance factor of Sniper
		sniperParam.distanceFactor = 0.386f;
		//Since, distance factor is relevant in this mission,as target are far , so it is kept on
		distance.SetActive (true);
		//Allocates memory to the text field where command has to be set
		distanceText = distance.GetComponent<Text> ();
		// Distance is given to the player
		distanceText.text = "Distance-> 400";
		//After 5 seconds the killing mode begins
		Invoke ("ShootTrigger", 5.0f);
		//After two more seconds , the inocent individuals are killed consensually.
		Invoke ("InnocentDead", 7.0f);
		//If player failed then animate the mission failed scene
		Invoke ("Mfail", 12.0f);
	}

    /// <summary>
    /// Runs every frame. The success check compares only the "Enemy" tag, so innocents and both
    /// captains never count toward success.
    /// </summary>
    void Update()
    {
        //Constantly keep checking whether any of those enemy is present or not, in particular,
        //two enemy's out of three will be dead , because innocent lost their lives
        CheckForAllDead ();
    }


	/// <summary>
	/// Shoots the trigger.
	/// </summary>
	//Since this method is called on start or initializing,hence it is private
	private void ShootTrigger()
	{
		//Iterate through enemy
		for (int i = 0; i < enemy.Length; i++)
		{
			//If any of enemy is present, then cast a message to dispaly hit animation
			if (enemy [i].activeInHierarchy) 
			{
				//Fire a message corresponding to each enemy
				enemy[i].SendMessage("Shoot");
			}

		}
		//Iterate through the list for inocent
		for (int i = 0; i < innocent.Length; i++) {
			//Fire a message corresponding to each innoce
			innocent[i].SendMessage("Shoot");
		}
		//Invoke the coroutine to check for enemy captian statu sand to update the values
		StartCoroutine (Statusofcaptian ());
	}
	/// <summary>
	/// Statusofcaptian the specified captian.
	/// </summary>
	//Since this mehtod is called in shoot trigger, hence it is private
	private IEnumerator Statusofcaptian()
	{
		//Waits for one seconds duty cycle for the innocent killing to finish
		yield return new WaitForSeconds (1.0f);
		//If enemy captian is not present, which means hjmself has killed the innocents and 
		//he is dead or no longer present in the scene
		if (!enemyCaptian.activeInHierarchy) {
			//Our captian displays his way of display by running some other way
			ourCaptian.SendMessage("Run");

		}
		else
		{
			//Our captian is no longer present , since enemy captian did not have captain due to 
			//disappointment or regret
			ourCaptian.SendMessage("Die");
			//Displays the message in red that you killed the captian at the first place
			StartCoroutine(Missed());
		}
	}
	/// <summary>
	/// Checks for all dead.
	/// </summary>
	//Same as above mission
	private void CheckForAllDead()
	{
		// Any enemy still active in the hierarchy sets the flag. An empty enemy array leaves it
		// false, so success fires on the first frame.
		for (int i = 0; i < enemy.Length; i++) {
			if(enemy[i].activeInHierarchy){
				enemyLeft = true;
			}
		}
		// The flag is still false only when no enemy is active.
		if (!enemyLeft) {
			CancelInvoke ("Mfail");
			_missionOutput.MissionSucess();
		}
		// Reset each frame so that the next call starts from "none left" and a later kill can
		// still be detected.
		enemyLeft = false;
	}
	/// <summary>
	/// Innocent dead.
	/// </summary>
	//Calls the public method Die which get cast them to Die message
	private void InnocentDead()
	{
		//Fires the die file
		for (int i = 0; i < innocent.Length; i++) {
			// Sent to every innocent at seven seconds, two seconds after ShootTrigger, whatever
			// the player has done so far.
			innocent[i].SendMessage("Die");
		}

	}
	/// <summary>
	/// Missed this instance.
	/// </summary>
	private IEnumerator Missed()
	{
		// Runs after the one second waited in Statusofcaptian, so failure shows about three
		// seconds after ShootTrigger, or eight seconds into the mission.
		yield return new WaitForSeconds (2.0f);
		//Makes the mission failed and plays the animation with warning
		_missionOutput.MissionFail ();
		//Since the player has killed the captian , so he has to face the consequences
		//The captian was the one who alerted him not to shoot towards innocent
		//and mentioned that shoot the enemy captain in the first place .. but this poor 
		//guy had turned to be a victim
	}
	/// <summary>
	/// Empty and never called in this class.
	/// </summary>
	private void Miss()
	{
	}
	//Mission fail for display
	private void Mfail()
	{
		// Scheduled at twelve seconds. CheckForAllDead cancels it once success is reported.
		_missionOutput.MissionFail ();
	}
}
