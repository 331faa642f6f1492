/*
 * Runs the sniper view. Tilt and touch move the camera within the boundary, it sways while no
 * finger is down, and the aim point is placed by windFactor and distanceFactor. ShootButton spends
 * a bullet, locks the button for the weapon's reload time and flags a shot. The next Update checks
 * the aim point: a hit on an Enemy or Innocent gets Die after maxDistance / bulletSpeed seconds,
 * and anything else sends Miss to LevelBasedMission. Ammo, sway and reload time come from the
 * ShopItemData entry picked by the ActiveWeapon preference.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
[RequireComponent(typeof(SniperScope))]
public class Boundary {
	/// <summary>
	/// zMin and zMax bound the camera's y position, not z.
	/// </summary>
	public float xMin, xMax, zMin, zMax;
}

public class SniperShoot : MonoBehaviour {

	private Camera _cam;//Main camera
	
	private bool isShooting;

	public int bulletCount;		// player owned bullet count

	public float maxDistance;
	public float bulletSpeed;
	private float timeToHit;
	
	public float Camspeed; 

	private GameObject target;//target to be shot

	private AudioSource gunShoot;//play gunsound begin shooting

	public Button shootButton;

	public Text _bulletNoText;

	private Rigidbody2D camRigidBody;

	public AudioClip gunReload;

	public Boundary boundary;

	private float initY;

	public float windFactor;	//for bullet pointing
	public float distanceFactor;	// for bullet pointing

	private ShopItemData sniperData;

	private int AWindex;

	private GameObject bulletMiss;
	
	void Start () {
		Application.targetFrameRate = 60;
		_cam = GameObject.Find ("Main Camera").GetComponent<Camera>();

		sniperData = GetComponent<ShopItemData> ();
		camRigidBody = _cam.GetComponent<Rigidbody2D>();
		bulletMiss = GameObject.Find ("LevelBasedMission");

		AWindex = PlayerPrefs.GetInt ("ActiveWeapon");

		// Example: maxDistance 100 and bulletSpeed 50 give a bullet flight of 2 seconds before the
		// target is told to die.
		timeToHit = maxDistance / bulletSpeed;

		gunShoot = GetComponent<AudioSource> ();
		isShooting = false;
		shootButton.interactable = true;

		// Ammo starts at the weapon's ammoSize, truncated to an int.
		bulletCount = (int)sniperData._GunDataList [AWindex].ammoSize;
		_bulletNoText.text = bulletCount.ToString ();	

	}
	
	void Update () {


		camAccelometer ();
		TouchandMove ();


		Vector2 bulletWind = _cam.ScreenToWorldPoint (new Vector2 (Screen.width * windFactor, Screen.height * 0.5f));
		Vector2 bulletDistanceRay = _cam.ScreenToWorldPoint (new Vector2 (Screen.width * 0.5f, Screen.height * distanceFactor));
		// The aim takes x from a screen point at windFactor of the width and y from one at
		// distanceFactor of the height, so 0.5 for both aims at the screen centre.
		Vector2 aimPoint = new Vector2 (bulletWind.x, bulletDistanceRay.y);


		// With a zero direction, this only finds colliders lying at the aim point itself.
		RaycastHit2D bulletRay = Physics2D.Raycast(aimPoint,Vector2.zero,maxDistance);
		
		// The flag is cleared on both paths, by Shoot on a hit or below on a miss, so one press
		// fires at most one shot.
		if (isShooting) {
			if (bulletRay.collider!=null ) {

				if(bulletRay.collider.gameObject.tag=="Enemy" || bulletRay.collider.gameObject.tag=="Innocent") {
					target = bulletRay.collider.gameObject;
					StartCoroutine(Shoot(timeToHit));
					return;
				}
			}
			// Anything else under the aim point, or nothing at all, counts as a miss: the shot
			// sound plays at once and LevelBasedMission receives Miss.
			isShooting = false;
			gunShoot.Play ();
			bulletMiss.SendMessage("Miss");


		}
	}


	void TouchandMove(){
		Touch[] myTouches = Input.touches;

		if (myTouches.Length > 0) {
	
			if(myTouches.Length == 1){
				if(myTouches[0].phase==TouchPhase.Moved){
					Vector2 move=myTouches[0].deltaPosition;
					// Drag is scaled by 3 and the frame time, so a 10 pixel drag at 60 fps moves
					// the camera 0.5 units.
					float x=move.x* 3*Time.deltaTime;
					float y=move.y* 3*Time.deltaTime;
					_cam.transform.position+=new Vector3(x,y,-10f);
				}
			}
		
			
			// Clamping to the boundary also resets z to -10, which removes the -10 that the drag
			// step added to z.
			_cam.transform.position=new Vector3(Mathf.Clamp(_cam.transform.position.x, boundary.xMin, boundary.xMax), 
			                                   Mathf.Clamp(_cam.transform.position.y,boundary.zMin, boundary.zMax), -10);

		} else {
			Breath ();		// Y Movement
		}
	}

	void camAccelometer(){
		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");
		
		Vector3 movement = new Vector3 (moveHorizontal, moveVertical, 0.0f);
		
		// Axis input sets the camera body's velocity, and its position is then clamped with the
		// same ranges that touch movement uses.
		camRigidBody.velocity = movement * Camspeed;
		
		camRigidBody.position = new Vector3 (
			Mathf.Clamp (camRigidBody.position.x, boundary.xMin, boundary.xMax), 
			Mathf.Clamp (camRigidBody.position.y, boundary.zMin, boundary.zMax),-10);
	}

	void Breath(){
		// The sway height is the weapon's stability, and the tween moves up and back over 3
		// seconds in a loop.
		iTween.MoveBy (_cam.gameObject, iTween.Hash ("y", sniperData._GunDataList [AWindex].stability, "time", 3.0f, "loopType", "pingPong", "delay", 0, "easeType", "easeInOutQuad"));
	}

	void Bullet(){

		bulletCount--;
		
		_bulletNoText.text = bulletCount.ToString ();	

	}
	
	
	IEnumerator Shoot(float t){
		isShooting = false;
		// This shot's target, kept before a later shot sets the field again.
		GameObject shotTarget = target;
		yield return new WaitForSeconds (t);
		// On a hit, the shot sound plays only after this delay, when the bullet lands.
		shotTarget.SendMessage ("Die");

		gunShoot.Play ();

	}

	IEnumerator Reload(){
			
			yield return new WaitForSeconds (0.2f);
			// The button unlocks after 0.2 seconds plus the weapon's reloadTime.
			yield return new WaitForSeconds (sniperData._GunDataList [AWindex].reloadTime);
			

			shootButton.interactable = true;

	}

	public void ShootButton(){
		
		// With no bullets left the press is ignored, and the button stays as it is.
		if (bulletCount > 0) {
						isShooting = true;

						Bullet ();
						shootButton.interactable = false;
						StartCoroutine (Reload ());
				}

	}


}
