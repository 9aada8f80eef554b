/*
 * Builds each scene from code when Application.LoadLevel calls Load, and LoadLevel empties the
 * engine first, so every scene starts from nothing. Make creates each positioned, tagged and
 * layered object. Box, Control, Bind, Press and Set then add colliders, df controls, event
 * bindings and store fields. Buttons are wired with dfEventBinding components on the button's own
 * object, and these bind in their first OnEnable. The player's controller is built before the
 * buttons and signs that need it as their target.
 */
using UnityEngine;

/// <summary>
/// Builds the scenes in code, as the editor would have: objects, tags, layers, components, their
/// public fields set, and the df buttons bound to the scripts with dfEventBinding. The art is
/// placeholders that have only a name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// This is the layer of Ground and Platform, and 1 &lt;&lt; 10 = 1024 is the ground mask given
	/// to the player.
	/// </summary>
	public const int GroundLayer = 10;

	public static void Load(string name)
	{
		if (name == "LevelSelect")
		{
			LevelSelect();
		}
		else if (name == "Level1")
		{
			Level1();
		}
		else
		{
			// The scene was already cleared, so an unknown name leaves it empty.
			Debug.Log("no scene named " + name);
		}
	}

	private static void LevelSelect()
	{
		var uiCamera = Make("UICamera", 0, 0, tag: "UI_Camera");
		uiCamera.AddComponent<Camera>();
		var selected = uiCamera.AddComponent<levelSelected>();
		selected.blackFade = Control<dfSprite>("BlackFade", null, false);
		// Opacity is clamped to 0..1, and 0 makes the fade start fully transparent.
		selected.blackFade.Opacity = 0;

		var levelButton = Control<dfButton>("LevelButton", null, true);
		var selector = levelButton.gameObject.AddComponent<platformer_LevelSelector>();
		selector.levelName = "Level1";
		// A Click on LevelButton calls the selector's LoadLevel, which the command "click
		// LevelButton" drives.
		Bind(levelButton, "Click", selector, "LoadLevel");
	}

	private static void Level1()
	{
		Box(Make("Ground", 0, 0, layer: GroundLayer), 200, 1, false);

		// The labels and panels are children of MainUI, and the won and game-over panels start
		// hidden until haveWon or haveDied shows them.
		var mainUI = Make("MainUI", 0, 0, tag: "MainUI");
		var inGameUI = mainUI.AddComponent<lep_inGameUI>();
		inGameUI.coinsLabel = Control<dfLabel>("CoinsLabel", mainUI, true);
		inGameUI.lifesLabel = Control<dfLabel>("LifesLabel", mainUI, true);
		inGameUI.ammoLabel = Control<dfLabel>("AmmoLabel", mainUI, true);
		inGameUI.wonPanel = Control<dfPanel>("WonPanel", mainUI, false);
		inGameUI.gameOverPanel = Control<dfPanel>("GameOverPanel", mainUI, false);

		var player = Player();

		// Releasing Left or Right calls the stop method. Jump has nothing bound to its release.
		// Press returns the button so that Shoot can be tagged.
		Press(Control<dfButton>("Left", null, true), player, "MoveLeft", "StopLeft");
		Press(Control<dfButton>("Right", null, true), player, "MoveRight", "StopRight");
		Press(Control<dfButton>("Jump", null, true), player, "jumper", null);
		Press(Control<dfButton>("Shoot", null, true), player, "shoot", "notShooting").tag = "ShootButton";

		// SignPanel starts hidden. Its labels are its children, so they take no input while the
		// panel is hidden. Tags are set afterwards because Control takes only a name.
		var signPanel = Control<dfPanel>("SignPanel", null, false);
		signPanel.tag = "SignPanel";
		Control<dfLabel>("SignLabel", signPanel.gameObject, true).tag = "SignLabel";
		Control<dfLabel>("SignLabel2", signPanel.gameObject, true).tag = "SignLabel2";
		var buttonSign = Sign("Sign", 10, player, "Shoot to read", "Press the shoot button to read signs.");
		buttonSign.signUpOn_Button = true;
		// The sign's button object starts inactive, just above the sign at x = 10.
		buttonSign.button = Make("SignButton", 10, 3, active: false);
		var timedSign = Sign("TimedSign", 90, player, "Hint", "This sign opens every 20 seconds.");
		timedSign.signUpOn_Time = true;
		timedSign.time = 20;

		var checkpoint = Make("Checkpoint", -10, 1.5f);
		Box(checkpoint, 1, 2, true);
		checkpoint.AddComponent<checkPoint>().CPSound = new AudioClip("checkpoint");

		var shield = Make("Shield", -15, 1.5f);
		Box(shield, 1, 1, true);
		var shieldOn = shield.AddComponent<ShieldOn>();
		shieldOn.shieldObj = Make("ShieldSprite", -15, 1.5f, shield);
		shieldOn.shieldObj.AddComponent<SpriteRenderer>().sprite = new Sprite("shield");
		shieldOn.PU_Sound = new AudioClip("pickup");

		var water = Make("Water", -25, 2);
		Box(water, 6, 4, true);
		water.AddComponent<underwater>().waterSplash = Make("WaterSplash", 0, 0, active: false);

		var crate = Make("Crate", -35, 1, tag: "Box");
		Box(crate, 1, 1, false);
		var crateBreak = crate.AddComponent<crateBreak>();
		crateBreak.smoke = Make("Smoke", 0, 0, active: false);
		crateBreak.hitSound = new AudioClip("crateHit");
		crateBreak.smashSound = new AudioClip("crateSmash");

		Box(Make("Enemy", 20, 1, tag: "Enemy"), 1, 1, false);

		// The restocker's barrel field is a template named BarrelPrefab that is deactivated right
		// away. ThrowBarrel copies it at the restocker's position (25, 6), while the live Barrel
		// below sits at (25, 4).
		var restocker = Make("BarrelRestocker", 25, 6).AddComponent<Barrel_Restocker>();
		restocker.barrel = Barrel("BarrelPrefab", restocker);
		restocker.barrel.SetActive(false);
		Barrel("Barrel", restocker);

		var platformMover = Make("MovingPlatform", 40, 3);
		// Platform is a child of MovingPlatform and is on GroundLayer, so it counts as ground. It
		// is tagged Platform.
		var platform = Make("Platform", 40, 3, platformMover, "Platform", GroundLayer);
		Box(platform, 4, 0.5f, false);
		// The tween sets Transform's "position" property by reflection. With PingPong over 3 s,
		// 4.5 s elapsed gives Mathf.PingPong(4.5, 3) = 1.5, which is the halfway fraction 0.5
		// between x 40 and x 46.
		var tween = platformMover.AddComponent<dfTweenVector3>();
		tween.Target = platform.transform;
		tween.TweenName = "position";
		tween.StartValue = new Vector3(40, 3, 0);
		tween.EndValue = new Vector3(46, 3, 0);
		tween.Length = 3;
		tween.LoopType = dfTweenLoopType.PingPong;
		// Play sets the start value at once and arms the tween, and each frame's Update advances
		// it by 0.02 s.
		tween.Play();

		var background = Make("Background", 0, 0);
		var selecter = background.AddComponent<bgSelecter>();
		selecter.background = background.AddComponent<SpriteRenderer>();
		selecter.backGounds = new[] { new Sprite("bg1"), new Sprite("bg2"), new Sprite("bg3") };

		Store();
		Make("IAPPersistentObject", 0, 0).AddComponent<BillingStandIn>();
	}

	private static controllerScript Player()
	{
		// Layer 12 is outside the ground mask, so the player's own box is never taken for ground.
		var player = Make("Player", 0, 2, tag: "Player", layer: 12);
		player.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		player.AddComponent<Rigidbody2D>().gravityScale = 3;
		Box(player, 2, 4, false);
		var controller = player.AddComponent<controllerScript>();
		controller.thisSprite = Make("PlayerSprite", 0, 2, player);
		controller.thisSprite.AddComponent<Animator>();
		controller.thisSprite.AddComponent<SpriteRenderer>().sprite = new Sprite("player");
		controller.gun = Make("Gun", 0, 2, player);

		controller.bomb = Make("Bomb", 0, 2, player);
		controller.bomb.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		controller.bomb.AddComponent<CircleCollider2D>().isTrigger = true;
		var bomb = controller.bomb.AddComponent<bigBomb>();
		// Charge and Explosion are made inactive under Bomb, and Bomb itself is deactivated only
		// after they exist.
		bomb.charge = Make("Charge", 0, 2, controller.bomb, active: false);
		bomb.explosion = Make("Explosion", 0, 2, controller.bomb, active: false);
		controller.bomb.SetActive(false);

		controller.groundCheck = Make("GroundCheck", 0, 1, player).transform;
		controller.playerSmash = Make("PlayerSmash", 0, 0, active: false);
		// PlayerPosition is a root object, not a child of Player, so it does not follow the
		// player's transform.
		controller.playerPos = Make("PlayerPosition", 0, 2, tag: "PlayerPosition").transform;
		controller.whatIsGround = 1 << GroundLayer;
		controller.weapon_1 = true;
		controller.hitSound = new AudioClip("hit");
		controller.jumpSound = new AudioClip("jump");
		controller.shootSound = new AudioClip("shoot");
		return controller;
	}

	private static sign Sign(string name, float x, controllerScript player, string title, string text)
	{
		// Each sign is a 2 by 3 trigger at height 1.5, with a white main text and an orange title.
		var signObject = Make(name, x, 1.5f);
		Box(signObject, 2, 3, true);
		var sign = signObject.AddComponent<sign>();
		sign.playerScript = player;
		sign.titleText = title;
		sign.mainText = text;
		sign.MainTextColor = new Color(1, 1, 1, 1);
		sign.TitleTextColor = new Color(1, 0.8f, 0, 1);
		sign.readSound = new AudioClip("read");
		return sign;
	}

	private static GameObject Barrel(string name, Barrel_Restocker restocker)
	{
		var barrel = Make(name, 25, 4);
		// Both barrels are kinematic and point back to the same restocker.
		barrel.AddComponent<Rigidbody2D>().isKinematic = true;
		Box(barrel, 1, 1, false);
		barrel.AddComponent<normalBarrel>().BRestock = restocker;
		return barrel;
	}

	/// <summary>
	/// The store's items, buy panels and select buttons come in threes; their fields are set by
	/// name, as the editor sets them.
	/// </summary>
	private static void Store()
	{
		var storeObject = Make("Store", 0, 0);
		var store = storeObject.AddComponent<storeScript>();
		store.prices = new[] { 2, 3, 4 };
		store.priceLabel = Control<dfLabel>("PriceLabel", storeObject, true);
		store.starLabel = Control<dfLabel>("StarLabel", storeObject, true);
		store.selected = Control<dfPanel>("SelectedPanel", storeObject, false);
		store.noStars = Control<dfPanel>("NoStarsPanel", storeObject, false);
		var items = new[] { "Shuriken", "Fireball", "Infinite" };
		// Index i runs from 1 to 3 over items[i - 1]: for i = 1, ShurikenButton sits in BuyPanel1
		// and clicks call "shuriken", and the fields ending in _1 and eve1 are filled.
		for (var i = 1; i <= 3; i++)
		{
			var buyPanel = Control<dfPanel>("BuyPanel" + i, storeObject, true);
			Bind(Control<dfButton>(items[i - 1] + "Button", buyPanel.gameObject, true), "Click", store, items[i - 1].ToLower());
			// Set looks up public fields by exact name, so every name built here must exist on
			// storeScript.
			Set(store, "buyPanel_" + i, buyPanel);
			Set(store, "notBoughtLabel_" + i, Control<dfLabel>("NotBoughtLabel" + i, storeObject, true));
			Set(store, "boughtLabel_" + i, Control<dfLabel>("BoughtLabel" + i, storeObject, false));
			Set(store, "selectedLabel_" + i, Control<dfLabel>("SelectedLabel" + i, storeObject, false));
			var selectBinding = Bind(Control<dfButton>("SelectButton" + i, storeObject, true), "Click", store, "SelectWeapon" + i);
			// The binding is disabled before the first frame, so the engine marks it awoken
			// without calling OnEnable. Select buttons do nothing while it stays unbound.
			selectBinding.enabled = false;
			Set(store, "eve" + i, selectBinding);
		}
		Bind(Control<dfButton>("BuyButton", storeObject, true), "Click", store, "buyWeapon");
		Bind(Control<dfButton>("CoinPackButton", storeObject, true), "Click", store, "StarPack_100");
	}

	private static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged", int layer = 0, bool active = true)
	{
		// Position and parent are set before SetActive, so an inactive object is still fully
		// placed.
		var made = new GameObject(name) { tag = tag, layer = layer };
		made.transform.position = new Vector3(x, y, 0);
		if (parent != null)
		{
			made.transform.parent = parent.transform;
		}
		made.SetActive(active);
		return made;
	}

	private static void Box(GameObject owner, float width, float height, bool isTrigger)
	{
		var box = owner.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = isTrigger;
	}

	private static T Control<T>(string name, GameObject parent, bool visible) where T : dfControl, new()
	{
		// Every control gets its own object at the origin, as a child of the given parent if there
		// is one.
		var control = Make(name, 0, 0, parent).AddComponent<T>();
		control.IsVisible = visible;
		return control;
	}

	private static dfEventBinding Bind(Component source, string eventName, Component target, string methodName)
	{
		// The binding sits on the source's object, so it binds only if that object is active when
		// the first frame's OnEnable pass runs. It is returned so that callers can disable or
		// store it.
		var binding = source.gameObject.AddComponent<dfEventBinding>();
		binding.DataSource = source;
		binding.EventName = eventName;
		binding.DataTarget = target;
		binding.MethodName = methodName;
		return binding;
	}

	/// <summary>
	/// A button that calls one method while pressed down and another (where given) on release.
	/// </summary>
	private static dfButton Press(dfButton button, Component target, string down, string up)
	{
		Bind(button, "MouseDown", target, down);
		if (up != null)
		{
			Bind(button, "MouseUp", target, up);
		}
		return button;
	}

	private static void Set(storeScript store, string field, object value)
	{
		typeof(storeScript).GetField(field).SetValue(store, value);
	}
}
