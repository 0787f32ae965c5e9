using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example afresh, as a new install would: the game's statics cleared and nothing saved.
public abstract class Play {
	readonly StringWriter output = new StringWriter();

	protected Play () {
		foreach (var f in typeof(_BaseClass).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Time.timeScale = 1f;
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Program.Start();
	}

	protected string Do (params string[] commands) {
		var from = output.ToString().Length;
		foreach (var c in commands) Program.Run(c);
		return output.ToString().Substring(from);
	}

	protected static GameObject Get (string name) {
		return GameObject.Find(name);
	}

	protected static int Count (string name) {
		return Host.Active().Count(o => o.name == name);
	}

	protected static string Texture (string name) {
		return Get(name).renderer.material.mainTexture.name;
	}

	protected static string Clip (string name) {
		return Get(name).animation.lastClip;
	}
}

public class MenuTests : Play {
	[Fact]
	public void SplashFillsTheScreenSwitchesMusicOnShowsTheAdAndOpensTheMenu () {
		var said = Do("wait 0.5");
		Assert.Equal(Screen.width, Get("bg").guiTexture.pixelInset.width);
		Assert.Equal(Screen.height, Get("bg").guiTexture.pixelInset.height);
		Assert.True(_BaseClass.isFX_bg);
		Assert.Contains("AppLovin: SDK initialised", said);
		Assert.Contains("AppLovin: interstitial shown", said);
		Assert.Equal("PreLoad", Application.loadedLevelName);
		Assert.Contains("scene Menu", Do("wait 0.6"));
		Assert.True(Get("Main Camera").audio.isPlaying);
	}

	[Fact]
	public void MusicButtonFlipsTheMusicAndItsPicture () {
		Do("wait 1.1", "tap music_on");
		Assert.False(_BaseClass.isFX_bg);
		Assert.False(Get("Main Camera").audio.isPlaying);
		Assert.Equal("music_off", Texture("music_on"));
		Do("tap music_on");
		Assert.True(_BaseClass.isFX_bg);
		Assert.True(Get("Main Camera").audio.isPlaying);
		Assert.Equal("music_on", Texture("music_on"));
	}

	[Fact]
	public void HelpButtonFlipsHelpModeAndItsPicture () {
		Do("wait 1.1", "wait 0.1");
		Assert.Equal("sound_off", Texture("sound_on"));
		Do("tap sound_on");
		Assert.True(_BaseClass.isHelp);
		Assert.Equal("sound_on", Texture("sound_on"));
		Do("tap sound_on");
		Assert.False(_BaseClass.isHelp);
	}

	[Fact]
	public void OptionsPlaysTheMenuExitThenTheSettingsAndBackLeavesThem () {
		Do("wait 1.1", "tap options");
		Assert.Equal("_menu_e", Clip("menu_panel"));
		Do("wait 0.8");
		Assert.Equal("_menu_e", Clip("menu_panel"));
		Do("wait 0.2");
		Assert.Equal("_settings", Clip("menu_panel"));
		Do("tap back_settings");
		Assert.Equal("_settings_e", Clip("menu_panel"));
	}

	[Fact]
	public void CreditsFillTheScreenOnceWithinTheirLock () {
		Do("wait 1.1", "tap info", "tap info", "wait 0.1");
		Assert.Equal(1, Count("Credits(Clone)"));
		Assert.Equal(Screen.width, Get("Credits(Clone)").guiTexture.pixelInset.width);
		Do("wait 1.2", "tap info");
		Assert.Equal(2, Count("Credits(Clone)"));
	}

	[Fact]
	public void StoreShowsTheLoaderAndOpensTheStoreAfterHalfASecond () {
		Do("wait 1.1", "tap store");
		Assert.NotNull(Get("Loader"));
		Assert.Equal("_menu_e", Clip("menu_panel"));
		Do("wait 0.4");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Store", Application.loadedLevelName);
	}

	[Fact]
	public void PlayShowsTheAnimatedLoaderPutsTheLightOutAndOpensTheLevel () {
		Do("wait 1.1");
		Assert.Null(Get("Loader"));
		Do("tap Play");
		Assert.False(Get("back_light").light.enabled);
		Assert.Equal("_menu_e", Clip("menu_panel"));
		var first = Texture("Loader");
		Do("wait 0.06");
		Assert.NotEqual(first, Texture("Loader"));
		Do("wait 0.06");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TapOnEmptySpaceChangesNothing () {
		Do("wait 1.1", "click 400 100", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(_BaseClass.isFX_bg);
		Assert.False(_BaseClass.isHelp);
		Assert.Null(Clip("menu_panel"));
		Assert.Equal(0, Count("Credits(Clone)"));
	}
}

public class StoreTests : Play {
	void ToStore (int doller, int bomb = 0, int ammo = 0) {
		PlayerPrefs.SetInt("doller", doller);
		PlayerPrefs.SetInt("bomb", bomb);
		PlayerPrefs.SetInt("GL_Ammo", ammo);
		Do("wait 1.1", "tap store", "wait 0.6", "wait 0.1");
	}

	[Fact]
	public void NextAndPrevBrowseTheThreeItemsWithinBounds () {
		ToStore(0, 7, 600);
		Assert.Equal("bombs", Texture("Item_For_Sell"));
		Assert.Equal("7", Get("Item_QTY").GetComponent<TextMesh>().text);
		Do("tap prev");
		Assert.Equal("bombs", Texture("Item_For_Sell"));
		Do("tap next");
		Assert.Equal("grenade_ammo", Texture("Item_For_Sell"));
		Assert.Equal("600", Get("Item_QTY").GetComponent<TextMesh>().text);
		Do("tap next", "tap next");
		Assert.Equal("big_grenade_ammo", Texture("Item_For_Sell"));
		Do("tap prev");
		Assert.Equal("grenade_ammo", Texture("Item_For_Sell"));
	}

	[Fact]
	public void BuyingSpendsSavedDollarsOrShowsTheMessage () {
		ToStore(9500);
		Do("tap buy");
		Assert.Equal(24, _BaseClass.bomb);
		Assert.Equal(7500, _BaseClass.doller);
		Assert.Equal(24, PlayerPrefs.GetInt("bomb"));
		Assert.Equal(7500, PlayerPrefs.GetInt("doller"));
		Assert.Contains("doller=7500", File.ReadAllText("PlayerPrefs.txt"));
		Do("tap next", "tap buy");
		Assert.Equal(600, PlayerPrefs.GetInt("GL_Ammo"));
		Assert.Equal(5500, PlayerPrefs.GetInt("doller"));
		Do("tap next", "tap buy");
		Assert.Equal(2100, PlayerPrefs.GetInt("GL_Ammo"));
		Assert.Equal(500, PlayerPrefs.GetInt("doller"));
		Do("tap buy", "wait 0.1");
		Assert.Equal(2100, PlayerPrefs.GetInt("GL_Ammo"));
		Assert.Equal(500, PlayerPrefs.GetInt("doller"));
		Assert.Equal(1, Count("nullMessage(Clone)"));
	}

	[Fact]
	public void EachPriceNeedsItsWholeSum () {
		ToStore(4999);
		Do("tap next", "tap next", "tap buy");
		Assert.Equal(0, _BaseClass.GL_Ammo);
		PlayerPrefs.SetInt("doller", 1999);
		Do("wait 0.1", "tap prev", "tap buy", "tap prev", "tap buy", "wait 0.1");
		Assert.Equal(0, _BaseClass.GL_Ammo);
		Assert.Equal(0, _BaseClass.bomb);
		Assert.Equal(1999, PlayerPrefs.GetInt("doller"));
		Assert.Equal(3, Count("nullMessage(Clone)"));
	}

	[Fact]
	public void BackSavesTheDollarsAndReturnsToTheMenu () {
		ToStore(700);
		Do("tap back_store");
		Assert.Equal("_store_e", Clip("store_panel"));
		Assert.Equal(700, PlayerPrefs.GetInt("doller"));
		Do("wait 1.1");
		Assert.Equal("Store", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
