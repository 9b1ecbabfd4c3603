/*
 * Drives the game's scenes through Engine and checks what each click leaves behind: the fields
 * shown, the loaded level, saved prefs, the listener volume and what the stubs printed. The base
 * constructor resets the stubs' static prefs, volume and ad support, and it sends console output
 * into a StringWriter that the tests search for prints such as OpenURL and Advertisement.Show.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The game's scripts, joined as the example joins them: each test starts from a fresh engine.
public abstract class SceneTest {
	protected readonly Engine engine = new Engine();
	/// <summary>
	/// The writer keeps every print of the test across loads, so a check that something was not
	/// printed must come before the step that prints it.
	/// </summary>
	protected readonly StringWriter asked = new StringWriter();

	protected SceneTest() {
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Advertisement.isSupported = true;
		Console.SetOut(asked);
	}

	/// <summary>
	/// Each click sees the scene the previous one loaded; for example, play then 5 reaches level 5
	/// by way of the level select, whose numbered buttons Engine handles itself.
	/// </summary>
	protected void Click( params string[] buttons ) { foreach (var button in buttons) engine.Click(button); }
}

public class MenuTests : SceneTest {
	[Fact]
	public void Settings_open_and_close_and_play_goes_to_the_level_select() {
		engine.Load(1);
		// Assert.Equal compares these lists in order, so the expected names follow the order Shown
		// returns.
		Assert.Equal(new[] { "play1", "controle" }, engine.Shown());

		Click("controlm");
		Assert.Equal(new[] { "controle1", "auıdooff", "audıoon", "back1", "audıo", "wheel1", "arrow1", "accel1" }, engine.Shown());

		Click("back");
		Assert.Equal(new[] { "play1", "controle" }, engine.Shown());

		Click("play");
		// Level 2 adds no scripts in Load, so the level select shows nothing and only the loaded
		// index is checked.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Each_control_scheme_leaves_only_its_own_key_set() {
		engine.Load(1);
		foreach (var scheme in new[] { "accel", "wheel", "arrow" }) {
			// The keys are checked after every click, so a scheme that left a key from the one
			// before it fails.
			Click(scheme);
			foreach (var key in new[] { "accel", "wheel", "arrow" })
				Assert.Equal(key == scheme ? 1 : 0, PlayerPrefs.GetInt(key));
		}
	}
}

public class SoundTests : SceneTest {
	[Fact]
	public void The_menu_choice_carries_into_the_next_level() {
		engine.Load(1);
		Click("sesazalt", "play");
		// The volume is forced back between clicks, so the final 0 can only come from the level
		// reading the menu's saved choice.
		AudioListener.volume = 1;
		Click("3");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(new[] { "sesver", "D", "gas" }, engine.Shown());

		Click("anamenu", "sesver", "play");
		AudioListener.volume = 0;
		Click("3");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { "sesazalt", "D", "gas" }, engine.Shown());
	}

	[Fact]
	public void In_a_level_each_button_saves_the_pair_and_swaps_the_buttons() {
		engine.Load(3);
		// GetMethod matches names case-sensitively, so SeSazalt here and sesazalt in the menu call
		// different handlers.
		Click("SeSazalt");
		Assert.Equal((0, 1, 0f), (PlayerPrefs.GetInt("Sesacik"), PlayerPrefs.GetInt("Seskapali"), AudioListener.volume));
		Assert.Equal(new[] { "sesver", "D", "gas" }, engine.Shown());

		Click("SeSver");
		Assert.Equal((1, 0, 1f), (PlayerPrefs.GetInt("Sesacik"), PlayerPrefs.GetInt("Seskapali"), AudioListener.volume));
		Assert.Equal(new[] { "sesazalt", "D", "gas" }, engine.Shown());
	}

	[Fact]
	public void With_no_saved_choice_a_level_keeps_its_volume_and_buttons() {
		AudioListener.volume = 0.5f;
		// After DeleteAll both sound keys read 0, so the level neither changes the 0.5 volume nor
		// hides either sound button.
		engine.Load(3);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(new[] { "sesver", "sesazalt", "D", "gas" }, engine.Shown());
	}
}

public class LevelTests : SceneTest {
	[Fact]
	public void Level_buttons_load_the_next_the_same_the_menu_and_the_level_select() {
		engine.Load(3);
		Assert.Equal(3, ((durumlar)engine.scripts[0]).levelstate);

		Click("NextLevel");
		Assert.Equal(4, Application.loadedLevel);
		Click("Restart");
		Assert.Equal(4, Application.loadedLevel);
		Click("anamenu");
		Assert.Equal(1, Application.loadedLevel);
		// Restart reloaded the current level, 4; here play and 5 reach level 5, and MenuLevel goes
		// back to 2.
		Click("play", "5", "MenuLevel");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Each_gear_button_shows_the_other_gear() {
		engine.Load(3);
		Click("D1");
		Assert.Equal(new[] { "sesver", "sesazalt", "R", "fren" }, engine.Shown());
		Click("R1");
		Assert.Equal(new[] { "sesver", "sesazalt", "D", "gas" }, engine.Shown());
	}

	[Fact]
	public void Store_links_open_their_two_addresses() {
		engine.Load(3);
		Click("market", "marketgit");
		// Only the start of each address is checked, not the app id.
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=", asked.ToString());
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=", asked.ToString());
	}
}

public class AdTests : SceneTest {
	[Fact]
	public void Awake_initialises_the_ad_service_only_where_supported() {
		engine.Load(1);
		Assert.Contains("Advertisement.Initialize: YOUR_GAME_ID", asked.ToString());
		Assert.DoesNotContain("Platform not supported", asked.ToString());

		// A second Load repeats Awake with support off; the writer still holds the first load's
		// output, so only Contains can tell the two runs apart.
		Advertisement.isSupported = false;
		engine.Load(1);
		Assert.Contains("Debug.Log: Platform not supported", asked.ToString());
	}

	[Fact]
	public void The_ad_shows_on_the_third_level_start_and_resets_the_counter() {
		// Load counts as one level start and the first Restart as a second, so deger reads 2 and
		// no ad is shown; the third start shows the ad and sets deger back to 0.
		engine.Load(3);
		Click("Restart");
		Assert.Equal(2, PlayerPrefs.GetInt("deger"));
		Assert.DoesNotContain("Advertisement.Show", asked.ToString());

		Click("Restart");
		Assert.Contains("Advertisement.Show", asked.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("deger"));
	}
}
