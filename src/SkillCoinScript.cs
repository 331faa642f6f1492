/*
 * Scores a finished level. The timer counts down until CalculateSkill stops it. Skill comes from
 * the remaining bullets and time, and coins come from the scene index. Both are added to the
 * totals loaded from PlayerPrefs and shown on the texts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SkillCoinScript : MonoBehaviour {
	
	int skill;
	int newSkill;

	int coins;
	int newCoins;

	int noOfBullets;

	public float timer;

	public int maxCredit;

	bool _timeStop;

	public SniperShoot _bulletCount;

	public Text _skillText;
	public Text _coinText;
	
	void Start () {
		newSkill = 0;
		_timeStop = false;

		skill = PlayerPrefs.GetInt ("Skill");
		coins = PlayerPrefs.GetInt ("Coins");
	}
	
	void Update () {
		if (!_timeStop) {
			timer -= Time.deltaTime;
		}
	}

	public void CalculateSkill(){
		_timeStop = true;

		// Example: 3 bullets left, timer 40 and maxCredit 10 give 3 * 40 / 10 = 12 skill. A timer
		// that ran below zero gives no skill through the clamp below.
		newSkill = Mathf.RoundToInt (_bulletCount.bulletCount * timer / maxCredit);

		if (newSkill <= 0) {
			newSkill = 0;
		}
		PlayerPrefs.SetInt ("Skill", newSkill + skill);
		// Coins are saved again here, so CalculateCoin must run first for its newCoins to count;
		// otherwise newCoins is still 0.
		PlayerPrefs.SetInt ("Coins", newCoins + coins);
		_skillText.text = "SKILL  :  " + skill + "\t+\t" + newSkill;
	}

	public void CalculateCoin(){
		// Example: scene index 5 gives (5 - 3) * 10 = 20 coins, and indexes below 3 give a
		// negative amount.
		newCoins = (Application.loadedLevel - 3) * 10;

		PlayerPrefs.SetInt ("Coins", newCoins + coins);
		_coinText.text = "COINS  :  " + coins + "\t+\t" + newCoins;
	}
}
