/*
 * Patrols a 2D character back and forth along x between leftBoundary and rightBoundary. On each
 * physics step, FixedUpdate sets the velocity from the way it faces, and reverses and mirrors it
 * after it passes the boundary ahead. Die stops it and shows blood, then after one second spawns a
 * corpse copy.
 */
using UnityEngine;
using System.Collections;

public class GuardingEnemy : MonoBehaviour {
		public int speed;
		public bool isAlive;
		public GameObject dummyDead;
		public GameObject blood;

		public float rightBoundary;
		public float leftBoundary;

		private Rigidbody2D enemyRigidBody;
		
		private Animator anim;
		private SpriteRenderer enemySpriteRenderer;
		private SpriteRenderer dummyEnemySpriteRenderer;

		public bool facingright;

		// Use this for initialization
		void Start () {
				anim = GetComponent<Animator> ();
				enemyRigidBody = GetComponent<Rigidbody2D> ();
				isAlive = true;
				enemyRigidBody.isKinematic = true;
				facingright = true;
		}

		void FixedUpdate () {
				// Turns only when it faces the boundary it has passed, and otherwise walks the way it faces.
				if (transform.position.x > rightBoundary && isAlive && facingright) {
					// The new direction is given before flip changes facingright, so it heads back
					// on this same step; e.g. at x 5.1 with rightBoundary 5 it moves left and now
					// faces left.
					Walk (Vector2.left);
					flip ();
				}
				else if (transform.position.x < leftBoundary && isAlive && !facingright) {
					Walk (Vector2.right);
					flip ();
				}
				else if (isAlive) {
					Walk (facingright ? Vector2.right : Vector2.left);
				}
		}

		IEnumerator Die () {
				anim.SetTrigger ("Dead");
				enemyRigidBody.velocity = Vector2.zero;
				blood.SetActive (true);
				speed = 0;
				isAlive = false;

				yield return new WaitForSeconds (1f);

				dummyDead.transform.localScale = gameObject.transform.localScale;

				Instantiate (dummyDead, gameObject.transform.position, Quaternion.identity);
				gameObject.SetActive (false);
		}

		public void Walk(Vector2 dir) {
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so speed 100 at 0.02 s
				// gives a velocity of 2 units per second.
				enemyRigidBody.velocity = speed * dir * Time.deltaTime;
		}

		private void flip() {
				facingright = !facingright;
				Vector3 theScale = transform.localScale;
				theScale.x *= -1;
				transform.localScale = theScale;
		}

}
