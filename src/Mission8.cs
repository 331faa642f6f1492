/*
 * The enemy is assigned in the Inspector. Once the tagged innocent is deactivated, the enemy is
 * tagged Enemy and set running, and the mission fails if it passes x 11.
 */
using UnityEngine;

public class Mission8 : MonoBehaviour
{
    public MissionOutput _missionOutput;
    public GameObject _enemy;
    GameObject _innocent;
    EnemyScript _enemyScript;
	// Use this for initialization
	void Start ()
    {
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
        _innocent = GameObject.FindGameObjectWithTag("Innocent");
        _enemyScript = _enemy.GetComponent<EnemyScript>();
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (!_enemy.activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
        else if(!_innocent.activeInHierarchy)
        {
            // The retag and Run repeat on every frame after the innocent is gone.
            _enemy.tag = "Enemy";
            _enemyScript.Run();
        }
        if (_enemy.transform.position.x > 11)
        {
            _missionOutput.MissionFail();
        }

	}
    void Miss()
    {
        Debug.Log("miss");
    }
}
