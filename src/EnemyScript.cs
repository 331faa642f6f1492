/*
 * Drives a 2D character that walks or runs right, waves, shoots or dies. FixedUpdate picks the
 * motion from the public isAlive, isWalk, isRun and isWave flags. Die stops it and shows blood,
 * then after one second spawns a corpse copy and deactivates itself.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (Rigidbody2D))]
public class EnemyScript : MonoBehaviour {
	public int speed;
	public bool isAlive ;
	public bool isWalk;
	public bool isRun;
	public bool isWave;
	public GameObject dummyDead;
	
	private Rigidbody2D enemyRigidBody;
	public GameObject blood;
	public GameObject bloodSpread;
	
	private Animator anim;

	// Use this for initialization
	void Start () {
			anim = GetComponent<Animator> ();
			enemyRigidBody = GetComponent<Rigidbody2D> ();
			bloodSpread.SetActive (false);
			isAlive = true;
			// Being kinematic, it is moved only by the velocity set in Walk and Run, not by
			// gravity or collisions.
			enemyRigidBody.isKinematic = true;
			
	}
	
	void FixedUpdate () {
			if (isAlive && isWalk) {
					Walk();

			} else if (isAlive && isRun) {
					Run();

			} else if (isWave) {
					anim.SetTrigger ("Wave");
			}
	}

	IEnumerator Die () {
			anim.SetTrigger ("Dead");
			enemyRigidBody.velocity = Vector2.zero;
			blood.SetActive (true);
			isAlive = false;
			isWalk = false;
			isRun = false;
			enemyRigidBody.velocity = Vector2.zero;
			
			yield return new WaitForSeconds (1f);

			bloodSpread.SetActive (true);
			// The corpse takes this object's scale first, so a mirrored character leaves a corpse
			// facing the same way.
			dummyDead.transform.localScale = gameObject.transform.localScale;

			Instantiate (dummyDead, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
	}

	public void Walk() {
			anim.SetBool ("Walk", isWalk);
			enemyRigidBody.velocity = speed * Vector2.right * Time.deltaTime;
	}

	public void Run() {
			// The missions call Run on every frame while a survivor is active, also while he dies.
			if (!isAlive)
					return;
			anim.SetBool ("Run", true);
			enemyRigidBody.velocity = speed * Vector2.right * Time.deltaTime;
	}
	public void Shoot() {
			isWalk = false;
			anim.SetBool ("Shoot", true);
			enemyRigidBody.velocity = Vector2.zero;
	}
}
