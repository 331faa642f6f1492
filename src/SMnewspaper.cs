/*
 * Drives a flag-controlled 2D character: FixedUpdate walks or runs it right while alive, or fires
 * the wave trigger. Run mirrors the sprite once as the run begins, and Stop ends a walk. Die
 * zeroes speed and shows blood, then after 1.5 seconds activates the corpse object instead of
 * spawning one.
 */
using UnityEngine;
using System.Collections;

public class SMnewspaper : MonoBehaviour {
	public int speed;
	public bool isAlive ;
	public bool isWalk;
	public bool isRun;
	public bool isWave;
	public GameObject dummyDead;
	
	private Rigidbody2D enemyRigidBody;
	public GameObject blood;
	
	private Animator anim;

	// Use this for initialization
	void Start () {
			anim = GetComponent<Animator> ();
			enemyRigidBody = GetComponent<Rigidbody2D> ();
			isAlive = true;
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
			blood.SetActive (true);
			speed = 0;
			isAlive = false;

			yield return new WaitForSeconds (1.5f);
			
			// This shows the dummyDead object itself, not a copy, so it appears wherever it
			// already is rather than at this character's position.
			dummyDead.SetActive(true);

			gameObject.SetActive (false);
	}

	public void Walk() {
			anim.SetBool ("Walk", isWalk);
			enemyRigidBody.velocity = speed * Vector2.right * Time.deltaTime;
	}

	public void Run() {
			Vector3 theScale = transform.localScale;
			// Turns once, when the run begins; FixedUpdate calls Run again on every step while isRun is set.
			if (!anim.GetBool ("Run"))
					theScale.x *= -1;
			transform.localScale = theScale;
			
			anim.SetBool ("Run", true);
			enemyRigidBody.velocity = speed * Vector2.right * Time.deltaTime;
	}

	public void Stop() {
			anim.SetBool ("Walk", false);
			isWalk = false;
			enemyRigidBody.velocity = Vector2.zero ;
	}

	public void Shoot() {
			anim.SetBool ("Shoot", true);
			enemyRigidBody.velocity = Vector2.zero;
	}
}
