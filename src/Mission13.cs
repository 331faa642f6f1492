using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// This mission consists of a wind blowing from the left side to the right side and
/// three enemies are to be killed within the given time.
/// All the parameters are preset and you need only to fire a bullet which is aimed
/// and it's the designer's task to do the transformations in the attributes of the
/// mission to make it interesting and challenging.
/// </summary>
public class Mission13: MonoBehaviour {
	//For output display: shows up in the box whether you killed the enemy or missed
	public MissionOutput _missionOutput;
	//To set up wind factor, bullet factor and distance of sniper from the target
	public SniperShoot sniperParam;
	//Whether wind is to be displayed or not
	public GameObject wind;
	//Whether distance from target is to be displayed or not
	public GameObject distance;
	//Text field used to dipslay wind value with respect to the lef side
	private Text windText;
	//Text field used to dispaly distance of the sniper from the target
	private Text distanceText;
	//To keep checking whether enemy is present or not
	private bool enemyLeft;
	//Game objects holding all the three enemies
	private GameObject[] enemy;
	//Similar for start or initialize
	void Start () {
		//To get the Game output controller from the game manager
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//Locate the enemy object
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		//Setting up the wind factor and parameters for sniper ...since wind is present,sniper need
		//to shoot additional towards left side , as shooting frame is right side.
		sniperParam.windFactor = 0.445f;
		//Enabling the wind to display on the frame
		wind.SetActive(true);
		//Allocate memory to the wind text field
		windText = wind.GetComponent<Text> ();
		//Enable the mode to display three levels of wind in left side, at max. 3
		windText.text = "Wind-> -4";
		//Schedules the mission failure after prespecified time.
		Invoke("Mfail", 30.0f);
	}
    /// <summary>
    /// Runs every frame, so the success check is repeated for as long as all enemies stay inactive;
    /// MissionSucess is called again on each such frame.
    /// </summary>
    void Update()
    {
		//Its constantly checks , until at least one enemy is not killed.If 3rd enemy gets killed at end ,
        //this becomes true
		CheckForAllDead ();
    }
	/// <summary>
	/// Checks for all dead.
	/// </summary>
	//Iterate from the list keep track of count , whethet the enemy objects left
	private void CheckForAllDead()
	{
		//Iterate through the list 
		for (int i = 0; i < enemy.Length; i++) {
			//Checking enemy
			if(enemy[i].activeInHierarchy){
				//if any one of them left then others cannot die and turn becomes false
				enemyLeft = true;
			}
		}
		//At end all 3 enemy got killed, flag becomes true
		if (!enemyLeft) {
			CancelInvoke("Mfail");
			//Animate the winning scene
			_missionOutput.MissionSucess();
		}
		// Makes this variable false, for the success animation to be display only once 
		// since , condition can match again if okay button is clicked , hence , mission
		// need to be reinitialize.
		enemyLeft = false;
	}
	/// <summary>
	/// Miss this instance.
	/// </summary>
	private void Miss()
	{
	}
	//Missed a bullet or enemy escaped
	private void Mfail()
	{
		//animate the mission fail
		_missionOutput.MissionFail ();
	}
}
