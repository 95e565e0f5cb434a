// The start: a console stand-in for the Unity player. It loads the menu as the game's first scene,
// runs frames, and turns typed lines into what a player's taps and keys would do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			Console.WriteLine("> " + line);
			try { Command(line); }
			catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
		}
	}

	public static void Start()
	{
		Engine.SceneLoader = Scene.Build;
		SceneManager.LoadScene(Scene.Menu);
		Engine.Step();
		Engine.Run(1.5f);
	}

	// One typed line: tap Class.method [argument], key K seconds, wait seconds, scene NAME, screen, prefs.
	public static void Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap":
				string[] parts = rest.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
				Tap(parts[0], parts.Length > 1 ? parts[1] : null);
				Engine.Run(0.5f);
				break;
			case "key":
				string[] k = rest.Split(' ');
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), k[0], true);
				Input.SetKey(key, true);
				Engine.Run(k.Length > 1 ? float.Parse(k[1], CultureInfo.InvariantCulture) : 0.1f);
				Input.SetKey(key, false);
				Engine.Step();
				break;
			case "wait":
				Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "scene":
				SceneManager.LoadScene(rest);
				Engine.Step();
				Engine.Run(0.5f);
				break;
			case "screen":
				foreach (string shown in Screen()) Console.WriteLine(shown);
				break;
			case "prefs":
				foreach (KeyValuePair<string, string> p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	// Calls a public method on the scene's active object of that class, as a button's click does.
	public static object Tap(string target, string argument)
	{
		int dot = target.LastIndexOf('.');
		MonoBehaviour script = Find(target.Substring(0, dot));
		MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.First(m => m.Name == target.Substring(dot + 1) && m.GetParameters().Length == (argument == null ? 0 : 1));
		object[] values = argument == null ? new object[0] : new[] { Argument(argument, method.GetParameters()[0].ParameterType) };
		return method.Invoke(script, values);
	}

	static object Argument(string text, Type type)
	{
		if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
		if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
		if (type == typeof(string)) return text;
		if (type == typeof(bool)) return bool.Parse(text);
		// A scene object by its name, e.g. a gift of the win screen.
		if (type == typeof(GameObject) && !text.Contains(".")) return Named(text);
		int dot = text.LastIndexOf('.');
		object value = Scene.Field(Find(text.Substring(0, dot)).GetType(), text.Substring(dot + 1)).GetValue(Find(text.Substring(0, dot)));
		if (type == typeof(GameObject) && value is Component) return ((Component)value).gameObject;
		if (typeof(Component).IsAssignableFrom(type) && value is GameObject) return ((GameObject)value).GetComponent(type);
		return value;
	}

	// The scene's active object of the named class (an inactive one when none is active);
	// "Class:name" picks the one whose object has that name, as a player picks one button of a list;
	// "Class:parent/name" the one of that name under that parent.
	public static MonoBehaviour Find(string className)
	{
		string[] parts = className.Split(':');
		List<MonoBehaviour> all = Engine.SceneObjects().SelectMany(go => go.GetComponents<MonoBehaviour>())
			.Where(s => s.GetType().Name == parts[0] && (parts.Length == 1 || Named(s.gameObject, parts[1]))).ToList();
		MonoBehaviour found = all.FirstOrDefault(s => s.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
		if (found == null) throw new ArgumentException("no " + className + " in the scene");
		return found;
	}

	// The scene's active object of that name ("parent/name" for one under that parent).
	static GameObject Named(string name)
	{
		List<GameObject> all = Engine.SceneObjects().Where(go => Named(go, name)).ToList();
		GameObject found = all.FirstOrDefault(go => go.activeInHierarchy) ?? all.FirstOrDefault();
		if (found == null) throw new ArgumentException("no " + name + " in the scene");
		return found;
	}

	static bool Named(GameObject go, string name)
	{
		return go.name == name || go.transform.parent != null && go.transform.parent.name + "/" + go.name == name;
	}

	// The active Texts that show something, each with its name and text.
	public static List<string> Screen()
	{
		return Engine.SceneObjects().Where(go => go.activeInHierarchy)
			.SelectMany(go => go.GetComponents<Text>()).Where(t => !string.IsNullOrEmpty(t.text))
			.Select(t => t.name + ": " + t.text).ToList();
	}
}
