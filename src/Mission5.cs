/*
 * Runs a two-enemy mission: when one enemy is deactivated the other is sent running, and the
 * mission fails if either enemy crosses its side boundary.
 */
using UnityEngine;

public class Mission5 : MonoBehaviour
{

    public GameObject _enemy1;
    public GameObject _enemy2;
    EnemyScript enemyValues;

    public MissionOutput _missionOutput;
    // Use this for initialization
    void Start()
    {
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!_enemy1.activeInHierarchy && !_enemy2.activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
        else if (!_enemy1.activeInHierarchy && _enemy2.activeInHierarchy)
        {
            // Enemy two gets a positive speed and enemy one a negative speed, the same signs as
            // their boundaries below.
            passValue(_enemy2, 150);
        }
        else if (_enemy1.activeInHierarchy && !_enemy2.activeInHierarchy)
        {
            passValue(_enemy1, -150);
        }

        // This check is separate from the chain above, so it also runs in a frame that reports
        // success.
        if (_enemy1.transform.position.x < -11 || _enemy2.transform.position.x > 11)
        {
            _missionOutput.MissionFail();
        }

    }
    void passValue(GameObject activeEnemy, int SpeedValue)
    {
        // Run is called on every frame while one enemy is down, and the speed is set again after
        // each call.
        enemyValues = activeEnemy.GetComponent<EnemyScript>();
        enemyValues.Run();
        enemyValues.speed = SpeedValue;
    }
    void Miss()
    {
        Debug.Log("miss");
    }
}
