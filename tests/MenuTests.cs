/*
 * Drives the main_menu scene script, plus level_image, unlocks, loading and
 * level_complete_parking, through the test engine from GameTest. Each test builds components,
 * calls their button handlers or runs frames with key presses, then checks which panels are
 * active, what PlayerPrefs and static fields such as CarSelect, control and levelNo hold, and what
 * Log captured. Menu() is the shared setup most tests start from.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>The menu scene's main_menu with its AudioSource, the main menu showing, started.</summary>
	static main_menu Menu()
	{
		var menuObject = new GameObject("menu");
		// The AudioSource is attached before Build, so it is already on the object when main_menu
		// is created.
		menuObject.AddComponent<AudioSource>();
		var menu = Engine.Build<main_menu>(menuObject);
		menu.Main_menu.SetActive(true);
		// One frame runs before returning; the first test expects the banner message to be logged
		// somewhere within this setup.
		Frame();
		return menu;
	}

	[Fact]
	public void Menu_buttons_walk_the_panels()
	{
		// Declared outside the lambda so Log can capture the setup's output while the built menu
		// is still assigned for later use.
		main_menu menu = null;
		Assert.Contains("banner at top shown", Log(() => menu = Menu()));
		Assert.Contains("interstitial shown", Log(menu.play));
		Assert.True(menu.carselection.activeSelf && !menu.Main_menu.activeSelf);
		// Car3 both stores CarSelect 3 and moves on to the control panel, as the next two asserts
		// show.
		menu.Car3();
		Assert.Equal(3, main_menu.CarSelect);
		Assert.True(menu.controllselect.activeSelf && !menu.carselection.activeSelf);
		Assert.Contains("interstitial shown", Log(menu.btncontrol));
		Assert.Equal(2, main_menu.control);
		Assert.True(menu.gudr2.activeSelf && !menu.guds1.activeSelf && menu.selection.activeSelf);
		// The back handlers unwind the panels in reverse order: levels, control, car, then the
		// main menu.
		menu.backlevels();
		menu.staringcontrol();
		Assert.Equal(1, main_menu.control);
		Assert.True(menu.guds1.activeSelf && !menu.gudr2.activeSelf);
		menu.backlevels();
		menu.backcontrol();
		menu.backcar();
		Assert.True(menu.Main_menu.activeSelf && !menu.carselection.activeSelf && !menu.controllselect.activeSelf && !menu.selection.activeSelf);
		menu.settingbtn();
		Assert.True(menu.setting.activeSelf && !menu.Main_menu.activeSelf);
		menu.settingback();
		Assert.True(menu.Main_menu.activeSelf && !menu.setting.activeSelf);
		// Two next presses page from lv5 to lv15; each previous press steps back one page.
		menu.nextbtnlevl1_5();
		menu.nextbtnlevl6_10();
		Assert.True(menu.lv15.activeSelf && !menu.lv10.activeSelf && !menu.lv5.activeSelf);
		menu.previousbtnlevl11_15();
		Assert.True(menu.lv10.activeSelf && !menu.lv15.activeSelf);
		menu.previousbtnlevl6_10();
		Assert.True(menu.lv5.activeSelf && !menu.lv10.activeSelf);
	}

	[Fact]
	public void Car_shop_walks_the_cars_and_offers_only_bought_ones()
	{
		var menu = Menu();
		menu.nbntgreen();
		Assert.True(menu.playerred.activeSelf && menu.buy1.activeSelf && menu.red_player_cash.activeSelf && !menu.playergreen.activeSelf && !menu.select2.activeSelf);
		menu.nbtnred();
		Assert.True(menu.playeryellow.activeSelf && menu.buy2.activeSelf && menu.yellow_player_cash.activeSelf && !menu.playerred.activeSelf && !menu.select3.activeSelf);
		menu.nbtnyellow();
		Assert.True(menu.playerblue.activeSelf && menu.buy3.activeSelf && menu.blue_player_cash.activeSelf && !menu.playeryellow.activeSelf && !menu.select4.activeSelf);
		menu.pbtnblue();
		Assert.True(menu.playeryellow.activeSelf && !menu.playerblue.activeSelf && !menu.select3.activeSelf);
		menu.pbtnyellow();
		Assert.True(menu.playerred.activeSelf && !menu.playeryellow.activeSelf);
		menu.pbtnred();
		Assert.True(menu.playergreen.activeSelf && menu.select1.activeSelf && !menu.playerred.activeSelf);

		// These values match what buying writes (checked in the next test), so red, yellow and
		// blue count as owned and their select buttons show.
		PlayerPrefs.SetInt("val5", 5);
		PlayerPrefs.SetInt("val1", 1);
		PlayerPrefs.SetInt("val2", 2);
		menu.nbntgreen();
		Assert.True(menu.select2.activeSelf);
		// The buy button hides only after a frame, so ownership is applied during an update rather
		// than by the navigation handler.
		Frame();
		Assert.False(menu.buy1.activeSelf);
		menu.nbtnred();
		Assert.True(menu.select3.activeSelf && !menu.select2.activeSelf);
		menu.nbtnyellow();
		Assert.True(menu.select4.activeSelf && !menu.select3.activeSelf);
		menu.pbtnblue();
		Assert.True(menu.select3.activeSelf && !menu.select4.activeSelf);
		Frame();
		Assert.False(menu.buy2.activeSelf || menu.buy3.activeSelf);
	}

	[Fact]
	public void Buying_takes_the_price_from_the_cash_or_shows_not_enough_cash()
	{
		PlayerPrefs.SetInt("Totalscr", 40000);
		var menu = Menu();
		menu.nbntgreen();
		// With 40000 the red car is unaffordable: the cash and not-enough panels show, and neither
		// Totalscr nor val5 changes.
		menu.buyredcar();
		Assert.True(!menu.playerred.activeSelf && menu.cash.activeSelf && menu.enough.activeSelf);
		Assert.Equal((40000, 0), (PlayerPrefs.GetInt("Totalscr"), PlayerPrefs.GetInt("val5")));
		menu.vedioback();
		Assert.True(!menu.cash.activeSelf && menu.carselection.activeSelf && menu.playergreen.activeSelf && menu.select1.activeSelf && !menu.buy1.activeSelf);

		PlayerPrefs.SetInt("Totalscr", 350000);
		// Totalscore's text only shows the new cash after a frame.
		Frame();
		Assert.Equal("350000", menu.Totalscore.text);
		menu.buyredcar();
		menu.buyyellowcar();
		menu.buybluecar();
		// The three prices add up to exactly 350000, since buying all three from 350000 leaves 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Totalscr"));
		Assert.Equal((5, 1, 2), (PlayerPrefs.GetInt("val5"), PlayerPrefs.GetInt("val1"), PlayerPrefs.GetInt("val2")));
		Assert.True(menu.select2.activeSelf && menu.select3.activeSelf && menu.select4.activeSelf);
	}

	[Fact]
	public void A_fully_watched_video_adds_10000_cash()
	{
		PlayerPrefs.SetInt("Totalscr", 20000);
		// A finished video adds 10000: 20000 becomes 30000.
		Menu().WatchVideo();
		Assert.Equal(30000, PlayerPrefs.GetInt("Totalscr"));
	}

	[Fact]
	public void Sound_button_mutes_and_unmutes()
	{
		var menu = Menu();
		var icon = menu.sound_btn.AddComponent<Image>();
		// Sprite 1 marks muted and sprite 0 unmuted; sound toggles between them.
		menu.sound_img = new[] { new Sprite(), new Sprite() };
		menu.sound();
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(menu.sound_img[1], icon.sprite);
		menu.sound();
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(menu.sound_img[0], icon.sprite);
		// soundon sets the volume to 0 and soundof sets it to 1.
		menu.soundon();
		Assert.Equal(0, AudioListener.volume);
		menu.soundof();
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Escape_on_the_main_menu_opens_the_quit_prompt()
	{
		var menu = Menu();
		// The first Escape on the main menu logs an ad and swaps to the quit prompt; a second
		// Escape keeps the prompt open.
		Assert.Contains("AppLovin and Heyzap ad shown", Log(() => Engine.Frame(0.25f, KeyCode.Escape)));
		Assert.True(menu.quitshow.activeSelf && !menu.Main_menu.activeSelf);
		Engine.Frame(0.25f, KeyCode.Escape);
		Assert.True(menu.quitshow.activeSelf);
		menu.quitno();
		Assert.True(menu.Main_menu.activeSelf && !menu.quitshow.activeSelf);
		Engine.Frame(0.25f, KeyCode.Escape);
		Assert.True(menu.quitshow.activeSelf);
		Assert.Contains("Quit", Log(menu.quityes));
	}

	[Fact]
	public void Links_open_their_own_addresses()
	{
		var menu = Menu();
		var result = Engine.Build<level_complete_parking>();
		var log = Log(() => {
			menu.more();
			menu.GameOne();
			menu.Gametwo();
			menu.likeus();
			menu.rateus();
			result.likeus();
			result.rateus();
		});
		// Distinct makes repeated addresses count once, so seven handlers must open seven
		// different ones.
		Assert.Equal(7, log.Split('\n').Where(line => line.StartsWith("OpenURL https://")).Distinct().Count());
	}

	[Fact]
	public void Level_buttons_and_locks_follow_the_saved_levels()
	{
		var menu = Menu();
		menu.level_12();
		Assert.Equal(12, main_menu.levelNo);
		Assert.True(menu.loading.activeSelf && !menu.selection.activeSelf);
		// 0 locks every level above 1, and 16 is beyond the last level, so all are unlocked.
		foreach (int saved in new[] { 0, 3, 8, 12, 16 }) {
			Application.LoadLevel(0);
			PlayerPrefs.SetInt("levels", saved);
			var icons = Engine.Build<level_image>();
			var locks = new[] { icons.Lockimage2, icons.Lockimage3, icons.Lockimage4, icons.Lockimage5, icons.Lockimage6, icons.Lockimage7, icons.Lockimage8,
				icons.Lockimage9, icons.Lockimage10, icons.Lockimage11, icons.Lockimage12, icons.Lockimage13, icons.Lockimage14, icons.Lockimage15 };
			// Every lock starts shown, so the check below sees which ones level_image hides.
			foreach (var icon in locks)
				icon.SetActive(true);
			var buttons = Engine.Build<unlocks>();
			buttons.Levels = Enumerable.Range(1, 15).Select(level => new GameObject("level " + level)).ToArray();
			// Only level 1's button starts interactable.
			foreach (var button in buttons.Levels)
				button.AddComponent<Button>().interactable = button == buttons.Levels[0];
			Frame();
			for (int level = 2; level <= 15; level++) {
				// Locks start at level 2, hence index level - 2; with saved 3, levels 2 and 3 are
				// unlocked and the lock for 4 stays shown.
				Assert.Equal(level > saved && level > 1, locks[level - 2].activeSelf);
				Assert.Equal(level <= saved, buttons.Levels[level - 1].GetComponent<Button>().interactable);
			}
		}
	}

	[Fact]
	public void Loading_panel_loads_scene_1_a_second_after_it_starts()
	{
		var menu = Menu();
		menu.loading.AddComponent<loading>();
		menu.level_1();
		Frame();
		// After this setup and 0.75 s the scene is still 0; the next frame passes the one-second
		// delay and scene 1 loads.
		Engine.Run(0.75f);
		Assert.Equal(0, Application.loadedLevel);
		Frame();
		Assert.Equal(1, Application.loadedLevel);
	}
}
