/*
 * The tagged enemy shoots the tagged innocent once it moves below x 3. The mission succeeds if the
 * enemy is deactivated first and fails once the innocent is gone.
 */
using UnityEngine;
using System.Collections;

public class Mission9 : MonoBehaviour
{
    public MissionOutput _missionOutput;
    GameObject _enemy;
    GameObject _innocent;
    EnemyScript _enemyScript;
    EnemyScript _innocentScript;
    bool _shoot;
	// Use this for initialization
	void Start ()
    {
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
        _enemy = GameObject.FindGameObjectWithTag("Enemy");
        _innocent = GameObject.FindGameObjectWithTag("Innocent");
        _enemyScript = _enemy.GetComponent<EnemyScript>();
        _shoot = false;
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
            _missionOutput.MissionFail();
        }
        else if (_enemy.transform.position.x < 3f && !_shoot && _innocent.activeInHierarchy)
        {
            _enemyScript.Shoot();
            StartCoroutine(WaitandDie());
            // The flag limits the shot and coroutine to a single start, since this branch would
            // otherwise match on every frame.
            _shoot = true;
        }
       
	
	}

    IEnumerator WaitandDie()
    {
        // Die follows the shot by one second and is sent even if the enemy has been deactivated in
        // the meantime.
        yield return new WaitForSeconds(1f);
        _innocent.SendMessage("Die");
    }

    void Miss()
    {
        Debug.Log("miss");
    }
}
