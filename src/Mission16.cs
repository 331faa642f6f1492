using UnityEngine;
using System.Collections;
using UnityEngine.UI;


/// <summary>
/// Target is travelling from left to rght at bullet toaching target experiences the heat effect, 
/// so the mission should be completed before
/// </summary>
public class Mission16: MonoBehaviour
{
	/// <summary>
	/// The fields down to distanceText match the earlier missions: the controller, the sniper
	/// parameters, and the wind and distance display objects with their Text components.
	/// </summary>
	public MissionOutput _missionOutput;
	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	//Single enemy is to be shot down
	public GameObject enemy;
	//To fade mode
	public Texture2D hitTexture;
	//For ding dong of the sound
	public AudioClip hit;
	/// <summary>
	/// The fade overlay is removed at one second. Failure starts at ten seconds and shows at
	/// thirteen: 10 + 1 + 2.
	/// </summary>
	void Start()
	{
		//Allocate memory to the mission controller
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		//To set thewind factor for the snipshootport , so that
		//The projectile can be slightly shoot towards other side to cancel the wind drift
		sniperParam.windFactor = 0.55f;
		//Slightly tweaking the distance factor to accomodate the heat effect may be due to KE transfer to heat
		sniperParam.distanceFactor = 0.432f;
		//Wind is to be displayed on the screen
		wind.SetActive(true);
		//Display the distance on the scrren
		distance.SetActive(true);
		//Allocates the memory for the wind text
		windText = wind.GetComponent<Text> ();
		//Allocates the memory for the distance text
		distanceText = distance.GetComponent<Text> ();
		//Wind operating mode e.g:+3
		windText.text = "Wind-> 4"; 
		//Distance level with respect to -300(distance at maximum)
		distanceText.text = "Distance-> 200";
		//Destorys the already cfadded iitan item for the next iteration
		Invoke ("cfDestroy", 1f);
		//Calls the coroutine for the Mfail() if player fails to shoot down enemy with specified time
		Invoke ("Mfail", 10f);
	}
    /// <summary>
    /// Polled every frame. Success keeps being reported even after the Mfail coroutine has started.
    /// </summary>
    void Update()
    {
		//If the target is killed then inform the mission controller that the mission has succeeded
		if (!enemy.activeInHierarchy) {
			CancelInvoke ("Mfail");
			_missionOutput.MissionSucess ();
		}
    }
	/// <summary>
	/// Invoked at ten seconds unless Update has cancelled it on a win. Unlike Mission15, the coroutine
	/// runs whether or not the enemy is still active.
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
		//Wait for one second
		yield return new WaitForSeconds(1f);
		//Calls fade animation , which makes the frame reddish indicating hot condition or heat effect
		fade();
		//After two seconds animate the mission fail scene which indicates that you missed or target escaped
		yield return new WaitForSeconds(2f);
		// Reached three seconds after Mfail begins, once the fade has played.
		_missionOutput.MissionFail ();
	}
	/// <summary>
	/// Public so it can also be reached by name, for example through Invoke or SendMessage.
	/// </summary>
	public	void fade() 
	{
		//play the hit sound
		AudioSource.PlayClipAtPoint(hit, Vector2.one);
		// The fade texture is added at depth -1000 and then faded from full amount, so the screen
		// flashes and clears.
		iTween.CameraFadeAdd (hitTexture, -1000);
		iTween.CameraFadeFrom(iTween.Hash("amount", 1));
	}
	/// <summary>
	/// Invoked one second after Start to remove the camera fade overlay.
	/// </summary>
	public	void cfDestroy() 
	{
		//To end the camera fade
		iTween.CameraFadeDestroy();
	}

}
