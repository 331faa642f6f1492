using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;



/// <summary>
/// In this mission you need to locate target and kill it.
/// </summary>
public class Mission19: MonoBehaviour
{
	//reference to the enemy target
	private	GameObject[] _enemy;
	//refrence to the mission array
	public MissionOutput _missionOutput;
	/// <summary>
	/// Assumes at least one object is tagged "Enemy"; Update only ever reads the first element.
	/// </summary>
	void Start()
	{
		//Initialize the enemy
		_enemy = GameObject.FindGameObjectsWithTag("Enemy");
		//Initialize back the missionl
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
	}
    /// <summary>
    /// Success and escape are checked independently, so a frame can report both.
    /// </summary>
    void Update()
    {
		//If target is shot down, inform the mission controller about the success state
		if (!_enemy[0].activeInHierarchy) {
			// A new coroutine is started on every frame while the target is down, so MissionSucess
			// is called repeatedly, each call one second after its start.
			StartCoroutine ("Sucess");
		}
		//If target escapes and goes outside the frame boundary then
		if (_enemy [0].transform.position.x < -12.5) {
		//Mission failed state
			_missionOutput.MissionFail ();
		}
    }
	private void Miss()
	{
		Debug.Log ("miss");
	}
	private IEnumerator Sucess()
	{
		yield return new WaitForSeconds (1.0f);
		_missionOutput.MissionSucess ();
	}
}
