/*
 * Succeeds when the tagged enemy is deactivated and fails when the tagged innocent is. Otherwise
 * it halts the enemy through its EnemyTwinBridge once the enemy moves left of x -2.5.
 */
using UnityEngine;

public class Mission7 : MonoBehaviour
{
    public MissionOutput _missionOutput;
    GameObject _enemy;
    GameObject _innocent;
    EnemyTwinBridge _enemyScript;
	// Use this for initialization
	void Start ()
    {
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
        _enemy = GameObject.FindGameObjectWithTag("Enemy");
        _innocent = GameObject.FindGameObjectWithTag("Innocent");
        _enemyScript = _enemy.GetComponent<EnemyTwinBridge>();
	}
	
	// Update is called once per frame
	void Update () {

        if(!_enemy.activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
        else if(!_innocent.activeInHierarchy)
        {
            _missionOutput.MissionFail();
        }
        else if(_enemy.transform.position.x < -2.5f)
        {
            Debug.Log("enter");
            // Stop is called on every frame the enemy stays past -2.5, not just once.
            _enemyScript.Stop();
        }
	
	}
    void Miss()
    {
        Debug.Log("miss");
    }
}
