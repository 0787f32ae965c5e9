using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	void ToLevel (int doller = 0, int bomb = 0, int ammo = 0) {
		PlayerPrefs.SetInt("doller", doller);
		PlayerPrefs.SetInt("bomb", bomb);
		PlayerPrefs.SetInt("GL_Ammo", ammo);
		Do("wait 1.1", "tap Play", "wait 0.2");
	}

	// The thrower throws only the fruit of the given name from now on.
	static void Throw (string fruit) {
		var inst = Get("thrower").GetComponent<Inst>();
		inst.fruits = inst.fruits.Where(f => f.name == fruit).ToArray();
	}

	static int Fruits () {
		return Host.Active().Count(o => o.tag == "fr");
	}

	static void SetHitCount (int count) {
		typeof(Trigger).GetField("hitCount", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Get("sniper").GetComponent<Trigger>(), count);
	}

	[Fact]
	public void PlayStartsWithFullHealthTheGunAndTheSavedStockAndThrowsHiddenFruitsEachSecond () {
		ToLevel(300, 5, 7);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(new[] { 4, 0, 1, 300, 5, 7 }, new[] { _BaseClass.Health, _BaseClass.Score, _BaseClass.cycle, _BaseClass.doller, _BaseClass.bomb, _BaseClass.GL_Ammo });
		Assert.True(Get("Main Camera").audio.isPlaying);
		Assert.NotNull(Get("NormalGun"));
		Assert.Null(Get("GrenadeLancer"));
		Do("wait 3");
		Assert.Equal(3, Fruits());
		Assert.All(Host.Active().Where(o => o.tag == "fr"), f => Assert.False(f.renderer.enabled));
	}

	[Fact]
	public void FruitShowsAndRisesOnItsFirstBounceAndGoesOnTheSecond () {
		ToLevel();
		Do("wait 1");
		var fruit = Host.Active().First(o => o.tag == "fr");
		Do("hit " + fruit.name + " base");
		Assert.True(fruit.renderer.enabled);
		Assert.InRange(fruit.rigidbody.velocity.y, 12f, 22f);
		Do("hit " + fruit.name + " base");
		Assert.Equal(0, Fruits());
	}

	[Fact]
	public void ShotFruitBreaksIntoDebrisAndSplatterAndScores () {
		ToLevel();
		Throw("_Fruit");
		Do("wait 1", "hit fr sniper");
		Assert.Equal(0, Fruits());
		Assert.InRange(_BaseClass.Score, 1, 9);
		Assert.Equal("shot", Get("sniper").audio.lastOneShot.name);
		Assert.True(Get("MuzzleFlash").renderer.enabled);
		Assert.NotNull(Get("debris(Clone)"));
		Assert.NotNull(Get("Splatter(Clone)"));
		Do("wait 0.1");
		Assert.False(Get("MuzzleFlash").renderer.enabled);
	}

	[Fact]
	public void PomegranateAlwaysPaysAndShowsItsPopup () {
		ToLevel();
		Throw("_PomeGranate");
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.doller, 40, 149);
		Assert.Equal("+" + _BaseClass.Score, Get("ScorePopup(Clone)").guiText.text);
		Assert.NotNull(Get("doller(Clone)"));
		_BaseClass.isHelp = true;
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.doller, 50, 198);
	}

	[Fact]
	public void HitCountRaisesTheLevelPastEachThreshold () {
		ToLevel();
		foreach (var step in new[] { new[] { 299, 0 }, new[] { 300, 1 }, new[] { 600, 2 }, new[] { 1100, 3 }, new[] { 2100, 4 }, new[] { 4000, 5 } }) {
			SetHitCount(step[0]);
			Do("wait 1", "hit fr sniper");
			Assert.Equal(step[1], _BaseClass.level);
		}
	}

	[Fact]
	public void ScoreAndDollarsFollowTheLevelAndHelpMode () {
		ToLevel();
		Throw("_Fruit");
		_BaseClass.level = 2;
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.Score, 20, 79);
		Assert.Equal(0, _BaseClass.doller);
		_BaseClass.level = 3;
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.doller, 1, 99);
		_BaseClass.Score = 0;
		_BaseClass.level = 5;
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.Score, 160, 199);
		_BaseClass.isHelp = true;
		_BaseClass.Score = 0;
		_BaseClass.level = 5;
		Do("wait 1", "hit fr sniper");
		Assert.InRange(_BaseClass.Score, 1, 99);
	}

	[Fact]
	public void HouseHitsCostHealthOnTheFourthAndEveryThirdThenEndTheGame () {
		ToLevel();
		Do("wait 16");
		var health = new int[14];
		for (int i = 0; i < 14; i++) {
			Do("hit fr house");
			health[i] = _BaseClass.Health;
			if (i < 13) Assert.StartsWith(i > 0 && i % 3 == 0 ? "lost_health" : "creak_", Get("house").audio.lastOneShot.name);
			if (i <= 3) Assert.Equal(i == 3 ? 1 : 0, Count("HitEffect(Clone)"));
		}
		Assert.Equal(new[] { 4, 4, 4, 3, 3, 3, 2, 2, 2, 1, 1, 1, 0, 0 }, health);
		Assert.Equal("health_0", Texture("Health_Display"));
		Assert.True(Inst.isOver);
		Assert.Null(Get("house"));
	}

	[Fact]
	public void GameOverShowsTheScoreSavesTheBestAndTheStockAndOffersRetry () {
		ToLevel(0, 3, 0);
		Throw("_PomeGranate");
		Do("wait 16", "hit fr sniper");
		int score = _BaseClass.Score, doller = _BaseClass.doller;
		for (int i = 0; i < 14; i++) Do("hit fr house");
		var said = Do("wait 3");
		Assert.Equal(score.ToString(), Get("ScoreDisplay").GetComponent<TextMesh>().text);
		Assert.NotNull(Get("NewBest"));
		Assert.Single(Regex.Matches(said, "interstitial shown"));
		Assert.Equal(new[] { score, doller, 3 }, new[] { PlayerPrefs.GetInt("BestScore"), PlayerPrefs.GetInt("doller"), PlayerPrefs.GetInt("bomb") });
		Assert.False(Get("Directional light").light.enabled);
		var fruits = Host.Active().Count(o => o.tag.StartsWith("fr"));
		Do("wait 3");
		Assert.Equal(fruits, Host.Active().Count(o => o.tag.StartsWith("fr")));
		Do("tap pause", "wait 1");
		Assert.Null(Get("_in_game(Clone)"));
		Assert.Equal(1f, Time.timeScale);
		Do("tap retry_");
		Assert.Equal("_game_over_e", Clip("GameOverMenu(Clone)"));
		Do("wait 1.3");
		Assert.Equal(new[] { 4, 0, doller }, new[] { _BaseClass.Health, _BaseClass.Score, _BaseClass.doller });
		Assert.Null(Get("GameOverMenu(Clone)"));
	}

	[Fact]
	public void MenuAfterGameOverShowsTheVideoAdOnlyTheFirstTime () {
		ToLevel();
		Do("wait 16");
		for (int i = 0; i < 14; i++) Do("hit fr house");
		Do("wait 3");
		Assert.Null(Get("NewBest"));
		Assert.Contains("VideoAd: interstitial shown", Do("tap menu_", "wait 1.3"));
		Do("tap Play", "wait 16.2");
		for (int i = 0; i < 14; i++) Do("hit fr house");
		Do("wait 3");
		Assert.DoesNotContain("VideoAd", Do("tap menu_"));
	}

	[Fact]
	public void PauseStopsTimeResumeGoesOnAndExitSavesABetterScore () {
		ToLevel();
		Do("tap pause", "wait 1");
		Assert.Equal(0f, Time.timeScale);
		var fruits = Fruits();
		Do("wait 2");
		Assert.Equal(fruits, Fruits());
		Do("tap _Resume");
		Assert.Equal(1f, Time.timeScale);
		Do("wait 1", "hit fr sniper", "tap pause", "wait 0.1", "tap _Exit", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(_BaseClass.Score, PlayerPrefs.GetInt("BestScore"));
		Assert.True(_BaseClass.Score > 0);
	}

	[Fact]
	public void WeaponsCycleWithTheNoAmmoMessageWhereThereIsNone () {
		ToLevel();
		Do("tap Weapons");
		Assert.Equal(2, _BaseClass.cycle);
		Do("tap Weapons", "wait 0.1");
		Assert.Equal(3, _BaseClass.cycle);
		Assert.Equal(1, Count("nullMessage(Clone)"));
		Assert.Equal("gun", Texture("Weapon_Icon"));
		Do("tap Weapons", "wait 0.1");
		Assert.Equal(1, _BaseClass.cycle);
		Assert.Equal(2, Count("nullMessage(Clone)"));
	}

	[Fact]
	public void LauncherWidensTheSniperThrowsGrenadesSpendsRoundsAndGivesWayWhenEmpty () {
		ToLevel(0, 24, 2);
		Do("tap Weapons", "wait 0.1");
		Assert.Equal("bombs", Texture("Weapon_Icon"));
		Assert.Equal("24", Get("Item_QTY").GetComponent<TextMesh>().text);
		Do("tap Weapons", "wait 0.1");
		Assert.Equal("grenade_launcher", Texture("Weapon_Icon"));
		Assert.NotNull(Get("GrenadeLancer"));
		Assert.Null(Get("NormalGun"));
		Assert.Equal(5f, Get("sniper").GetComponent<BoxCollider>().size.x);
		Do("click 100 200");
		Assert.Equal(-6.25f, Get("grenade(Clone)").transform.position.x, 3);
		Do("wait 0.4");
		Assert.NotNull(Get("Explosion(Clone)"));
		Do("wait 1", "hit fr sniper", "wait 1", "hit fr sniper");
		Assert.Equal(0, _BaseClass.GL_Ammo);
		Assert.True(Get("MuzzleFlashGL").renderer.enabled);
		Do("wait 1", "hit fr sniper");
		Assert.NotNull(Get("NormalGun"));
		Assert.Null(Get("GrenadeLancer"));
		Assert.Equal(new[] { 0, 1 }, new[] { _BaseClass.GL_Ammo, _BaseClass.cycle });
		Assert.True(Get("MuzzleFlash").renderer.enabled);
		Assert.Equal(1f, Get("sniper").GetComponent<BoxCollider>().size.x);
	}

	[Fact]
	public void ThreeStarFruitsOfferTheShieldWhichTakesFourHits () {
		ToLevel();
		Throw("_StarFruit");
		Do("wait 3.5", "hit fr sniper", "hit fr sniper");
		Assert.Null(Get("shield"));
		Do("hit fr sniper");
		Assert.NotNull(Get("shield"));
		Do("tap shield");
		Assert.True(Inst.isShield);
		Assert.Null(Get("shield"));
		Do("wait 1");
		Assert.NotNull(Get("Shield"));
		Do("hit fr Shield", "hit fr Shield", "hit fr Shield");
		Assert.True(Inst.isShield);
		Do("hit fr Shield");
		Assert.False(Inst.isShield);
		Assert.Null(Get("Shield"));
	}

	[Fact]
	public void UntappedShieldPaysABonusAfterFiveSeconds () {
		ToLevel();
		Throw("_StarFruit");
		Do("wait 3.5", "hit fr sniper", "hit fr sniper", "hit fr sniper", "wait 4.8");
		Assert.Equal(0, _BaseClass.doller);
		Do("wait 0.3");
		Assert.InRange(_BaseClass.doller, 20, 99);
		Assert.Null(Get("shield"));
		Assert.NotNull(Get("Doller(Clone)"));
		Assert.False(Inst.isShield);
	}

	[Fact]
	public void HealthIconBuysHealthByThePriceSteps () {
		ToLevel(300);
		foreach (var step in new[] { new[] { 300, 2, 3, 50 }, new[] { 500, 1, 4, 100 }, new[] { 200, 2, 3, 50 }, new[] { 101, 3, 4, 1 }, new[] { 100, 2, 2, 100 }, new[] { 500, 4, 4, 500 } }) {
			_BaseClass.doller = step[0];
			_BaseClass.Health = step[1];
			Do("tap healthicon");
			Assert.Equal(new[] { step[2], step[3] }, new[] { _BaseClass.Health, _BaseClass.doller });
		}
		Do("wait 0.1");
		Assert.Equal(4, Count("getHealth(Clone)"));
	}

	[Fact]
	public void HelpModeBuysLostHealthBackFromTheDollars () {
		ToLevel(250);
		_BaseClass.isHelp = true;
		_BaseClass.Health = 2;
		Do("wait 0.1");
		Assert.Equal(new[] { 4, 50 }, new[] { _BaseClass.Health, _BaseClass.doller });
		_BaseClass.Health = 3;
		Do("wait 0.1");
		Assert.Equal(3, _BaseClass.Health);
	}

	[Fact]
	public void EffectsClearThemselvesOrFillTheScreen () {
		ToLevel();
		Do("wait 16");
		for (int i = 0; i < 4; i++) Do("hit fr house");
		Assert.Equal(Screen.width * 1.1f, Get("HitEffect(Clone)").guiTexture.pixelInset.width, 1);
		Do("hit fr sniper", "wait 0.4");
		Assert.Null(Get("debris(Clone)"));
		Assert.Contains(Host.Active(), o => o.name.StartsWith("debris_"));
		Do("wait 1");
		Assert.DoesNotContain(Host.Active(), o => o.name.StartsWith("debris_"));
		Assert.NotNull(Get("Splatter(Clone)"));
		Do("wait 2.6");
		Assert.Null(Get("Splatter(Clone)"));
	}

	[Fact]
	public void BonusPictureShowsTheLevelAndLeavesAfterTwentySeconds () {
		ToLevel();
		Throw("_StarFruit");
		SetHitCount(700);
		Do("wait 3.5", "hit fr sniper", "hit fr sniper", "hit fr sniper", "wait 5.2");
		Assert.Equal("bonus_2", Texture("Doller(Clone)"));
		Do("wait 19.5");
		Assert.Null(Clip("Doller(Clone)"));
		Do("wait 0.5");
		Assert.Equal("_bonus_e", Clip("Doller(Clone)"));
		Do("wait 0.5");
		Assert.Null(Get("Doller(Clone)"));
	}
}
