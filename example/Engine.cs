// Plays the Unity engine's part for the game's scenes, and no more: builds a scene's objects and
// scripts, calls Awake, Start and Update, and calls a button's handler by its name, as a click does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Engine {
	// The build list: 1 the main menu, 2 the level select, 3 and up the levels.
	static readonly string[] sceneNames = { null, "mainmenu", "levelmenu" };
	static readonly string[] prefKeys = { "Sesacik", "Seskapali", "accel", "wheel", "arrow", "deger" };
	const BindingFlags Buttons = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

	public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	static string SceneName( int index ) { return index < sceneNames.Length ? sceneNames[index] : "level" + index; }

	public void Load( int index ) {
		Application.loadedLevel = index;
		scripts.Clear();
		if (index == 1) scripts.AddRange(new MonoBehaviour[] { new menucontrol(), new Reklam() });
		if (index >= 3) scripts.AddRange(new MonoBehaviour[] { new durumlar(), new Reklam() });
		// The scene's objects, each named after the script's field that holds it.
		foreach (var script in scripts)
			foreach (var field in script.GetType().GetFields()) {
				if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
				if (field.FieldType == typeof(Image)) field.SetValue(script, new Image());
			}
		Call("Awake");
		Call("Start");
		Call("Update");
	}

	void Call( string method ) {
		foreach (var script in scripts)
			script.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)?.Invoke(script, null);
	}

	public void Click( string button ) {
		var handler = scripts.Select(script => (script, method: script.GetType().GetMethod(button, Buttons)))
			.FirstOrDefault(found => found.method != null);
		if (handler.method != null) handler.method.Invoke(handler.script, null);
		// The level select's buttons, one a build index.
		else if (Application.loadedLevel == 2 && int.TryParse(button, out var level)) Application.LoadLevel(level);
		else {
			Console.WriteLine("no button " + button + " in " + SceneName(Application.loadedLevel));
			return;
		}
		Call("Update");
		var asked = Application.requestedLevel;
		if (asked == null) return;
		Application.requestedLevel = null;
		var index = asked is int i ? i : Array.IndexOf(sceneNames, asked);
		if (index < 1) Console.WriteLine("level " + asked + " is not in the build list");
		else Load(index);
	}

	/// <summary>The active GameObjects and enabled Images of the scene.</summary>
	public List<string> Shown() {
		var shown = new List<string>();
		foreach (var script in scripts)
			foreach (var field in script.GetType().GetFields()) {
				var value = field.GetValue(script);
				if (value is GameObject gameObject && gameObject.activeSelf || value is Image image && image.enabled) shown.Add(field.Name);
			}
		return shown;
	}

	public string Report() {
		return "scene: " + SceneName(Application.loadedLevel)
			+ "\n  shown: " + string.Join(", ", Shown())
			+ "\n  volume: " + AudioListener.volume
			+ "\n  prefs: " + string.Join(", ", prefKeys.Select(key => key + "=" + PlayerPrefs.GetInt(key)));
	}
}
