/*
 * Moves its object toward destination over 25 seconds while a ping-pong rotation sways it; Die
 * leaves an explosion at its position and deactivates it.
 */
using UnityEngine;

public class DronScript : MonoBehaviour {
	public GameObject explosion;
	public Vector2 destination;
	// Use this for initialization
	void Start () {
		DronShake ();
		iTween.MoveTo (gameObject, iTween.Hash ("x", destination.x, "y", destination.y, "time", 25));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void Die() {
		Instantiate (explosion, gameObject.transform.position, Quaternion.identity);
		gameObject.SetActive (false);
	}

	private void DronShake() {
		iTween.RotateTo(gameObject, iTween.Hash("z", 3f, "time", 2f, "loopType","pingPong", "delay", 0, "easeType", "easeInOutQuad") );
	}
}
