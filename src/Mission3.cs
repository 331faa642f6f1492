/*
 * Succeeds when the first enemy found at start is deactivated, and fails once the tagged vehicle
 * reaches the stop position set on its CarMoving component.
 */
using UnityEngine;

public class Mission3 : MonoBehaviour
{

    GameObject[] _enemy;
    GameObject car;
    CarMoving _stopValue;

    public MissionOutput _missionOutput;
    // Use this for initialization
    void Start()
    {
        _enemy = GameObject.FindGameObjectsWithTag("Enemy");
        car = GameObject.FindGameObjectWithTag("Vehicle");
        _stopValue = car.GetComponent<CarMoving>();
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
    }

    // Update is called once per frame
    void Update()
    {

        if (!_enemy[0].activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
        else if (car.transform.position.x <= _stopValue.stopPos)
        {
            // Failure is checked only while that enemy is still active, so a kill in the same
            // frame counts as success.
            _missionOutput.MissionFail();
        }
    }

    void Miss()
    {
        Debug.Log("miss");
    }
}
