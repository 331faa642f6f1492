/*
 * Sets up a sniper mission by applying a wind factor to the shot and showing a wind label, then
 * reports success on every frame once both tagged enemies are inactive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mission11: MonoBehaviour{

	public MissionOutput _missionOutput;//reference to MissionOutput script in "Missions" object
	private GameObject[] _enemy;
	public SniperShoot sniperParam;
	public GameObject wind;
	private Text windText;


	void Start(){
		_missionOutput = GameObject.Find ("Missions").GetComponent<MissionOutput>();
		_enemy=GameObject.FindGameObjectsWithTag ("Enemy");
		sniperParam.windFactor = 0.513f;
		wind.SetActive (true);
		windText = wind.GetComponent<Text> ();
		windText.text = "Wind->1 ";
	}

	void Update(){
		// The scene needs at least two objects tagged Enemy, or indexing them here throws.
		if(!_enemy[0].activeInHierarchy&&!_enemy[1].activeInHierarchy){
			_missionOutput.MissionSucess();
		}
	}
	/// <summary>
	/// Reports failure one second after it starts.
	/// </summary>
	IEnumerator Miss(){
		yield return new WaitForSeconds(1.0f);
		_missionOutput.MissionFail();//Restart Mission
	}
}
