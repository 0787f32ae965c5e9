// The start: plays the engine's part for the game's scripts. It builds each scene in code, as the Unity scenes wire it,
// runs frames and passes the taps and contacts typed on standard input. Art and sounds are blank placeholders named after their role.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's loop for the example: each scene builder creates its objects and wires script
/// fields by hand, and each command line drives frames, presses and contacts through Host.
/// </summary>
public static class Program {
	/// <summary>
	/// Builds and loads the first scene, then handles one command per line of standard input until
	/// ReadLine returns null at its end.
	/// </summary>
	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start () {
		Scene("PreLoad", PreLoad);
		Scene("Menu", Menu);
		Scene("Store", Store);
		Scene("Level1", Level1);
		Host.Load("PreLoad");
	}

	/// <summary>
	/// The wrapper prints "scene &lt;name&gt;" each time it runs, before build creates any object
	/// of that scene.
	/// </summary>
	static void Scene (string name, Action build) {
		Host.Scene(name, () => {
			Console.WriteLine("scene " + name);
			build();
		});
	}

	/// <summary>
	/// Splits on spaces, dropping empty words; rest is the trimmed line after the first word, so
	/// names with spaces stay whole: "  tap  Main Camera " gives words tap, Main, Camera and rest
	/// "Main Camera".
	/// </summary>
	public static void Run (string line) {
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		var rest = line.Trim().Substring(words.Length > 0 ? words[0].Length : 0).Trim();
		// A blank line becomes the empty command and falls to default, as does wait, click or hit
		// with the wrong word count, such as "wait" alone.
		switch (words.Length == 0 ? "" : words[0]) {
			case "wait" when words.Length == 2:
				// Turns seconds into 0.02 s frames, rounded to nearest: "wait 1" runs 50 frames,
				// while "wait 0" or a negative time runs none. The invariant culture reads "0.5"
				// on any locale, and text that is not a number throws FormatException, which Main
				// does not catch.
				for (int i = 0; i < Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / 0.02f); i++) Frame();
				break;
			case "tap":
				var o = Find(rest);
				if (o == null) return;
				// A screen picture is pressed at the centre of its pixel rectangle; with a zero
				// inset that is its viewport point scaled to pixels, e.g. pause at (0.9 ×
				// Screen.width, 0.85 × Screen.height).
				if (o.guiTexture != null) {
					var r = o.guiTexture.GetScreenRect();
					Host.Press(r.x + r.width / 2, r.y + r.height / 2);
				} else {
					// Any other object is pressed where the main camera projects its position,
					// with viewport fractions scaled to screen pixels.
					var v = Camera.main.WorldToViewportPoint(o.transform.position);
					Host.Press(v.x * Screen.width, v.y * Screen.height);
				}
				// Each tap, click and hit is followed by exactly one 0.02 s frame; a missing
				// object returns earlier, with no frame.
				Frame();
				break;
			case "click" when words.Length == 3:
				Host.Press(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
				Frame();
				break;
			case "hit" when words.Length == 3:
				// Both names are single words here, so "hit fr base" works through tags, but an
				// object whose name holds a space cannot be hit.
				GameObject a = Find(words[1]), b = Find(words[2]);
				if (a == null || b == null) return;
				Host.Contact(a, b);
				Frame();
				break;
			case "state":
				// Prints the live static fields beside the four values saved in PlayerPrefs.
				Console.WriteLine("scene " + Application.loadedLevelName + ", Score " + _BaseClass.Score + ", doller " + _BaseClass.doller + ", Health " + _BaseClass.Health
					+ ", level " + _BaseClass.level + ", cycle " + _BaseClass.cycle + ", bomb " + _BaseClass.bomb + ", GL_Ammo " + _BaseClass.GL_Ammo
					+ ", isFX_bg " + _BaseClass.isFX_bg + ", isHelp " + _BaseClass.isHelp + ", isShield " + Inst.isShield + ", isOver " + Inst.isOver
					+ ", timeScale " + Time.timeScale + "; saved doller " + PlayerPrefs.GetInt("doller") + ", bomb " + PlayerPrefs.GetInt("bomb")
					+ ", GL_Ammo " + PlayerPrefs.GetInt("GL_Ammo") + ", BestScore " + PlayerPrefs.GetInt("BestScore"));
				break;
			case "look":
				foreach (var x in Host.Active()) Console.WriteLine(Look(x));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Frame () {
		// The step that wait's seconds are divided by; changing it without changing the 0.02f in
		// wait changes how long a wait really lasts.
		Host.Frame(0.02f);
	}

	static GameObject Find (string name) {
		// By name first, then by tag; the name test is exact, so clones, whose names gain
		// "(Clone)", are reached by tag, such as fr for fruit.
		var o = GameObject.Find(name) ?? GameObject.FindGameObjectWithTag(name);
		if (o == null) Console.WriteLine("no active object named " + name);
		return o;
	}

	/// <summary>
	/// Lists what an object visibly carries in a fixed order, e.g. "Loader: texture loader_0" when
	/// the scene is built; a disabled renderer shows as "hidden", and an object with none of these
	/// parts prints its bare name.
	/// </summary>
	static string Look (GameObject o) {
		var shows = new List<string>();
		if (o.renderer != null) shows.Add(o.renderer.enabled ? "texture " + Name(o.renderer.material.mainTexture) : "hidden");
		if (o.guiTexture != null) shows.Add("texture " + Name(o.guiTexture.texture));
		if (o.GetComponent<TextMesh>() != null) shows.Add("text " + o.GetComponent<TextMesh>().text);
		if (o.guiText != null) shows.Add("text " + o.guiText.text);
		if (o.animation != null && o.animation.lastClip != null) shows.Add("clip " + o.animation.lastClip);
		if (o.audio != null) shows.Add((o.audio.isPlaying ? "audio playing" : "audio stopped") + (o.audio.lastOneShot != null ? ", played " + o.audio.lastOneShot.name : ""));
		if (o.light != null) shows.Add(o.light.enabled ? "light on" : "light off");
		return o.name + (shows.Count > 0 ? ": " + string.Join(", ", shows) : "");
	}

	static string Name (UnityEngine.Object o) {
		return o == null ? "none" : o.name;
	}

	static Texture2D Tex (string name) {
		return new Texture2D { name = name };
	}

	static Texture2D[] Texs (params string[] names) {
		return names.Select(Tex).ToArray();
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	static GameObject Obj (string name, float x = 0f, float y = 0f, float z = 0f, string tag = "Untagged", GameObject parent = null) {
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	// An object showing a picture through its renderer.
	static GameObject Shown (string name, float x, float y, string texture, GameObject parent = null) {
		var o = Obj(name, x, y, 0f, "Untagged", parent);
		o.AddComponent<Renderer>().material.mainTexture = Tex(texture);
		return o;
	}

	// A button that the cameras' ray casts find by its tag.
	static GameObject Button (string name, float x, float y, GameObject parent = null) {
		// The tag is the name itself, so "tap Play" and a tag search for Play reach the same
		// object; the 2 × 1 box gives the ray something to hit.
		var o = Obj(name, x, y, 0f, name, parent);
		o.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 1f);
		return o;
	}

	// A screen-space picture at a viewport point.
	static GUITexture Gui (string name, float x, float y, float width = 0f, float height = 0f, GameObject parent = null) {
		var g = Obj(name, x, y, 0f, "Untagged", parent).AddComponent<GUITexture>();
		g.texture = Tex(name);
		// Zero width and height make GetScreenRect a single point at the viewport position times
		// the screen size; a tap presses exactly there, and Rect.Contains accepts it because its
		// bounds are inclusive.
		g.pixelInset = new Rect(0f, 0f, width, height);
		return g;
	}

	static GameObject Text (string name, float x, float y, GameObject parent = null) {
		var o = Obj(name, x, y, 0f, "Untagged", parent);
		o.AddComponent<TextMesh>();
		return o;
	}

	// A transient prefab that clears itself as the game's effects do.
	static GameObject Effect (string name, bool shown = true) {
		// With shown false the prefab gets no renderer; ScorePopup is built that way and receives
		// a GUIText instead.
		var o = shown ? Shown(name, 0f, 0f, name) : Obj(name);
		o.AddComponent<_Destroy_Particle>();
		return Host.Prefab(o);
	}

	static GameObject MainCamera () {
		var o = Obj("Main Camera", 0f, 0f, -10f, "MainCamera");
		o.AddComponent<Camera>();
		o.AddComponent<AudioSource>();
		return o;
	}

	static void PreLoad () {
		var bg = Gui("bg", 0f, 0f);
		bg.gameObject.AddComponent<_PreLoad>().bg = bg;
		Obj("Ads").AddComponent<LoadAdd>();
		MainCamera();
	}

	static void Menu () {
		var cam = MainCamera().AddComponent<_CamAction>();
		Obj("menu_panel").AddComponent<Animation>().gameObject.AddComponent<_animations>();
		Button("Play", 0f, 0f);
		Button("options", -4f, -3f);
		Button("store", 4f, -3f);
		Button("back_settings", -6f, 3f);
		Button("info", 6f, 3f);
		cam.MusicOn = Button("music_on", -6f, -4f);
		cam.SoundOff = Button("sound_on", 6f, -4f);
		// Button adds no renderer, so one is added before _EventChange gets its two textures, the
		// name and its _off form, e.g. music_on and music_off.
		foreach (var b in new[] { cam.MusicOn, cam.SoundOff }) {
			b.AddComponent<Renderer>();
			b.AddComponent<_EventChange>().img = Texs(b.name, b.name.Replace("_on", "_off"));
		}
		cam.back_light = Obj("back_light");
		cam.back_light.AddComponent<Light>();
		cam.Loader = Shown("Loader", 0f, 2f, "loader_0");
		cam.Loader.AddComponent<_Loading>().Loader = Enumerable.Range(0, 12).Select(i => Tex("loader_" + i)).ToArray();
		var credits = Gui("Credits", 0f, 0f);
		credits.gameObject.AddComponent<_CreaditsManage>().bg = credits;
		// Credits is built as an object first and then passed to Host.Prefab; the camera script
		// keeps the returned object.
		cam.Credits = Host.Prefab(credits.gameObject);
	}

	static void Store () {
		var camera = MainCamera();
		// _BaseClass loads the saved dollars, bombs and rounds, so the store shows what is owned from the start.
		camera.AddComponent<_BaseClass>();
		var cam = camera.AddComponent<_CamAction_store>();
		cam.img = Texs("bombs", "grenade_ammo", "big_grenade_ammo");
		cam.Item_For_Sell = Shown("Item_For_Sell", 0f, 0f, "bombs");
		cam.Item_QTY = Text("Item_QTY", 0f, -1.5f);
		cam.nullMessage = Effect("nullMessage");
		Obj("store_panel").AddComponent<Animation>().gameObject.AddComponent<_animations_store>();
		Button("back_store", -6f, 3f);
		Button("next", 4f, 0f);
		Button("prev", -4f, 0f);
		Button("buy", 0f, -3f);
	}

	static void Level1 () {
		var camera = MainCamera();
		camera.AddComponent<_BaseClass>();
		var play = camera.AddComponent<_CamAction_GamePlay>();
		play._getHealth = Effect("getHealth");
		play.VideoAd = Obj("VideoAd");
		play.VideoAd.AddComponent<AdManager>();
		foreach (var tag in new[] { "ADMOB", "CBM", "APLM" }) Obj(tag, 0f, 0f, 0f, tag).AddComponent<AdManager>();
		Button("healthicon", -7f, -4f);
		Obj("Directional light").AddComponent<Light>();
		// A 16-wide collider tagged base at y = -5.5, just above the thrower at y = -6, where
		// fruits appear.
		Obj("base", 0f, -5.5f, 5f, "base").AddComponent<BoxCollider>().size = new Vector3(16f, 1f, 1f);

		var hud = Obj("HUD").AddComponent<_HUD>();
		hud.Health_Display = Shown("Health_Display", -6f, 4f, "health_4");
		// Five pictures, from health_4 at index 0 down to health_0; the display starts on
		// health_4.
		hud.healthImage = Texs("health_4", "health_3", "health_2", "health_1", "health_0");
		hud.pause = Gui("pause", 0.9f, 0.85f);
		hud.img = Texs("pause", "paused");
		hud.CurrentScore = Text("CurrentScore", 0f, 4.5f);
		hud.CurrentFund = Text("CurrentFund", 3f, 4.5f);
		var inGame = Obj("_in_game");
		var ingame = inGame.AddComponent<_Ingame>();
		// Resume and Exit are children of _in_game, so cloning its prefab copies them and points
		// the script's fields at the copies.
		ingame._Resume = Gui("_Resume", 0.3f, 0.5f, 0f, 0f, inGame);
		ingame._Exit = Gui("_Exit", 0.6f, 0.5f, 0f, 0f, inGame);
		hud._in_game = Host.Prefab(inGame);
		hud.Weapons = Gui("Weapons", 0f, 0.8f);
		hud.wepImg = Texs("gun", "bombs", "grenade_launcher");
		hud.Weapon_Icon = Shown("Weapon_Icon", -7f, 2.5f, "gun");
		hud.Item_QTY = Text("Item_QTY", -5.5f, 2.5f);
		hud.NormalGun = Shown("NormalGun", 0f, -3f, "NormalGun");
		hud.GrenadeLancer = Shown("GrenadeLancer", 0f, -3f, "GrenadeLancer");
		hud.nullMessage = Effect("nullMessage");
		var grenade = Shown("grenade", 0f, 0f, "grenade");
		// The grenade shares the sniper tag and a trigger collider; _BombPlace on the launcher
		// gets it as a prefab, and _BombCoding gets its explosion effect.
		grenade.tag = "sniper";
		grenade.AddComponent<BoxCollider>().isTrigger = true;
		grenade.AddComponent<_BombCoding>().Explosion = Effect("Explosion");
		hud.GrenadeLancer.AddComponent<_BombPlace>().bomb = Host.Prefab(grenade);

		var sniper = Shown("sniper", 0f, 0f, "sniper");
		sniper.transform.position = new Vector3(0f, 0f, 5f);
		sniper.tag = "sniper";
		sniper.AddComponent<BoxCollider>().isTrigger = true;
		sniper.AddComponent<AudioSource>();
		var trigger = sniper.AddComponent<Trigger>();
		// 64 × 64 pixels from viewport (0.45, 0.85): a tap presses 32 pixels right of and above
		// that corner.
		trigger.shield = Gui("shield", 0.45f, 0.85f, 64f, 64f);
		var bonus = Shown("Doller", 0f, 0f, "bonus");
		bonus.AddComponent<Animation>();
		bonus.AddComponent<_Bonus_Anim>().img = Texs("bonus_1", "bonus_2", "bonus_3", "bonus_4", "bonus_5", "bonus_6");
		trigger.Doller = Host.Prefab(bonus);
		trigger._Particle = Effect("shield_particle");
		trigger.bonus = Obj("bonus", 0f, 2f).transform;
		trigger.shoot = Clip("shot");
		trigger.MuzzleFlash = Shown("MuzzleFlash", 0f, 0f, "MuzzleFlash");
		trigger.MuzzleFlashGL = Shown("MuzzleFlashGL", 0f, 0f, "MuzzleFlashGL");
		trigger.NormalGun = hud.NormalGun;
		trigger.GrenadeLancer = hud.GrenadeLancer;

		var inst = Obj("thrower", 0f, -6f, 5f).AddComponent<Inst>();
		// At y = 3, between the thrower at -6 and the house at 6.
		inst.Shield = Obj("Shield", 0f, 3f, 5f);
		inst.Shield.AddComponent<BoxCollider>().size = new Vector3(16f, 1f, 1f);
		inst.Shield.AddComponent<_ShieldCollide>();
		var score = Effect("ScorePopup", false);
		score.AddComponent<GUIText>();
		var doller = Effect("doller");
		var splatter = Shown("Splatter", 0f, 0f, "splatter");
		splatter.AddComponent<_DestroySplatter>();
		var splatterBack = Shown("Splatter_back", 0f, 0f, "splatter_back");
		splatterBack.AddComponent<_DestroySplatter>();
		var debris = Obj("debris").AddComponent<_Dabris_Instantiate>();
		// Fills Dabri_1 to Dabri_9 with the effects debris_1 to debris_9.
		Numbered(debris, "Dabri_", 9, i => Effect("debris_" + i));
		foreach (var o in new[] { splatter, splatterBack, debris.gameObject }) Host.Prefab(o);
		var parts = new Dictionary<string, GameObject> { { "ScorePopup", score }, { "doller", doller }, { "Splatter", splatter }, { "Splatter_back", splatterBack }, { "_Particle", debris.gameObject } };
		// Three fruit prefabs sharing these parts; Inst picks among them with equal chance.
		inst.fruits = new[] { Fruit<_DestroyObject>("_Fruit", parts), Fruit<_DestroyObject_star>("_StarFruit", parts), Fruit<_Destroy_PomeGranate>("_PomeGranate", parts) };

		var house = Obj("house", 0f, 6f, 5f);
		house.AddComponent<BoxCollider>().size = new Vector3(16f, 1f, 1f);
		house.AddComponent<AudioSource>();
		var hinges = house.AddComponent<_HingsSound>();
		var objective = house.AddComponent<_GameObjective>();
		var hit = Gui("HitEffect", 0f, 0f);
		hit.gameObject.AddComponent<_Hit_effect>();
		hit.gameObject.AddComponent<_Destroy_Particle>();
		objective.HitEffect = Host.Prefab(hit.gameObject);
		objective.LostHealth = Clip("lost_health");
		objective.GetHealth = Effect("getHealth");
		Numbered(hinges, "sound", 12, i => Clip("creak_" + i));

		var over = Obj("GameOver").AddComponent<_GameOver>();
		Numbered(over, "object", 6, i => Effect("game_over_" + i));
		var overMenu = Obj("GameOverMenu");
		overMenu.AddComponent<Animation>();
		var menu = overMenu.AddComponent<_GameOverMenu>();
		menu.NewBest = Shown("NewBest", 0f, 1f, "NEW BEST", overMenu);
		menu.ScoreDisplay = Text("ScoreDisplay", 0f, 0f, overMenu);
		Button("menu_", 2f, -2f, overMenu);
		Button("retry_", -2f, -2f, overMenu);
		// The menu is not a child of GameOver, so cloning GameOver leaves this field on the menu
		// prefab rather than a copy; the objective in turn holds the GameOver prefab.
		over.GameOver = Host.Prefab(overMenu);
		objective.GameOver = Host.Prefab(over.gameObject);
	}

	// Sets a script's numbered fields (sound1, sound2, ...) from 1 to count.
	static void Numbered (Component script, string field, int count, Func<int, UnityEngine.Object> make) {
		// Needs a public instance field for each number, because GetField returns null for a
		// missing one and SetValue then throws; ("sound", 12) sets sound1 to sound12 from make(1)
		// to make(12).
		for (int i = 1; i <= count; i++) script.GetType().GetField(field + i).SetValue(script, make(i));
	}

	// A thrown fruit, hidden until it first touches the base; its script's popups, splatters and debris wired by their field names.
	static GameObject Fruit<T> (string name, Dictionary<string, GameObject> parts) where T : Component, new() {
		var o = Shown(name, 0f, 0f, name);
		o.tag = "fr";
		o.renderer.enabled = false;
		o.AddComponent<Rigidbody>();
		o.AddComponent<BoxCollider>();
		var script = o.AddComponent<T>();
		// Only parts whose key names a field of T are set and the rest are skipped, so one table
		// serves all three fruit scripts.
		foreach (var part in parts.Where(p => typeof(T).GetField(p.Key) != null)) typeof(T).GetField(part.Key).SetValue(script, part.Value);
		return Host.Prefab(o);
	}
}
