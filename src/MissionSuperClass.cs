/*
 * Fills the mission briefing texts from an Inspector-set table, choosing the entry by the build
 * index of the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionSuperClass : MonoBehaviour
{

    public Text AlexsasMessage;
    public Text _objective;
    public Text _missionHead;
    public Text _tip;
    int currentLevelIndex;

    [System.Serializable]
    public struct mission
    {
        public string m_missonTitle;
        public string m_alexaMessage;
            public string m_objective;
            public string m_Tip;
    }
    public mission[] missionStrings = new mission[20];
    // Use this for initialization
    void Start ()
    {
        // Mission scenes start at build index 4, so scene 4 reads entry 0 and scene 7 reads entry
        // 3; the result must fall within the array's length.
        currentLevelIndex = Application.loadedLevel - 4;
        _missionHead.text = missionStrings[currentLevelIndex].m_missonTitle;
        _objective.text = missionStrings[currentLevelIndex].m_objective;
        AlexsasMessage.text = missionStrings[currentLevelIndex].m_alexaMessage;
        _tip.text = missionStrings[currentLevelIndex].m_Tip;

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
