using UnityEngine;

public class HelicopterScript : MonoBehaviour {
	public GameObject explosion;
	private int hitPoints;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each call counts one hit; the third call explodes it, and any further calls do nothing
	/// visible.
	/// </summary>
	private void Die() {
		hitPoints ++;

		// hitPoints starts at 0, so this is true from the third call on.
		if (hitPoints >= 3) {
			Instantiate (explosion, gameObject.transform.position, Quaternion.identity);
			gameObject.SetActive (false);
		}
	}
}
