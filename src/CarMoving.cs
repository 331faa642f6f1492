using UnityEngine;

public class CarMoving : MonoBehaviour {
	public float stopPos;
	public float timeToComplete;
	// Use this for initialization
	void Start () {
		// Only x is animated; the car eases to stopPos once over timeToComplete seconds.
		iTween.MoveTo (gameObject, iTween.Hash ("x", stopPos, "time", timeToComplete, "loopType","none","delay", 0, "easeType", "easeInOutQuad"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
