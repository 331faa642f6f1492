/*
 * Zooms the main camera between minValueScope and maxValueScope, one orthographic unit per call.
 * Start sets the zoom fully out and takes the minimum from the active weapon's minScope, so a
 * ShopItemData must sit on the same object. Zoom also shows the scope overlay, and ZoomOut leaves
 * it as it is.
 */
using UnityEngine;

[RequireComponent(typeof(SniperShoot))]
public class SniperScope : MonoBehaviour {
	
	public GameObject _sniperScope;

	private Camera cam;
	private float _zoomFactor;
	public int minValueScope;
	public int maxValueScope;

	private ShopItemData sniperData;

	private int AWindex;

	void Start () {
		cam = GameObject.Find ("Main Camera").GetComponent<Camera>();

		sniperData = GetComponent<ShopItemData> ();

		AWindex = PlayerPrefs.GetInt ("ActiveWeapon");
		_zoomFactor = maxValueScope;
		minValueScope = (int)sniperData._GunDataList [AWindex].minScope;

	}
	
	void Update () {
	}

	public void Zoom(){
		if (minValueScope<_zoomFactor) {
			_zoomFactor--;
			cam.orthographicSize=Mathf.Clamp(_zoomFactor, minValueScope,maxValueScope);
			_sniperScope.SetActive (true);
		}
	}

	public void ZoomOut(){
		if (maxValueScope > _zoomFactor) {

			_zoomFactor++;
			cam.orthographicSize=Mathf.Clamp(_zoomFactor, minValueScope,maxValueScope);
		
		}

	}
}
