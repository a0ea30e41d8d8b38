// Shared setup for the tests: a fresh stand-in engine, scenes from the example's builders, and
// the host's input.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static GameObject Lenzo { get { return GameObject.Find("Lenzo_GO"); } }

	public static void Scene(string name, Action build = null)
	{
		Host.Reset();
		Load(name, build);
	}

	// Registers the example's scenes and this one (when built here), loads it and plays its first
	// frames; PlayerPrefs stay as they are.
	public static void Load(string name, Action build = null)
	{
		Scenes.Register();
		if (build != null)
		{
			Host.AddScene(name, build);
		}
		Host.Load(name);
		Host.Run(0.1f);
	}

	public static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static void Press(GameObject button)
	{
		button.SendMessage("OnPress", true);
		button.SendMessage("OnPress", false);
	}

	public static void Hold(float seconds, params string[] keys)
	{
		Host.Hold(keys);
		Host.Run(seconds);
		Host.Hold();
	}
}
