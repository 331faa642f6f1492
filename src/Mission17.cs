using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// //This missoin basically should be completed succefully before target moves to left for good
/// Initially, target had the front clothing exposed, but as it goes left side its back clothing changes side
/// necessity of this mission the player should mission the target at right frame which do not have wind. so ,
/// that player donot miss the target.
/// </summary>
public class Mission17: MonoBehaviour
{
	/// <summary>
	/// There is no fail timer. Failure comes only from the enemy's x position in FixedUpdate.
	/// </summary>
	public MissionOutput _missionOutput;
	public SniperShoot sniperParam;
	public GameObject wind;
	public GameObject distance;
	private Text windText;
	private Text distanceText;
	public GameObject enemy;
	void Start()
	{
		_missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
		// Only the aim factors differ from the other missions. The display text is set separately
		// and is not derived from these factors.
		sniperParam.windFactor = 0.459f;
		sniperParam.distanceFactor = 0.386f;
		wind.SetActive(true);
		distance.SetActive(true);
		windText = wind.GetComponent<Text> ();
		distanceText = distance.GetComponent<Text> ();
		windText.text = "Wind->  -3";
		distanceText.text = "Distance-> 400";
	}
    void Update()
    {
		if (!enemy.activeInHierarchy) {
			_missionOutput.MissionSucess ();
		}
    }

	/// <summary>
	/// Runs on the physics step, not per rendered frame. Past x = -7 the mission keeps calling
	/// MissionFail on every step.
	/// </summary>
	void FixedUpdate()
	{
	if (enemy.transform.position.x<-7f) 
		{
			_missionOutput.MissionFail();
		}
	}
	/// <summary>
	/// Miss this instance.
	/// </summary>
	private IEnumerator Miss()
	{
		// Not started anywhere in this class.
		yield return new WaitForSeconds (2f);
		_missionOutput.MissionFail ();
	}
}
