using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game: no scene objects, nothing saved, time running and the scripts'
/// statics as at launch.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Application.LoadLevel(0);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		AudioListener.volume = 1;
		main_menu.levelNo = 1;
		main_menu.CarSelect = 1;
		main_menu.control = 1;
		bool_script123.fst_comp = false;
	}

	protected static void Frame()
	{
		Engine.Frame(0.25f);
	}

	/// <summary>A collider on a fresh object with the tag, to send as a trigger.</summary>
	protected static Collider Tagged(string tag)
	{
		var other = new GameObject(tag);
		other.tag = tag;
		return other.AddComponent<Collider>();
	}

	/// <summary>What the scripts and the stand-ins log while the action runs.</summary>
	protected static string Log(Action action)
	{
		var before = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		try {
			action();
		} finally {
			Console.SetError(before);
		}
		return log.ToString();
	}
}
