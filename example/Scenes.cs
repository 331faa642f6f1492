/*
 * Builds each scene's objects in code when the host opens it. Register adds the start, map, shop
 * and range screens, then one scene per entry of missions, all in the build list, and two samples
 * outside it. Builders create objects through Obj, Label, Btn and Actor, chain button listeners in
 * click order, and fill script fields by name through Set. Rig and Mission leave the rifle, level,
 * wind and distance in static fields that Script reads, so within a mission Rig runs first and
 * actors[n] last, and index n picks both the actors and the briefing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SimpleSpritePacker;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What Unity's scene files and build settings would hold: the build list, and each scene's objects
/// with their names, tags, fields and button wiring. Art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Entry i gets build index 4 + i, after the four screens, and i also picks actors[i]: Mission5
	/// is entry 2, build index 6, built by Script&lt;Mission5&gt;. briefings and actors must keep
	/// this order and at least this many entries.
	/// </summary>
	static readonly string[] missions = { "Mission1", "Mission3", "Mission5", "Mission6", "Mission7", "Mission8", "Mission9", "Mission10", "Mission11", "Mission12",
		"Mission13", "Mission14", "Mission15", "Mission16", "Mission17", "Mission18", "Mission19", "Mission20", "Mission21", "Mission22", "Mission24" };

	// Briefing per mission scene: title, message, objective, tip.
	static readonly string[,] briefings = {
		{ "First Blood", "A gunman waits in the street.", "Take down the enemy.", "Drag to aim, then Shoot." },
		{ "Getaway", "The target's car is leaving.", "Take down the enemy before the car gets away.", "Ignore the car." },
		{ "Pair", "Two gunmen hold the crossing.", "Take down both enemies.", "The second one runs when the first falls." },
		{ "On the Move", "The target walks past the civilians.", "Take down the walking enemy.", "Spare the civilians." },
		{ "Bridge", "The target crosses the bridge.", "Take down the enemy.", "Spare the man with the newspaper." },
		{ "Bait", "The target hides behind a civilian.", "Take down the enemy when he runs.", "He runs when the civilian falls." },
		{ "Hostage", "A gunman walks towards the hostage.", "Take down the enemy before he fires.", "He fires when close." },
		{ "Patrol", "Police gunmen hold the square.", "Take down all enemies in 18 seconds.", "Spare the man with the newspaper." },
		{ "Crosswind", "Wind from the left.", "Take down both enemies.", "Every shot counts." },
		{ "Guarded", "A guard patrols near the targets.", "Take down both enemies while the guard is away.", "Do not shoot the guard." },
		{ "Storm", "Strong wind from the right.", "Take down all three enemies in 30 seconds.", "Aim against the wind." },
		{ "Execution", "The enemy captain orders the villagers shot.", "Take down all enemies.", "The captain first, within 5 seconds." },
		{ "Standoff", "A gunman holds our captain.", "Take down the enemy within 6 seconds.", "A miss sets him off." },
		{ "Heat", "The target walks in the heat.", "Take down the enemy within 10 seconds.", "A miss sets off the heat flash." },
		{ "Exit", "The target heads for cover on the left.", "Take down the enemy before he leaves.", "A miss warns him." },
		{ "Bomber", "The target carries a bomb.", "Take down the enemy before he reaches the crowd.", "A miss sets it off." },
		{ "Drone", "An armed drone crosses the city.", "Shoot the drone down.", "Lead the target." },
		{ "Bodyguard", "One of the guards is a traitor.", "Take down the traitor before he fires twice.", "Spare the president." },
		{ "One Shot", "The target stands in the open.", "Take down the enemy.", "A miss ends the mission." },
		{ "Crowd", "Gunmen and a helicopter over a crowd.", "Take down all enemies in 18 seconds.", "The helicopter takes three hits." },
		{ "Cover", "Two gunmen stand by their cover.", "Take down both enemies.", "The survivor runs left." },
	};

	/// <summary>
	/// Set by every Rig call and read afterwards by Range, Mission and Script, so it holds the
	/// rifle of the scene built last; Script must run after Rig in the same build.
	/// </summary>
	static SniperShoot rifle;
	/// <summary>
	/// Set by Mission just before actors[n] runs; Script adds the mission script to level and hands
	/// wind and distance to any script that declares those fields.
	/// </summary>
	static GameObject level, wind, distance;

	public static void Register()
	{
		Host.AddScene("Start", StartScreen);
		Host.AddScene("Map", Map);
		Host.AddScene("Shop", Shop);
		Host.AddScene("ShootingRange", Range);
		for (int i = 0; i < missions.Length; i++) {
			// A copy per pass: a for variable is shared by all the lambdas, so capturing i would
			// give every mission lambda the final value 21, past the end of actors.
			int n = i;
			Host.AddScene(missions[n], () => Mission(n));
		}
		// False keeps the samples out of the build list: Application.LoadLevel cannot reach them,
		// but Host.Load still finds them by name, as the load command does.
		Host.AddScene("iTweenSample", () => Obj("iTweenSample").AddComponent<SampleInfo>(), false);
		Host.AddScene("SpritePackerSample", SpritePacker, false);
	}

	// An add action for each of a few blank textures and sprites, two already packed into a target
	// sprite; their entries sorted, then logged with name and size.
	static void SpritePacker()
	{
		// Each resource paired with the sprite it is already packed into, or null: the wall
		// texture into bricks and the sky sprite into clouds, while tree and crate are unpacked.
		var resources = new (UnityEngine.Object resource, Sprite target)[] {
			(new Texture2D(128, 32) { name = "wall" }, Blank("bricks")), (Blank("tree"), null),
			(new Texture2D(16, 16) { name = "crate" }, null), (Blank("sky", 256, 128), Blank("clouds")) };
		List<SPSpriteInfo> entries = new List<SPSpriteInfo>();
		foreach (var r in resources) {
			SPAction action = new SPAction { actionType = SPAction.ActionType.Sprite_Add, resource = r.resource };
			action.spriteInfo = new SPSpriteInfo { source = action.resource, targetSprite = r.target };
			entries.Add(action.spriteInfo);
		}
		// List.Sort without a comparer uses SPSpriteInfo's own comparison, and throws
		// InvalidOperationException if that type does not implement IComparable.
		entries.Sort();
		foreach (SPSpriteInfo entry in entries)
			Debug.Log("sprite " + entry.name + " " + entry.sizeForComparison);
	}

	/// <summary>
	/// The constructor already enters the object in the scene at (x, y, 0); an inactive one, or any
	/// child of an inactive parent, is skipped by Find, Active, clicks and Awake until it is
	/// activated.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	static Text Label(string name, string text = "", GameObject parent = null, bool active = true)
	{
		Text t = Obj(name, 0, 0, parent, active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// Every button also gets an Image, so look reports it as a button rather than a fill bar;
	/// listeners run in the order given, so with Tap first the tap sound plays before the action.
	/// </summary>
	static Button Btn(string name, GameObject parent, params Action[] calls)
	{
		GameObject g = Obj(name, 0, 0, parent);
		g.AddComponent<Image>();
		Button b = g.AddComponent<Button>();
		foreach (Action call in calls)
			b.onClick.AddListener(call);
		return b;
	}

	static Image Bar(string name) { return Obj(name).AddComponent<Image>(); }

	static Sprite Blank(string name, int width = 64, int height = 64) { return Sprite.Create(new Texture2D(width, height) { name = name }, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f)); }

	/// <summary>
	/// Reads TapSound.Instance at each click, not at build time, so each scene using Tap as a
	/// listener also builds a TapSound object.
	/// </summary>
	static void Tap() { TapSound.Instance.TapButton(); }

	/// <summary>
	/// The AudioSource goes on first, beside the script; both exist before the host runs Awake,
	/// which happens only after the whole scene is built.
	/// </summary>
	static T WithSound<T>(GameObject g) where T : Component, new()
	{
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	// Sets serialized fields by name, as a scene file does.
	static void Set(object target, params object[] fields)
	{
		// Fields come in name, value pairs: an odd count throws IndexOutOfRangeException, and a
		// name that is not a public instance field leaves f null, so f.FieldType throws.
		for (int i = 0; i < fields.Length; i += 2) {
			var f = target.GetType().GetField((string)fields[i]);
			// Primitive fields get the value converted, so an int literal such as 50 can fill a
			// float field; any other value is stored as is and must already have the field's type.
			f.SetValue(target, f.FieldType.IsPrimitive ? Convert.ChangeType(fields[i + 1], f.FieldType) : fields[i + 1]);
		}
	}

	static Camera MainCamera()
	{
		GameObject g = Obj("Main Camera");
		g.tag = "MainCamera";
		g.transform.position = new Vector3(0, 0, -10);
		return g.AddComponent<Camera>();
	}

	/// <summary>
	/// Five guns in shop order costing 0, 1000, 2500, 5000 and 10000 coins; only the first starts
	/// bought, and gunImage holds one blank sprite per gun at the same index, named after it.
	/// </summary>
	static ShopItemData Guns(GameObject g)
	{
		ShopItemData data = g.AddComponent<ShopItemData>();
		data._GunDataList = new List<ShopItemData.GunData> {
			Gun("Scout", 0, 4, 0.5f, 1.5f, 6), Gun("Ranger", 1000, 3.5f, 0.4f, 1.2f, 8), Gun("Hunter", 2500, 3, 0.3f, 1, 10),
			Gun("Marksman", 5000, 2.5f, 0.2f, 0.8f, 12), Gun("Cyber", 10000, 2, 0.1f, 0.5f, 15) };
		data._GunDataList[0].purchaseStaus = true;
		data.gunImage = data._GunDataList.Select(gun => Blank(gun.gunName)).ToArray();
		return data;
	}

	static ShopItemData.GunData Gun(string name, int cost, float minScope, float stability, float reload, float ammo)
	{
		return new ShopItemData.GunData { gunName = name, purchaseCost = cost, minScope = minScope, stability = stability, reloadTime = reload, ammoSize = ammo, cashType = "coins" };
	}

	static void StartScreen()
	{
		MainCamera().gameObject.AddComponent<camerabehaviour>();
		WithSound<MusicManager>(Obj("MusicManager"));
		WithSound<TapSound>(Obj("TapSound"));
		StartScreenScript menu = Obj("StartScreen").AddComponent<StartScreenScript>();
		Btn("Play", null, Tap, menu.play);
		Btn("Shop", null, Tap, menu.Shop);
		Btn("Exit", null, Tap, menu.exit);
		Button mute = Btn("Mute", null, Tap);
		AudioMute audioMute = mute.gameObject.AddComponent<AudioMute>();
		audioMute.mute = Blank("mute");
		audioMute.unmte = Blank("unmute");
		// Added after Btn's own Tap listener, so the tap sound still plays before muting.
		mute.onClick.AddListener(audioMute.muteButton);
		LeaderBoard_Achievement boards = Obj("LeaderBoard").AddComponent<LeaderBoard_Achievement>();
		Btn("Leaderboard", null, Tap, boards.ShowLeaderBoard);
		Btn("Achievements", null, Tap, boards.showAchievements);
		Text title = Label("Title", "SNIPER");
		WithSound<AutoType>(title.gameObject).textBox = title;
	}

	static void Map()
	{
		MainCamera().gameObject.AddComponent<camerabehaviour>();
		WithSound<TapSound>(Obj("TapSound"));
		MapScript map = Obj("Map").AddComponent<MapScript>();
		map.marker = Obj("Marker");
		// mapButton must already be allocated when the component is added, since its Awake has not
		// run yet and this loop reads its Length.
		for (int i = 0; i < map.mapButton.Length; i++) {
			map.mapButton[i].levelButton = Btn((i + 1).ToString(), null);
			// Seven buttons a row, 2.5 apart from x -7.5 and 2 apart down from y 2: button 9 (i =
			// 8) sits at (-5, 0). They are named 1, 2, 3 and so on for the click command.
			map.mapButton[i].levelButton.transform.position = new Vector3(-7.5f + i % 7 * 2.5f, 2 - i / 7 * 2, 0);
		}
		Btn("ShootingRange", null, Tap, map.shootingRange);
		Btn("Home", null, Tap, map.Home);
	}

	static void Shop()
	{
		MainCamera().gameObject.AddComponent<camerabehaviour>();
		WithSound<TapSound>(Obj("TapSound"));
		GameObject g = Obj("Store");
		Guns(g);
		Shop shop = g.AddComponent<Shop>();
		IAP iap = g.AddComponent<IAP>();
		shop._gunName = Label("GunName");
		shop._purchaseCost = Label("Cost");
		shop._gunImage = Bar("GunImage");
		shop._scopeSliderImage = Bar("ScopeBar");
		shop._reloadSliderImage = Bar("ReloadBar");
		shop._ammoSliderImage = Bar("AmmoBar");
		shop._stabilitySliderimage = Bar("StabilityBar");
		shop.availableCoinText = Label("Coins");
		shop.equippedGunNameText = Label("Equipped");
		shop.nextButton = Btn("Next", null, shop.NextItem);
		shop.previousButton = Btn("Previous", null, shop.Previous);
		shop._buyButton = Btn("Buy", null, shop.buyButton);
		shop._equipBtton = Btn("Equip", null, shop.EquipButton);
		Btn("Coins2500", null, shop.PurchaseCoins2500);
		Btn("Coins10000", null, shop.PurchaeCoins10000);
		Btn("Coins20000", null, shop.PurchaseCoins20000);
		Btn("Restore", null, iap.RestorePurchases);
		// The credit panel starts hidden; its text and Ok button are its children, so they stay
		// hidden and unclickable until it is activated.
		shop.creditPanel = Obj("CreditPanel", 0, 0, null, false);
		shop.creditCoins = Label("CreditText", "", shop.creditPanel);
		Btn("Ok", shop.creditPanel, shop.HideCreditPanel);
	}

	// The camera, the rifle with its scope, its buttons and bullet count, and the tap sound.
	static void Rig()
	{
		Camera cam = MainCamera();
		// The host's physics step adds this body's velocity to the camera's position every 0.02 s
		// of scaled time.
		cam.gameObject.AddComponent<Rigidbody2D>();
		WithSound<TapSound>(Obj("TapSound"));
		GameObject g = Obj("Sniper");
		Guns(g);
		rifle = WithSound<SniperShoot>(g);
		SniperScope scope = g.AddComponent<SniperScope>();
		Set(rifle, "maxDistance", 100, "bulletSpeed", 100, "Camspeed", 3, "windFactor", 0.5f, "distanceFactor", 0.5f, "gunReload", new AudioClip());
		rifle.boundary = new Boundary { xMin = -12, xMax = 12, zMin = -4, zMax = 4 };
		rifle.shootButton = Btn("Shoot", null, rifle.ShootButton);
		rifle._bulletNoText = Label("Bullets");
		Btn("ZoomIn", null, scope.Zoom);
		Btn("ZoomOut", null, scope.ZoomOut);
		scope.maxValueScope = 5;
		// The overlay starts hidden, so ScopeScript on it gets no Awake, Start or OnGUI until
		// something activates the object.
		scope._sniperScope = Obj("Scope", 0, 0, null, false);
		ScopeScript overlay = scope._sniperScope.AddComponent<ScopeScript>();
		overlay.cam = cam;
		// Sized like the default 960 by 540 screen; if drawn with GUI.DrawTexture, look lists it
		// as texture scope.
		overlay.scope = new Texture2D(960, 540) { name = "scope" };
	}

	static void Range()
	{
		Rig();
		// Before the intro panel, whose Start then stops the time that ShootingRange's Start resets.
		Obj("LevelBasedMission").AddComponent<ShootingRange>().bCount = rifle;
		GameObject panel = Obj("IntroPanel");
		MissionPanel intro = panel.AddComponent<MissionPanel>();
		intro.missionPanel = panel;
		Label("Intro", "Shooting range: hit the targets.", panel);
		Btn("Accept", panel, intro.Accept);
		// Three targets at x -4, 0 and 4, tagged Enemy, each with the parts Actor adds for the
		// fields Target declares.
		for (int i = 0; i < 3; i++)
			Actor<Target>("Target " + (i + 1), -4 + 4 * i, -1, "Enemy");
	}

	// A character with its animator, body, box, blood, pool and body or explosion prefab.
	static GameObject Actor<T>(string name, float x, float y, string tag, params object[] fields) where T : MonoBehaviour, new()
	{
		GameObject g = Obj(name, x, y);
		g.tag = tag;
		g.AddComponent<Animator>();
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<SpriteRenderer>();
		// A 1 by 2 hit box for Physics2D.Raycast; some callers widen it for vehicles.
		g.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
		T script = WithSound<T>(g);
		// A hidden template: Host.Asset takes it out of the scene, so it is never found, drawn or
		// woken and serves only as the original for Instantiate.
		Func<string, GameObject> prefab = part => {
			GameObject p = Obj(name + " " + part, x, y);
			p.AddComponent<SpriteRenderer>();
			Host.Asset(p);
			return p;
		};
		// make runs only when T declares a public field of that name; blood, pool and
		// SMnewspaper's body are inactive scene objects, the pool one unit below the actor, while
		// other bodies and explosions are templates.
		foreach (var part in new (string field, Func<GameObject> make)[] {
				("blood", () => Obj(name + " blood", x, y, null, false)),
				("bloodSpread", () => Obj(name + " pool", x, y - 1, null, false)),
				("dummyDead", () => typeof(T) == typeof(SMnewspaper) ? Obj(name + " body", x, y, null, false) : prefab("body")),
				("explosion", () => prefab("explosion")) })
			if (typeof(T).GetField(part.field) != null)
				Set(script, part.field, part.make());
		Set(script, fields);
		return g;
	}

	static T Script<T>(params object[] fields) where T : MonoBehaviour, new()
	{
		// Goes on level, so Mission must have built level first; Range builds no level and never
		// calls this.
		T script = level.AddComponent<T>();
		foreach (var common in new (string, object)[] { ("sniperParam", rifle), ("wind", wind), ("distance", distance) })
			if (typeof(T).GetField(common.Item1) != null)
				Set(script, common.Item1, common.Item2);
		Set(script, fields);
		return script;
	}

	static void Mission(int n)
	{
		Rig();
		GameObject m = Obj("Missions");
		m.AddComponent<AudioSource>();
		MissionOutput output = m.AddComponent<MissionOutput>();
		SkillCoinScript skill = m.AddComponent<SkillCoinScript>();
		MissionSuperClass brief = m.AddComponent<MissionSuperClass>();
		skill.timer = 60;
		skill.maxCredit = 10;
		skill._bulletCount = rifle;
		// Every mission scene gets all rows, one per mission in missions order; briefings needs at
		// least missions.Length rows or this throws IndexOutOfRangeException.
		brief.missionStrings = Enumerable.Range(0, missions.Length).Select(i => new MissionSuperClass.mission {
			m_missonTitle = briefings[i, 0], m_alexaMessage = briefings[i, 1], m_objective = briefings[i, 2], m_Tip = briefings[i, 3] }).ToArray();
		// The briefing panel starts visible and the success and fail panels below start hidden;
		// buttons placed in a panel hide with it.
		GameObject panel = output.missionPanel = Obj("MissionPanel");
		brief._missionHead = Label("Title", "", panel);
		brief.AlexsasMessage = Label("Message", "", panel);
		brief._objective = Label("Objective", "", panel);
		brief._tip = Label("Tip", "", panel);
		Btn("Accept", panel, output.Accept);
		Btn("Reject", panel, output.Reject);
		panel = output.missionSucessPanel = Obj("SuccessPanel", 0, 0, null, false);
		skill._skillText = Label("Skill", "", panel);
		skill._coinText = Label("Coins", "", panel);
		Btn("Next", panel, output.NextMission);
		UIbuttonFunctions ui = Obj("UI").AddComponent<UIbuttonFunctions>();
		panel = output.missionFailPanel = Obj("FailPanel", 0, 0, null, false);
		Btn("Retry", panel, ui.Retry);
		Btn("Home", panel, ui.Home);
		Btn("Pause", null, ui.Pause);
		// The pause panel is built active; its Retry and Home share names with the fail panel's,
		// and Host.Click takes the first active button of that name.
		panel = ui._pausePanel = Obj("PausePanel");
		Btn("Resume", panel, ui.Play);
		Btn("Retry", panel, ui.Retry);
		Btn("Home", panel, ui.Home);
		Btn("Shop", panel, ui.Shop);
		Btn("EarnFreeCoins", panel, ui.EarnFreeCoins);
		Btn("Exit", panel, ui.Exit);
		// Both labels start hidden; Script hands their objects to any mission script with wind or
		// distance fields.
		wind = Label("Wind", "", null, false).gameObject;
		distance = Label("Distance", "", null, false).gameObject;
		// Made after the rig and UI; actors[n] then places the actors and adds the mission script
		// to it through Script.
		level = Obj("LevelBasedMission");
		level.AddComponent<AudioSource>();
		actors[n]();
	}

	static GameObject Enemy(string name, float x, float y = -1, params object[] fields) { return Actor<EnemyScript>(name, x, y, "Enemy", fields); }
	/// <summary>
	/// A civilian runs the same EnemyScript as an enemy; only the Innocent tag and the absence of
	/// extra fields differ.
	/// </summary>
	static GameObject Civilian(string name, float x, float y = -1) { return Actor<EnemyScript>(name, x, y, "Innocent"); }

	// Each mission's actors, placed so that it can be both won and lost as its script says.
	static readonly Action[] actors = {
		() => { Enemy("Enemy", 3); Script<Mission1>(); },
		() => {
			Enemy("Enemy", -4);
			Actor<CarMoving>("Car", 10, -3, "Vehicle", "stopPos", -10, "timeToComplete", 20).GetComponent<BoxCollider2D>().size = new Vector2(3, 1);
			Script<Mission3>();
		},
		() => Script<Mission5>("_enemy1", Enemy("Enemy 1", -3), "_enemy2", Enemy("Enemy 2", 3)),
		() => {
			Enemy("Enemy", -4, -1, "speed", 50, "isWalk", true);
			Civilian("Civilian 1", 0, 2);
			Civilian("Civilian 2", 5, 2);
			Script<Mission6>();
		},
		() => {
			Actor<EnemyTwinBridge>("Enemy", 6, -1, "Enemy", "speed", -100, "isWalk", true);
			Actor<SMnewspaper>("Newspaper man", -6, 2, "Innocent");
			Script<Mission7>();
		},
		() => {
			// This enemy is Untagged, so lookups by the Enemy tag miss it; the script gets it
			// through _enemy instead.
			GameObject enemy = Actor<EnemyScript>("Enemy", 3, -1, "Untagged", "speed", 150);
			Civilian("Civilian", -3);
			Script<Mission8>("_enemy", enemy);
		},
		() => {
			Enemy("Enemy", 8, -1, "speed", -50, "isWalk", true);
			Civilian("Hostage", -4);
			Script<Mission9>();
		},
		() => {
			Actor<PoliceEnemy>("Police 1", -4, -1, "Enemy");
			Actor<PoliceEnemy>("Police 2", 4, -1, "Enemy");
			Actor<SMnewspaper>("Newspaper man", 0, 2, "Innocent");
			Script<Mission10>();
		},
		() => {
			Enemy("Enemy 1", -3);
			Enemy("Enemy 2", 3);
			Script<Mission11>();
		},
		() => Script<Mission12>("guardingEnemy", Actor<GuardingEnemy>("Guard", 8.01f, -1, "Untagged", "speed", 50, "leftBoundary", 2, "rightBoundary", 8),
			"enemy1", Enemy("Enemy 1", -6), "enemy2", Enemy("Enemy 2", -3)),
		() => {
			Actor<PoliceEnemy>("Police 1", -5, -1, "Enemy");
			Enemy("Enemy", 0);
			Actor<PoliceEnemy>("Police 2", 5, -1, "Enemy");
			Script<Mission13>();
		},
		() => {
			GameObject captain = Enemy("Enemy captain", -5);
			Enemy("Enemy 1", 0);
			Enemy("Enemy 2", 5);
			Civilian("Villager 1", -2.5f, 2);
			Civilian("Villager 2", 2.5f, 2);
			Script<Mission14>("enemyCaptian", captain, "ourCaptian", Actor<EnemyTwinBridge>("Our captain", 7, 2, "Untagged", "speed", 100));
		},
		() => Script<Mission15>("enemy", Enemy("Enemy", 3), "captian", Actor<pedastrian>("Captain", -4, -1, "Untagged")),
		() => Script<Mission16>("enemy", Enemy("Enemy", -6, -1, "speed", 25, "isWalk", true), "hitTexture", new Texture2D(4, 4), "hit", new AudioClip { name = "hit" }),
		() => Script<Mission17>("enemy", Enemy("Enemy", 4, -1, "speed", -50, "isWalk", true)),
		() => {
			GameObject enemy = Enemy("Enemy", -6, -1, "speed", 50, "isWalk", true);
			Actor<pedastrian>("Pedestrian 1", -3, 2, "Innocent");
			Actor<pedastrian>("Pedestrian 2", 3, 2, "Innocent");
			Script<Mission18>("enemy", enemy, "explosion", Obj("Explosion", 0, -1, null, false));
		},
		() => {
			Actor<DronScript>("Drone", 10, 2, "Enemy", "destination", new Vector2(-14, 2)).GetComponent<BoxCollider2D>().size = new Vector2(2, 1);
			Script<Mission19>();
		},
		() => {
			// Four guards at x -6, -2, 2 and 6 (i = 3 gives -6 + 12), all tagged Innocent, with
			// the president at (0, 2).
			for (int i = 0; i < 4; i++)
				Civilian("Guard " + (i + 1), -6 + 4 * i);
			Script<Mission20>("president", Civilian("President", 0, 2));
		},
		() => Script<Mission21>("enemy", Enemy("Enemy", 4)),
		() => {
			Enemy("Enemy", -4);
			Actor<HelicopterScript>("Helicopter", 4, 2.5f, "Enemy").GetComponent<BoxCollider2D>().size = new Vector2(3, 1.5f);
			Actor<SMnewspaper>("Newspaper man", 0, -1, "Innocent");
			Script<Mission22>();
		},
		() => Script<Mission24>("enemy1", Enemy("Enemy 1", -3), "enemy2", Enemy("Enemy 2", 3)),
	};
}
