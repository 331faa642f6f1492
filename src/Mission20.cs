/*
 * Turns one random innocent into a hidden gunman and fails the mission unless he is stopped before
 * he shoots the president. Update watches both targets each frame, while ShootDown and the
 * coroutines carry out the timed shot and report failure.
 */
using UnityEngine;
using System.Collections;

public class Mission20 : MonoBehaviour {
    public GameObject president;
    public GameObject bodyGuard;
    public GameObject[] innocent;
    private AudioSource gunShootSound;
    public MissionOutput _missionOutput;
    // Use this for initialization
    void Start()
    {
        innocent = GameObject.FindGameObjectsWithTag("Innocent");
        // Random.Range with ints excludes its upper bound, so index 0 to 3 is picked, and at least
        // four innocents must exist.
        bodyGuard = innocent[Random.Range(0, 4)];
        bodyGuard.tag = "Enemy";
        // Searching again after the retag leaves the chosen gunman out of the innocent list.
        innocent = GameObject.FindGameObjectsWithTag("Innocent");
        gunShootSound = GetComponent<AudioSource>();
        _missionOutput = GameObject.Find("Missions").GetComponent<MissionOutput>();
        Invoke("ShootDown", 4);
    }

    // Update is called once per frame
    void Update()
    {
        if (!president.activeInHierarchy)
        {
            StartCoroutine(Miss());
        }
        else if (!bodyGuard.activeInHierarchy)
        {
            _missionOutput.MissionSucess();
        }
    }

    public void ShootDown()
    {
        bodyGuard.SendMessage("Shoot");
        StartCoroutine(delay());
    }
    IEnumerator delay()
    {
        // Together with the four-second Invoke, the president dies about eight seconds in unless
        // the gunman is inactive by then.
        yield return new WaitForSeconds(4f);
        if (bodyGuard.activeInHierarchy)
        {
            gunShootSound.Play();
            president.SendMessage("Die");
            yield return new WaitForSeconds(2);
            _missionOutput.MissionFail();
        }

    }
    IEnumerator Miss()
    {
        yield return new WaitForSeconds(2);
        _missionOutput.MissionFail();
    }
}
