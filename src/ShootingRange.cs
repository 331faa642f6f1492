/*
 * Keeps a practice range going: time runs at normal speed, and the linked shooter gets 90 bullets
 * at start and again whenever it runs out.
 */
using UnityEngine;

public class ShootingRange : MonoBehaviour {

	public SniperShoot bCount;

	void Start () {
		Time.timeScale = 1;
		bCount.bulletCount = 90;

	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Map");
		}

		if (bCount.bulletCount <= 0)
			bCount.bulletCount = 90;
	}

	void Miss(){
	}
}
