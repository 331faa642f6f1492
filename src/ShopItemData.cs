/*
 * Holds the weapon list and stores it as JSON in SniperData.dat under the persistent data path.
 * Start loads the file and replaces the inspector list only when the file parses to a non-null
 * item list; save writes the current list back. SniperScope and SniperShoot read entries from this
 * list by the ActiveWeapon preference.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class ShopItemData : MonoBehaviour {
	public Sprite[] gunImage;
	
	[System.Serializable]
	public class GunData{
		
		public string gunName;
		public int purchaseCost;
		public float minScope;
		public float stability;
		public float reloadTime;
		public float ammoSize;
		public string cashType;
		public bool purchaseStaus;
	}

	[System.Serializable]
	private class GunDataList{
		public List<GunData> items;
	}

	public List<GunData> _GunDataList = new List<GunData>();

	void Start () {
		Load ();
	}
	
	public void save(){
		GunDataList data = new GunDataList ();
		data.items = _GunDataList;
		File.WriteAllText (Application.persistentDataPath + "/SniperData.dat", JsonUtility.ToJson (data));
	}

	public void Load(){

		if(File.Exists (Application.persistentDataPath + "/SniperData.dat")){
			string json = File.ReadAllText (Application.persistentDataPath + "/SniperData.dat");
			GunDataList data = null;
			try {
				data = JsonUtility.FromJson<GunDataList> (json);
			} catch (ArgumentException) {
			}
			if (data != null && data.items != null) {
				_GunDataList = data.items;
			}
		}
	}
}
