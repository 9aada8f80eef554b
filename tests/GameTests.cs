/*
 * Scene tests built on SceneTest, which LevelSelectTests gives "LevelSelect". Each test presses or
 * holds inputs with Down, Up and Click, advances time with Run and places the player with Move. It
 * then checks scene objects, saved PlayerPrefs values and the state of Player and lep_inGameUI.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void RunsWhileADirectionIsHeldAndStopsOnRelease()
	{
		Down("Right");
		Run(0.5f);
		// Holding Right gives velocity.x 10 and localScale.x 0.5 (-0.5 when facing left). At 10
		// units/s, 0.5 s covers 5, and the test accepts anything from 4 to 6.
		Assert.Equal((10f, 0.5f), (Body.velocity.x, Find("Player").transform.localScale.x));
		Assert.InRange(At("Player").x, 4f, 6f);
		Up("Right");
		Down("Left");
		Run(0.1f);
		Assert.Equal((-10f, -0.5f), (Body.velocity.x, Find("Player").transform.localScale.x));
		Up("Left");
		Run(0.1f);
		Assert.Equal(0f, Body.velocity.x);
	}

	[Fact]
	public void JumpsFromTheGround()
	{
		Run(0.5f);
		Down("Jump");
		Run(0.2f);
		Assert.True(Body.velocity.y > 5f && At("Player").y > 3f);
	}

	[Fact]
	public void JumpsOnceMoreInTheAirAfterTheCooldownThenNotUntilGrounded()
	{
		Run(0.5f);
		Down("Jump");
		Run(0.1f);
		// Velocity.y is read straight after each press. The test expects it nonzero after the
		// press at 0.1 s, 0 after the one at 0.22 s (past the cooldown), and nonzero again after
		// the one at 0.52 s.
		Down("Jump");
		Assert.NotEqual(0f, Body.velocity.y);
		Run(0.12f);
		Down("Jump");
		Assert.Equal(0f, Body.velocity.y);
		Run(0.3f);
		Down("Jump");
		Assert.NotEqual(0f, Body.velocity.y);
		Run(3f);
		Down("Jump");
		Assert.Equal(0f, Body.velocity.y);
	}

	[Fact]
	public void ShootsWhileHeldSpendingSavedAmmo()
	{
		var gun = Find("Gun").AddComponent<Recorder>();
		PlayerPrefs.SetInt("Lep_Ammo", 5);
		// The ammo starts at a saved 5. After Shoot is held for 1.1 s and then released for 1 s,
		// the test expects 2 left and four Fire messages.
		Run(0.04f);
		Down("Shoot");
		Run(1.1f);
		Up("Shoot");
		Run(1f);
		Assert.Equal(2, PlayerPrefs.GetInt("Lep_Ammo"));
		Player.weaponIs_2();
		Down("Shoot");
		Assert.Equal(new[] { "Fire", "Fire", "Fire", "Fire", "Fire2" }, gun.heard);
	}

	[Fact]
	public void NoAmmoMeansNoShotAndInfiniteAmmoSpendsNone()
	{
		var gun = Find("Gun").AddComponent<Recorder>();
		Down("Shoot");
		Assert.Empty(gun.heard);
		Player.InfiniteAmmoIsOn();
		Down("Shoot");
		Assert.Single(gun.heard);
		Assert.Equal(0, PlayerPrefs.GetInt("Lep_Ammo"));
	}

	[Fact]
	public void TheBombBlastsEnemiesAndCoolsDown()
	{
		var enemy = Find("Enemy").AddComponent<Recorder>();
		PlayerPrefs.SetInt("Lep_Ammo", 1);
		Player.weaponIs_3();
		// At 18.6 the Enemy object is within the blast. The charge shows at once, the blast spends
		// the one saved bomb within 2 s, and canBomb turns false only after 2 s more.
		Move("Player", 18.6f, 1.5f);
		Run(0.1f);
		Down("Shoot");
		Assert.True(Find("Charge").activeSelf && Player.canBomb);
		Run(2f);
		Assert.Contains("Attack", enemy.heard);
		Assert.Equal(0, PlayerPrefs.GetInt("Lep_Ammo"));
		Assert.True(Player.canBomb);
		Run(2f);
		Assert.False(Player.canBomb);
	}

	[Fact]
	public void AHitCostsALifeAndRespawnsAtTheCheckpointInvincible()
	{
		// A stop at -10 comes first. At 19 a hit takes lifes from 3 to 2, and 3 s later the player
		// is back at -10 and invincible, so a second hit there costs nothing.
		Move("Player", -10, 1.5f);
		Run(0.1f);
		Move("Player", 19, 1.5f);
		Run(0.1f);
		Assert.Equal(2, lep_inGameUI.lifes);
		Assert.True(Get<Animator>("PlayerSprite").GetBool("BeenHit"));
		Run(3f);
		Assert.Equal(-10f, At("Player").x);
		Assert.True(Player.invinsibleIsOn);
		Move("Player", 19, 1.5f);
		Run(0.1f);
		Assert.Equal(2, lep_inGameUI.lifes);
		Move("Player", 0, 1.5f);
		Run(5f);
		Assert.Equal((false, 12), (Player.invinsibleIsOn, Find("Player").layer));
	}

	[Fact]
	public void TheLastLifeEndsTheGameWithNoRespawn()
	{
		// With one life left, the next hit is the last: the test expects 0 lives, the game-over
		// panel, and the player still near 19.
		lep_inGameUI.lifes = 1;
		Move("Player", 19, 1.5f);
		Run(4f);
		Assert.Equal(0, lep_inGameUI.lifes);
		Assert.True(Get<dfPanel>("GameOverPanel").IsVisible);
		Assert.InRange(At("Player").x, 18f, 20f);
	}

	[Fact]
	public void TheInGameUIKeepsCoinsAmmoAndTheEndPanels()
	{
		Find("Player").SendMessage("AddCoin");
		Find("Player").SendMessage("AddCoin");
		PlayerPrefs.SetInt("Lep_Ammo", 4);
		Run(0.04f);
		Assert.Equal(("2", "4", "3"), (Get<dfLabel>("CoinsLabel").Text, Get<dfLabel>("AmmoLabel").Text, Get<dfLabel>("LifesLabel").Text));
		Assert.Equal(4, Player.ammo);
		Player.haveWon();
		Assert.True(Get<dfPanel>("WonPanel").IsVisible);
		Player.hasLost();
		Assert.True(Get<dfPanel>("GameOverPanel").IsVisible);
	}

	[Fact]
	public void TheShieldMakesThePlayerInvincibleAndComesBack()
	{
		// At -15 the shield makes the player invincible and hides its sprite and collider; both
		// come back after 5 s away from it.
		Move("Player", -15, 1.5f);
		Run(0.1f);
		Assert.True(Player.invinsibleIsOn);
		Assert.False(Get<SpriteRenderer>("ShieldSprite").enabled || Get<Collider2D>("Shield").enabled);
		Move("Player", 0, 1.5f);
		Run(5f);
		Assert.True(Get<SpriteRenderer>("ShieldSprite").enabled && Get<Collider2D>("Shield").enabled);
	}

	[Fact]
	public void WaterSlowsThePlayerAndLeavingRestoresIt()
	{
		Move("Player", -25, 1.5f);
		Run(0.1f);
		// In water the values are 20, 2 and 450; at -20, outside it, they return to 45, 3 and 600.
		// Going in and coming out each leave one splash clone.
		Assert.Equal((20f, 2f, 450f), (Player.maxSpeed, Body.gravityScale, Player.jumpForce));
		Move("Player", -20, 1.5f);
		Run(0.1f);
		Assert.Equal((45f, 3f, 600f), (Player.maxSpeed, Body.gravityScale, Player.jumpForce));
		Assert.Equal(2, Engine.Objects.Count(o => o.name == "WaterSplash(Clone)"));
	}

	[Fact]
	public void ThePlayerRidesAMovingPlatformUntilLeavingIt()
	{
		var platform = Find("Platform").transform;
		// Starting 4.5 up at the platform's x drops the player onto it. While parented, the offset
		// from the platform holds to 0.001, and a jump clears the parent.
		Move("Player", platform.position.x, 4.5f);
		Run(0.3f);
		Assert.Same(platform, Find("Player").transform.parent);
		var offset = At("Player").x - platform.position.x;
		Run(0.5f);
		Assert.Equal(offset, At("Player").x - platform.position.x, 3);
		Down("Jump");
		Run(0.3f);
		Assert.Null(Find("Player").transform.parent);
	}
}

public class LevelTests : SceneTest
{
	[Fact]
	public void ThreeHitsBreakACrateThePlayerTouches()
	{
		// From -33, holding Left pushes the player into the crate, which the test expects broken
		// within 1 s, leaving a Smoke clone.
		Move("Player", -33, 1.5f);
		Down("Left");
		Run(1f);
		Assert.False(Find("Crate").activeSelf);
		Assert.True(Find("Smoke(Clone)").activeSelf);
	}

	[Fact]
	public void ACrateLosesOneLifePerFifthOfASecondAtMost()
	{
		var crate = Get<crateBreak>("Crate");
		// Two attacks in the same instant take one life (3 to 2); after 0.22 s, past the fifth of
		// a second, the next hit takes it to 1.
		crate.Attack();
		crate.Attack();
		Assert.Equal(2, crate.life);
		Run(0.22f);
		crate.Attack();
		Assert.Equal(1, crate.life);
	}

	[Fact]
	public void ABarrelHitFallsAndARestockedOneTakesItsPlace()
	{
		// The hit barrel drops below y 4 within 0.5 s and is gone by 3.1 s. A kinematic clone then
		// stands at the restocker and starts falling on its own hit.
		Find("Barrel").SendMessage("Attack");
		Run(0.5f);
		Assert.True(At("Barrel").y < 4f);
		Run(2.6f);
		Assert.False(Find("Barrel").activeSelf);
		var restocked = Find("BarrelPrefab(Clone)");
		Assert.True(restocked.activeSelf && restocked.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(At("BarrelRestocker"), restocked.transform.position);
		restocked.SendMessage("Attack");
		Assert.True(restocked.GetComponent<normalBarrel>().isFalling);
	}

	[Fact]
	public void ASignIsReadWithTheShootButtonAndHiddenOnLeaving()
	{
		// Three saved bullets show that reading a sign with Shoot spends none. At x 10 the sign
		// button shows and the Shoot button is dimmed.
		PlayerPrefs.SetInt("Lep_Ammo", 3);
		Move("Player", 10, 1.5f);
		Run(0.2f);
		Assert.True(Find("SignButton").activeSelf && Get<dfButton>("Shoot").Opacity < 1f);
		Down("Shoot");
		Run(0.04f);
		Assert.True(Get<dfPanel>("SignPanel").IsVisible);
		Assert.Equal(("Shoot to read", "Press the shoot button to read signs."), (Get<dfLabel>("SignLabel2").Text, Get<dfLabel>("SignLabel").Text));
		Assert.Equal(0.8f, Get<dfLabel>("SignLabel2").Color.g);
		Assert.Equal(3, PlayerPrefs.GetInt("Lep_Ammo"));
		Move("Player", 0, 1.5f);
		Run(0.1f);
		Assert.False(Get<dfPanel>("SignPanel").IsVisible || Find("SignButton").activeSelf);
		Assert.Equal(1f, Get<dfButton>("Shoot").Opacity);
	}

	[Fact]
	public void ATimedSignOpensEveryFewSeconds()
	{
		// The timed sign is expected to open between 19.9 s and 20.1 s after the scene starts.
		Run(19.9f);
		Assert.False(Get<dfPanel>("SignPanel").IsVisible);
		Run(0.2f);
		Assert.Equal("Hint", Get<dfLabel>("SignLabel2").Text);
	}

	[Fact]
	public void TheBackgroundIsOneOfItsSprites()
	{
		var selecter = Get<bgSelecter>("Background");
		Assert.Contains(selecter.background.sprite, selecter.backGounds);
	}
}

public class LevelSelectTests : SceneTest
{
	public LevelSelectTests() : base("LevelSelect") { }

	[Fact]
	public void ALevelButtonFadesOutAndLoadsTheLevelOnce()
	{
		var loads = 0;
		// The loader is swapped for one that counts and still loads; the second click, during the
		// fade, must not add a load.
		Engine.SceneLoader = name => { loads++; Scenes.Load(name); };
		Click("LevelButton");
		Run(0.5f);
		Click("LevelButton");
		Assert.True(Get<Camera>("UICamera").orthographicSize < 5f);
		Assert.True(Get<dfSprite>("BlackFade").IsVisible && Get<dfSprite>("BlackFade").Opacity > 0.4f);
		Run(2f);
		Assert.Equal(1, loads);
		Assert.NotNull(GameObject.Find("Player"));
	}
}

public class StoreTests : SceneTest
{
	static void Earn(int coins)
	{
		for (var i = 0; i < coins; i++) Find("Player").SendMessage("AddCoin");
		Run(0.02f);
	}

	[Fact]
	public void BuyingAnItemSpendsCoinsAndSelectsIt()
	{
		// 5 coins less the shuriken's 2 leave 3, saved as stars and shown in StarLabel.
		Earn(5);
		Click("ShurikenButton");
		Assert.Equal("2 Coins", Get<dfLabel>("PriceLabel").Text);
		Click("BuyButton");
		Run(0.02f);
		Assert.Equal((3, 1), (PlayerPrefs.GetInt("stars"), PlayerPrefs.GetInt("hasWeapon1")));
		Assert.Equal("COINS : 3", Get<dfLabel>("StarLabel").Text);
		Assert.False(Get<dfPanel>("BuyPanel1").IsVisible);
		Assert.True(Player.weapon_2 && Get<dfLabel>("SelectedLabel1").IsVisible);
	}

	[Fact]
	public void TooFewCoinsShowsNoStarsAndSpendsNothing()
	{
		Earn(1);
		Click("FireballButton");
		Click("BuyButton");
		Assert.True(Get<dfPanel>("NoStarsPanel").IsVisible);
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("stars"), PlayerPrefs.GetInt("hasWeapon2")));
		Run(3.1f);
		Assert.False(Get<dfPanel>("NoStarsPanel").IsVisible);
	}

	[Fact]
	public void OwnedWeaponsAreSelectedThroughTheirBindingsAndABoughtPanelTakesNoClicks()
	{
		// 9 coins less 2 for the shuriken and 3 for the fireball leave 4. Clicking the bought
		// shuriken leaves the fireball's "3 Coins" on the label, because that panel takes no
		// clicks.
		Earn(9);
		Click("SelectButton1");
		Assert.True(Player.weapon_1);
		Click("ShurikenButton");
		Click("BuyButton");
		Click("FireballButton");
		Click("BuyButton");
		Assert.True(Player.weapon_3);
		Click("ShurikenButton");
		Assert.Equal("3 Coins", Get<dfLabel>("PriceLabel").Text);
		Click("SelectButton1");
		Assert.True(Player.weapon_2);
		Assert.Equal(4, PlayerPrefs.GetInt("stars"));
	}

	[Fact]
	public void InfiniteAmmoTogglesOnceBought()
	{
		// The toggle survives a reload of Level1 whether SelectButton3 last turned it off or on.
		Earn(4);
		Click("InfiniteButton");
		Click("BuyButton");
		Assert.True(Player.infiniteAmmo);
		Click("SelectButton3");
		Assert.False(Player.infiniteAmmo);
		Application.LoadLevel("Level1");
		Run(0.02f);
		Assert.False(Player.infiniteAmmo);
		Click("SelectButton3");
		Application.LoadLevel("Level1");
		Run(0.02f);
		Assert.True(Player.infiniteAmmo);
	}

	[Fact]
	public void StartRestoresTheSavedSelectionWithoutThePopup()
	{
		// A saved selection of 2 maps to weapon_3.
		PlayerPrefs.SetInt("hasWeapon2", 1);
		PlayerPrefs.SetInt("HasSelectedWeapon", 2);
		Application.LoadLevel("Level1");
		Run(0.02f);
		Assert.True(Player.weapon_3 && Get<dfEventBinding>("SelectButton2").IsBound);
		Assert.False(Get<dfPanel>("SelectedPanel").IsVisible || Get<dfPanel>("BuyPanel2").IsVisible);
	}

	[Fact]
	public void TheCoinPackIsRefusedByBillingAndAddsNoCoins()
	{
		// The billing refusal is printed, so Console output is captured, and finally puts it back
		// even if the click throws.
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			Click("CoinPackButton");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("coinpack is not paid for", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("stars"));
	}
}
