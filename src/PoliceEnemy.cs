/*
 * Plays a shooter that stands and alternates between idle and firing its pistol, with a sound, for
 * ten cycles. Die cancels that routine and shows blood, then after one second spawns a corpse copy
 * and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class PoliceEnemy : MonoBehaviour {
	public bool isAlive;
	public GameObject blood;
	public GameObject bloodSpread;
	public GameObject dummyDead;

	private Animator anim;
	private AudioSource pistolShootSound;
	private IEnumerator shootRoutine;

	// Use this for initialization
	void Start () {
			anim=GetComponent<Animator>();	
			pistolShootSound = GetComponent<AudioSource>();
			bloodSpread.SetActive (false);
			isAlive = true;
			// The coroutine instance is kept so that Die can stop this exact routine.
			shootRoutine = Shoot ();
			StartCoroutine (shootRoutine);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Die () {
			if (shootRoutine != null)
					StopCoroutine(shootRoutine);
			anim.SetTrigger ("Dead");
			blood.SetActive (true);
			isAlive = false;
			
			yield return new WaitForSeconds (1f);

			bloodSpread.SetActive (true);
			dummyDead.transform.localScale = gameObject.transform.localScale;
			
			Instantiate (dummyDead, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
	}

	IEnumerator Shoot() {
			for(int i = 0; i<10; i++) {

					anim.SetBool ("Shoot", false);
					// Random.Range with ints excludes the upper bound, so each wait is 1 or 2
					// seconds.
					yield return new WaitForSeconds (Random.Range (1, 3));
					anim.SetBool ("Shoot", true);
					pistolShootSound.Play();
					yield return new WaitForSeconds (Random.Range (1, 3));
			}
	}
}
