// Does the engine's part for the game's scripts: builds the menu scene and a level scene from the
// real classes of src/, runs them frame by frame on the stand-ins in stubs/ and presses buttons as
// a player would. Steps go to standard output; the scripts' own log goes to standard error.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Seconds played since the last reset, counted at the full 0.25 s of each frame even when the
	/// time scale shrinks or stops the scripts' deltaTime.
	/// </summary>
	static float played;

	static void Main()
	{
		Console.WriteLine("Menu scene (0)");
		var menuObject = new GameObject("menu");
		menuObject.AddComponent<AudioSource>();
		var menu = Engine.Build<main_menu>(menuObject);
		menu.Main_menu.SetActive(true);
		// Build gave loading a fresh hidden object, so this script is added but not woken; it gets
		// Awake and OnEnable only once something shows that panel.
		menu.loading.AddComponent<loading>();
		Engine.Build<level_image>();
		var levelButtons = Engine.Build<unlocks>();
		// Build fills only single GameObject and component fields and leaves this array null, so
		// the fifteen buttons are made here, all locked, before the first Frame runs Start.
		levelButtons.Levels = new GameObject[15];
		for (int i = 0; i < 15; i++) {
			levelButtons.Levels[i] = new GameObject("level " + (i + 1));
			levelButtons.Levels[i].AddComponent<Button>().interactable = false;
		}
		Frame();
		Console.WriteLine("  saved \"levels\": " + PlayerPrefs.GetInt("levels") + ", level 2 open: " + levelButtons.Levels[1].GetComponent<Button>().interactable);
		menu.play();
		Console.WriteLine("play -> car picker shown: " + menu.carselection.activeSelf);
		menu.Car1();
		Console.WriteLine("Car1 -> CarSelect " + main_menu.CarSelect + ", control picker shown: " + menu.controllselect.activeSelf);
		menu.staringcontrol();
		Console.WriteLine("staringcontrol -> control " + main_menu.control + ", level picker shown: " + menu.selection.activeSelf);
		menu.level_1();
		Console.WriteLine("level_1 -> levelNo " + main_menu.levelNo + ", loading panel shown: " + menu.loading.activeSelf);
		played = 0;
		// LoadLevel changes loadedLevel at once and ends every scene object, so this loop runs
		// until a script loads another scene, and played then holds the wait in seconds.
		while (Application.loadedLevel == 0)
			Frame();
		Console.WriteLine("  after " + played + " s: scene " + Application.loadedLevel + " loaded");

		Console.WriteLine("Level scene (" + Application.loadedLevel + ")");
		// The menu's objects are gone, but main_menu's static choices outlive the scene, so the
		// level scripts built below read the car, control and level picked above.
		var cars = Engine.Build<cars_active>();
		var camera = cars.cam1.AddComponent<RCCCarCamera>();
		var car = cars.cr1;
		car.AddComponent<RCCCarControllerV2>();
		Engine.Build<control_selection>(car);
		var coins = Engine.Build<coin_collection>(car);
		Engine.Build<bool_script123>(car);
		var level = Engine.Build<gameplay>(car);
		// levelunlock sits on the hidden complete panel, so it wakes only when that panel is
		// shown.
		Engine.Build<levelunlock>(level.level_complete);
		var timer = Engine.Build<Timer1>();
		var view = Engine.Build<CemraController>();
		// Replaces the fresh camera Build gave L_C_1 with the one on cam1, which the printout
		// below reads.
		view.L_C_1 = camera;
		view.cemraView.maxValue = 8;
		Frame();
		Frame();
		// Single throws unless exactly one of the four cars is active.
		Console.WriteLine("  active car: " + new[] { cars.cr1, cars.cr2, cars.cr3, cars.cr4 }.Single(c => c.activeSelf).name + ", camera's target: " + camera.playerCar.name + ", camera distance: " + camera.distance);
		Console.WriteLine("  steering wheel: " + car.GetComponent<RCCCarControllerV2>().steeringWheelControl + ", time left: " + timer.time.text);
		for (int i = 1; i <= 4; i++) {
			var coin = new GameObject("coin " + i);
			coin.tag = "Coin";
			// SendMessage calls OnTriggerEnter on every script of the car with the coin's
			// collider, as a physics trigger would.
			car.SendMessage("OnTriggerEnter", coin.AddComponent<Collider>());
			Frame();
			Console.WriteLine("coin " + i + " picked -> coins " + coins.coinvalue + ", target reached: " + coin_collection.cointrue);
		}
		var zone = new GameObject("parking zone");
		zone.tag = "complete";
		var bay = zone.AddComponent<Collider>();
		car.SendMessage("OnTriggerEnter", bay);
		car.SendMessage("OnTriggerStay", bay);
		Console.WriteLine("car parks in the \"complete\" zone -> parked: " + bool_script123.fst_comp);
		played = 0;
		while (!level.level_complete.activeSelf)
			Frame();
		Console.WriteLine("  after " + played + " s: complete panel shown, time left: " + timer.time.text + ", time scale: " + Time.timeScale);
		Console.WriteLine("  saved \"levels\": " + PlayerPrefs.GetInt("levels"));
	}

	static void Frame()
	{
		Engine.Frame(0.25f);
		played += 0.25f;
	}
}
