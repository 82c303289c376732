/*
 * Runs the level scene's scripts one at a time on Engine and checks what they show, save and set.
 * Each test builds only the scripts it needs with Engine.Build, so their scene references are
 * fresh hidden objects. It then sends the messages physics or a player would (triggers,
 * collisions, button methods) and plays fixed 0.25 s frames. Engine.Run(n) plays n × 4 frames, and
 * a frame at time scale 0 passes no time. xUnit makes a new instance for each test, so GameTest's
 * constructor resets the scene, saves and statics before each one.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void Only_the_chosen_car_drives_with_the_chosen_controls()
	{
		// Car 3 and control 2 are chosen and all four cars start shown, so the script itself has
		// to hide the three others.
		main_menu.CarSelect = 3;
		main_menu.control = 2;
		var cars = Engine.Build<cars_active>();
		foreach (var car in new[] { cars.cr1, cars.cr2, cars.cr3, cars.cr4 })
			car.SetActive(true);
		var camera = cars.cam1.AddComponent<RCCCarCamera>();
		var controller = cars.cr3.AddComponent<RCCCarControllerV2>();
		controller.steeringWheelControl = true;
		Engine.Build<control_selection>(cars.cr3);
		Frame();
		Assert.True(cars.cr3.activeSelf && !cars.cr1.activeSelf && !cars.cr2.activeSelf && !cars.cr4.activeSelf);
		Assert.Same(cars.cr3.transform, camera.playerCar);
		Assert.False(controller.steeringWheelControl);
		// Start ran in the first frame and runs only once, so the switch back to the steering
		// wheel on the next frame shows the control is read again in Update.
		main_menu.control = 1;
		Frame();
		Assert.True(controller.steeringWheelControl);
	}

	[Fact]
	public void Timer_counts_the_level_time_down_to_game_over()
	{
		main_menu.levelNo = 3;
		var timer = Engine.Build<Timer1>();
		Frame();
		Assert.Equal("65", timer.time.text);
		// The first frame plus the 258 of Run(64.5f) make 64.75 s, just short of level 3's 65; the
		// next frame reaches it.
		Engine.Run(64.5f);
		Assert.False(timer.game_over.activeSelf);
		Frame();
		Assert.True(timer.game_over.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// At time scale 0 these four frames have a deltaTime of 0, so the text must read "00" with
		// no time passing.
		Engine.Run(1);
		Assert.Equal("00", timer.time.text);
	}

	[Fact]
	public void Camera_slider_sets_the_level_camera_and_the_button_switches_cameras()
	{
		main_menu.levelNo = 2;
		var view = Engine.Build<CemraController>();
		// Setting maxValue leaves the slider's value at 0, so the level-2 camera's 12 matches the
		// maximum, not the value.
		view.cemraView.maxValue = 12;
		Frame();
		Assert.Equal(12, view.L_C_2.distance);
		view.cemraView.value = 5;
		Frame();
		Assert.Equal((0f, 5f), (view.L_C_1.distance, view.L_C_2.distance));

		var cameras = Engine.Build<CamControl>();
		cameras.cameras = new[] { new GameObject("camera 1"), new GameObject("camera 2"), new GameObject("camera 3") };
		// Camera 1 starts as the only active one, so each press steps one along and the third
		// wraps back to the first through CamControl's modulo.
		cameras.cameras[1].SetActive(false);
		cameras.cameras[2].SetActive(false);
		var button = Engine.Build<newCamControl>();
		Frame();
		Engine.Run(1);
		button.SwitchCameras();
		Assert.Equal(new[] { false, true, false }, cameras.cameras.Select(c => c.activeSelf));
		button.SwitchCameras();
		button.SwitchCameras();
		Assert.Equal(new[] { true, false, false }, cameras.cameras.Select(c => c.activeSelf));
	}

	[Fact]
	public void Brake_button_toggles_gear_and_its_sprite()
	{
		var brake = Engine.Build<ButtonController>();
		brake.arrImage = new[] { new Sprite(), new Sprite() };
		// Parenting appends to the child list, so the label is child 0 and the icon child 1.
		new GameObject("label").transform.parent = brake.transform;
		var icon = new GameObject("icon");
		icon.transform.parent = brake.transform;
		var image = icon.AddComponent<Image>();
		ButtonController.gear = true;
		Frame();
		brake.breakbtn();
		Assert.True(ButtonController.gear);
		Assert.Same(brake.arrImage[1], image.sprite);
		brake.breakbtn();
		Assert.False(ButtonController.gear);
		Assert.Same(brake.arrImage[0], image.sprite);
	}

	[Fact]
	public void Coins_add_5_each_and_raise_the_high_score()
	{
		// A saved high score of 5 equals the first coin, so the high score reads 5 after one coin
		// and rises to 10 only with the second.
		PlayerPrefs.SetInt("HighScore", 5);
		var car = new GameObject("car");
		var coins = Engine.Build<coin_collection>(car);
		var cash = Engine.Build<total_cash_script>(car);
		Frame();
		var coin = Tagged("Coin");
		car.SendMessage("OnTriggerEnter", coin);
		Frame();
		Assert.True(coins.coinsound.isPlaying);
		Assert.False(coin.gameObject.activeInHierarchy);
		Assert.Equal(("5", "5"), (coins.coinscore.text, coins.highs.text));
		car.SendMessage("OnTriggerEnter", Tagged("Coin"));
		Frame();
		Frame();
		Assert.Equal(("10", "10"), (coins.coinscore.text, coins.highs.text));
		Assert.Equal(10, PlayerPrefs.GetInt("HighScore"));
		car.SendMessage("OnTriggerEnter", Tagged("complete"));
		Frame();
		Frame();
		Assert.Equal(("1000", "1000"), (cash.coinscore.text, cash.highs.text));
		Assert.Equal(1000, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void Each_coin_script_reaches_its_target_with_the_last_coin()
	{
		Reaches<coin_collection>(20, () => coin_collection.cointrue);
		Reaches<coins_collection3_4>(30, () => coins_collection3_4.cointrue);
		Reaches<coins_collection6_7>(40, () => coins_collection6_7.cointrue);
		Reaches<coins_collection8_11>(60, () => coins_collection8_11.cointrue);
		Reaches<coins_collection12_15>(90, () => coins_collection12_15.cointrue);
	}

	static void Reaches<T>(int target, Func<bool> reached) where T : MonoBehaviour
	{
		var car = new GameObject("car");
		Engine.Build<T>(car);
		Frame();
		// Each coin is worth 5, so target 20 takes four coins: the flag is false before each and
		// true only after the fourth.
		for (int coins = 0; coins < target; coins += 5) {
			Assert.False(reached());
			car.SendMessage("OnTriggerEnter", Tagged("Coin"));
			Frame();
		}
		Assert.True(reached());
	}

	[Fact]
	public void Parking_with_the_coins_completes_the_level_and_pays_the_reward()
	{
		Parks<Level_complete3_4, coins_collection3_4>(30, 10000);
		Parks<level_complete6_7, coins_collection6_7>(40, 50000);
		Parks<Level_complete8_11, coins_collection8_11>(60, 50000);
		Parks<Level_complete12_15, coins_collection12_15>(90, 50000);

		var level = Engine.Build<gameplay>();
		level.gameObject.SendMessage("OnTriggerEnter", Tagged("complete"));
		// Run(2.75f) plays eleven frames, 2.75 s, with the panel hidden; the twelfth makes 3 s and
		// shows it.
		Engine.Run(2.75f);
		Assert.False(level.level_complete.activeSelf);
		Frame();
		Assert.True(level.level_complete.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Time.timeScale = 1;
		level.gameObject.SendMessage("OnTriggerEnter", Tagged("fail"));
		Assert.True(level.level_faill.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// A car with the level's scripts gets the target's coins, drives through the bay, which
	/// settles nothing, then parks and leaves again.
	/// </summary>
	static void Parks<TLevel, TCoins>(int target, int reward) where TLevel : MonoBehaviour where TCoins : MonoBehaviour
	{
		var car = new GameObject("car");
		// dynamic lets one helper reach the same field names on each level's coin and level
		// scripts.
		dynamic coins = Engine.Build<TCoins>(car);
		dynamic level = Engine.Build<TLevel>(car);
		Engine.Build<bool_script123>(car);
		level.fst_park.SetActive(true);
		Frame();
		// The coin hint is shown after the first frame and hidden 16 frames, 4 s, later.
		Assert.True(level.getcoins.activeSelf);
		coins.coinvalue = target;
		Engine.Run(4);
		Assert.False(level.getcoins.activeSelf);
		var bay = Tagged("complete");
		car.SendMessage("OnTriggerStay", bay);
		car.SendMessage("OnTriggerEnter", bay);
		car.SendMessage("OnTriggerExit", bay);
		Engine.Run(3);
		Assert.False(level.level_complete.activeSelf);
		car.SendMessage("OnTriggerStay", bay);
		car.SendMessage("OnTriggerEnter", bay);
		// Staying and entering once more settles the parking: the second bay panel replaces the
		// first.
		Assert.True(level.scend_park.activeSelf && !level.fst_park.activeSelf);
		Engine.Run(1.75f);
		Assert.False(level.level_complete.activeSelf);
		// Seven frames, 1.75 s, leave the panel hidden; the eighth, 2 s after parking, shows it
		// and stops time, and the reward is added, e.g. 30 + 10000 = 10030 for Level_complete3_4.
		Frame();
		Assert.True(level.level_complete.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(target + reward, coins.coinvalue);
		// Leaving the bay restores the first bay panel and clears the shared parked flag for the
		// next call.
		car.SendMessage("OnTriggerExit", bay);
		Assert.True(level.fst_park.activeSelf && !level.scend_park.activeSelf && !bool_script123.fst_comp);
		// Otherwise the next call's frames would pass no time.
		Time.timeScale = 1;
	}

	[Fact]
	public void Parking_waits_for_the_flag_fails_short_of_the_coins_and_holds_through_a_pause()
	{
		var car = new GameObject("car");
		var coins = Engine.Build<coins_collection8_11>(car);
		var level = Engine.Build<Level_complete8_11>(car);
		Engine.Build<bool_script123>(car);
		Frame();
		var bay = Tagged("complete");
		car.SendMessage("OnTriggerEnter", bay);
		// An enter with no OnTriggerStay before it leaves every panel hidden for three seconds.
		Engine.Run(3);
		Assert.False(level.scend_park.activeSelf || level.level_complete.activeSelf || level.level_fail.activeSelf);

		// 55 is 5 short of this script's 60-coin target, so parking fails: three frames show
		// nothing, the fourth, 1 s in, shows the fail panel and the coins stay at 55.
		coins.coinvalue = 55;
		car.SendMessage("OnTriggerStay", bay);
		car.SendMessage("OnTriggerEnter", bay);
		Engine.Run(0.75f);
		Assert.False(level.level_fail.activeSelf);
		Frame();
		Assert.True(level.level_fail.activeSelf);
		Assert.Equal((0f, 55), (Time.timeScale, coins.coinvalue));

		level.level_fail.SetActive(false);
		Time.timeScale = 1;
		coins.coinvalue = 60;
		Frame();
		// No OnTriggerExit came since the last stay, so a lone enter completes now; pause sets
		// time scale 0, so five seconds of frames pass none, and after resume eight frames, 2 s,
		// show the panel.
		car.SendMessage("OnTriggerEnter", bay);
		level.pause();
		Engine.Run(5);
		Assert.False(level.level_complete.activeSelf);
		level.resume();
		Engine.Run(2);
		Assert.True(level.level_complete.activeSelf);
	}

	[Fact]
	public void Failing_shows_the_fail_panel_and_stops_time()
	{
		var cube = Engine.Build<Fail_position>();
		Frame();
		cube.gameObject.SendMessage("OnTriggerEnter", Tagged("failcube"));
		Assert.True(cube.level_fail.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Time.timeScale = 1;
		var car = Engine.Build<level_faill12>();
		Frame();
		// Life 30 must last two stop hits and reach exactly 0 on the third, which shows the fail
		// panel and stops time.
		car.life.value = 30;
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("stop").gameObject));
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("stop").gameObject));
		Assert.False(car.level_fail.activeSelf);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("stop").gameObject));
		Assert.True(car.level_fail.activeSelf);
		Assert.Equal((0f, 0f), (car.life.value, Time.timeScale));

		car.level_fail.SetActive(false);
		car.gameObject.SendMessage("OnTriggerEnter", Tagged("fail"));
		Assert.True(car.level_fail.activeSelf);
	}

	[Fact]
	public void Level_buttons_pause_resume_and_change_scenes()
	{
		Buttons<Level_complete3_4>();
		Buttons<level_complete6_7>();
		Buttons<Level_complete8_11>();
		Buttons<Level_complete12_15>();
		Buttons<gameplay>();

		var result = Engine.Build<level_complete_parking>();
		Assert.Contains("Heyzap and Unity ad shown", Log(result.pause));
		Assert.Equal((true, 0f), (result.level_pause.activeSelf, Time.timeScale));
		result.resume();
		Assert.Equal((false, 1f), (result.level_pause.activeSelf, Time.timeScale));
		main_menu.levelNo = 4;
		Time.timeScale = 0;
		result.next();
		Assert.Equal((5, 1, 1f, true), (main_menu.levelNo, Application.loadedLevel, Time.timeScale, result.loading.activeSelf));
		Time.timeScale = 0;
		Assert.Contains("interstitial shown", Log(result.menu));
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
		Time.timeScale = 0;
		result.restart();
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
	}

	static void Buttons<T>() where T : MonoBehaviour
	{
		dynamic level = Engine.Build<T>();
		Frame();
		level.pause();
		Assert.Equal((true, 0f), (level.level_pause.activeSelf, Time.timeScale));
		level.resume();
		Assert.Equal((false, 1f), (level.level_pause.activeSelf, Time.timeScale));
		main_menu.levelNo = 12;
		Time.timeScale = 0;
		level.next();
		Assert.Equal((13, 2, 1f), (main_menu.levelNo, Application.loadedLevel, Time.timeScale));
		Time.timeScale = 0;
		// LoadLevel ended the scene's objects, yet the script object stays callable, so menu and
		// restart still run on the same reference; time is stopped before each to show the button
		// restarts it.
		level.menu();
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
		Time.timeScale = 0;
		level.restart();
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void Showing_the_result_saves_the_next_level_and_never_lowers_it()
	{
		SavesTheNextLevel<levelunlock>();
		SavesTheNextLevel<locks>();
	}

	static void SavesTheNextLevel<T>() where T : MonoBehaviour
	{
		PlayerPrefs.SetInt("levels", 3);
		main_menu.levelNo = 4;
		var panel = new GameObject("panel");
		// Built on a hidden panel, the script is not woken until the panel is shown, which sends
		// Awake and OnEnable.
		panel.SetActive(false);
		Engine.Build<T>(panel);
		panel.SetActive(true);
		Assert.Equal(5, PlayerPrefs.GetInt("levels"));
		panel.SetActive(false);
		main_menu.levelNo = 2;
		panel.SetActive(true);
		// Level 2 would give 3, below the saved 5, so 5 stays.
		Assert.Equal(5, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void Panels_pause_audio_and_ask_for_ads_while_shown()
	{
		var panel = new GameObject("panel");
		panel.SetActive(false);
		Engine.Build<audio_on_off>(panel);
		// Showing and hiding the panel send OnEnable and OnDisable, so each switch's log holds the
		// matching ads.
		var shown = Log(() => panel.SetActive(true));
		Assert.True(AudioListener.pause);
		Assert.Contains("banner at top shown", shown);
		Assert.Contains("large native ad at bottom left shown", shown);
		var hidden = Log(() => panel.SetActive(false));
		Assert.False(AudioListener.pause);
		Assert.Contains("banner hidden", hidden);
		Assert.Contains("large native ad at bottom left hidden", hidden);

		var reward = Engine.Build<rewAudioOff>();
		// rewAudioOff sits on an active object, so Build's wake already pauses the audio, and
		// hiding the object undoes it.
		Assert.True(AudioListener.pause);
		reward.gameObject.SetActive(false);
		Assert.False(AudioListener.pause);

		var demo = Engine.Build<demoTest>();
		Assert.Contains("AdsManager: native ad shown", Log(demo.NativeLarge));
		Assert.Contains("small native ad at top left shown", Log(demo.NativeSmall));
	}

	[Fact]
	public void Scenery_spins_and_the_environment_is_on()
	{
		var car = Engine.Build<car_rotate>();
		var coin = Engine.Build<coins_rotation>();
		var sphere = Engine.Build<sphare_rotate>();
		var environment = Engine.Build<enviourment_check>();
		Frame();
		Frame();
		Assert.Equal((2f, 10f, 6f), (car.transform.eulerAngles.y, coin.transform.eulerAngles.y, sphere.transform.eulerAngles.y));
		Assert.True(environment.enviourment.activeSelf);
	}
}
