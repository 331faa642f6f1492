/*
 * Succeeds when the tagged enemy is deactivated, and fails if it passes x 8 or if any innocent
 * found at start is deactivated.
 */
using UnityEngine;

public class Mission6 : MonoBehaviour
{


    public MissionOutput _missionOutput;
    GameObject _enemy;
    GameObject[] _innocent;
	// Use this for initialization
	void Start ()
    {
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
        _enemy = GameObject.FindGameObjectWithTag("Enemy");
        _innocent = GameObject.FindGameObjectsWithTag("Innocent");
	}
	
	// Update is called once per frame
	void Update () {

	    if(!_enemy.activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
        else if(_enemy.transform.position.x > 8f)
        {
            _missionOutput.MissionFail();
        }

        // This loop runs even after a success in the same frame, so losing any innocent also
        // reports failure.
        for (int _i = 0; _i < _innocent.Length; _i++)
        {
            if (!_innocent[_i].activeInHierarchy)
            {
                _missionOutput.MissionFail();
            }
        }
	}
    void Miss()
    {
        Debug.Log("miss");
    }
}
