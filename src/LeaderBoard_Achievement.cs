/*
 * Reads saved progress from PlayerPrefs once when the object starts, activates Google Play Games,
 * signs the local user in, then posts the skill score and reports achievements. The fields are not
 * reread later, so the public show methods report the values cached at Start.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class LeaderBoard_Achievement : MonoBehaviour
{
	private int skill;
	private int clearedlevels;
	private int gunIndex;
	// Use this for initialization
	void Start ()
	{
		// The stored level minus three; for example, a saved newLevel of 5 gives 2 cleared levels,
		// which is enough for the bronze achievement.
		clearedlevels = PlayerPrefs.GetInt("newLevel") - 3;
		skill = PlayerPrefs.GetInt("Skill");
		gunIndex = PlayerPrefs.GetInt("ActiveWeapon");
		GooglePlayGames.PlayGamesPlatform.Activate();
		Login();
		PostScore();
		CheckForAchievements();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void Login()
    {
		
        Social.localUser.Authenticate((bool success) => {
			Debug.Log ("Login");
        });
    }

	public void PostScore()
	{
		Social.ReportScore (skill, "LEADERBOARD_SKILLRATING_ID", (bool success) => {
		});
	}

	public void ShowLeaderBoard()
	{
		PostScore ();
		PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_SKILLRATING_ID");
	}

	public void CheckForAchievements()
	{
		// Comparisons are strict and each unlock reports full progress, so 11 cleared levels reach
		// silver but 10 do not.
		if(clearedlevels > 1) Social.ReportProgress("ACHIEVEMENT_BRONZEWEAPON_ID", 100.0f, (bool success) => {});
		if(clearedlevels > 10) Social.ReportProgress("ACHIEVEMENT_SILVERWEAPON_ID", 100.0f, (bool success) => {});
		if(clearedlevels > 20) Social.ReportProgress("ACHIEVEMENT_GOLDENWEAPON_ID", 100.0f, (bool success) => {});
		if(skill > 300) Social.ReportProgress("ACHIEVEMENT_SKILL_300_ID", 100.0f, (bool success) => {});
		if(skill > 500) Social.ReportProgress("ACHIEVEMENT_SKILL_500_ID", 100.0f, (bool success) => {});
		if(gunIndex > 3) Social.ReportProgress("ACHIEVEMENT_CYBERWEAPON_ID", 100.0f, (bool success) => {});
	}
	public void showAchievements()
	{
		CheckForAchievements();
		Social.ShowAchievementsUI();
	}
}
