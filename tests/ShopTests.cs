using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
	static bool Interactable(string button) { return Script<Button>(button).interactable; }

	// Name, price and stat bars per gun; Next and Previous stop at the ends; back key to Start.
	[Fact]
	public void Browsing()
	{
		Do("load 2");
		Assert.Equal("Scout", Text("GunName"));
		Assert.Equal("0 coins", Text("Cost"));
		Assert.Equal(new[] { 1 - 4 / 6f, 0.75f, 0.3f, 0.5f }, new[] { "ScopeBar", "ReloadBar", "AmmoBar", "StabilityBar" }
			.Select(bar => Script<Image>(bar).fillAmount));
		Assert.False(Interactable("Buy"));
		Assert.True(Interactable("Equip"));
		Do("click Previous");
		Assert.False(Interactable("Previous"));
		Do("click Next", "click Next", "click Next", "click Next");
		Assert.Equal("Cyber", Text("GunName"));
		Assert.Equal("10000 coins", Text("Cost"));
		Assert.Equal("Cyber", Script<Image>("GunImage").sprite.name);
		Assert.True(Interactable("Buy"));
		Assert.False(Interactable("Equip"));
		Do("click Next");
		Assert.False(Interactable("Next"));
		Assert.Equal("Cyber", Text("GunName"));
		Do("key escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	// A gun is paid with coins, saved and owned in a new run; too few coins opens the credit
	// panel; Equip sets the gun the rifle then uses.
	[Fact]
	public void BuyingAndEquipping()
	{
		PlayerPrefs.SetInt("Coins", 1500);
		Do("load 2", "click Next", "click Buy");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("COINS :500", Text("Coins"));
		Assert.False(Interactable("Buy"));
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SniperData.dat")));
		Do("click Next", "click Buy");
		Assert.Equal("YOU DONT HAVE ENOUGH COINS", Text("CreditText"));
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Do("click Ok");
		Assert.False(Shown("CreditPanel"));
		NewRun();
		Do("load 2", "click Next");
		Assert.False(Interactable("Buy"));
		Do("click Equip");
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveWeapon"));
		Assert.Equal("EQUIPPED GUN :Ranger", Text("Equipped"));
		Do("load 4");
		Assert.Equal("8", Text("Bullets"));
	}

	// A coin pack is unpaid unless approved, then adds its coins; Restore is Apple's only.
	[Fact]
	public void CoinPacks()
	{
		Do("load 2", "click Coins2500");
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Assert.False(Shown("CreditPanel"));
		UnityPurchasing.approvePurchases = true;
		Do("click Coins10000", "click Ok", "click Coins20000");
		Assert.Equal(30000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("YOU HAVE EARNED 20000 Coins", Text("CreditText"));
		Assert.Equal("COINS :30000", Text("Coins"));
		Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Log("click Restore"));
	}
}
