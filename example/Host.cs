using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The example host: builds the scene, then reads a player's commands, one a line, stepping frames
/// of 1/30 s. End of input or Application.Quit ends it.
/// </summary>
public static class Host
{
	public const float Frame = 1f / 30;

	public static void Main()
	{
		Scene.Build();
		string line;
		while (!EngineLoop.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Execute(line);
			}
			catch (Exception e)
			{
				// As Unity does, an exception is logged and the game goes on.
				Console.WriteLine("Exception: " + e.Message);
			}
		}
	}

	public static void Execute(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		switch (words[0])
		{
			case "click":
				Click(Find(words[1]));
				break;
			case "touch":
				Find(words[1]).SendMessage("OnTriggerEnter");
				break;
			case "key":
				EngineLoop.Press(Enum.Parse<KeyCode>(words[1]));
				EngineLoop.Step(Frame);
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame); i > 0 && !EngineLoop.quit; i--)
					EngineLoop.Step(Frame);
				break;
			case "slide":
				Find(words[1]).GetComponent<UISlider>().sliderValue = float.Parse(words[2], CultureInfo.InvariantCulture);
				break;
			case "menu":
				Menu(Find(words[1]), string.Join(" ", words, 2, words.Length - 2));
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0] + " (click, touch, key, wait, slide, menu, show)");
				break;
		}
	}

	private static GameObject Find(string path)
	{
		GameObject go = EngineLoop.Find(path);
		if (go == null)
			throw new ArgumentException("no object at " + path);
		return go;
	}

	/// <summary>
	/// A tap reaches an active object whose collider, if any, is enabled, as NGUI's camera does.
	/// </summary>
	private static void Click(GameObject go)
	{
		Collider collider = go.GetComponent<Collider>();
		if (go.activeInHierarchy && (collider == null || collider.enabled))
			go.SendMessage("OnClick");
		else
			Console.WriteLine("(" + go.name + " can't be tapped now)");
	}

	/// <summary>
	/// Runs the editor's ContextMenu item of that name on the object's script.
	/// </summary>
	private static void Menu(GameObject go, string item)
	{
		MonoBehaviour script = go.GetComponent<MonoBehaviour>();
		foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			ContextMenu menu = method.GetCustomAttribute<ContextMenu>();
			if (menu != null && menu.menuItem == item)
				method.Invoke(script, null);
		}
	}

	/// <summary>
	/// The screen: each active object's path, with its label's text or its sprite's name.
	/// </summary>
	private static void Show()
	{
		foreach (var pair in Scene.objects)
		{
			if (!pair.Value.activeInHierarchy)
				continue;
			UILabel label = pair.Value.GetComponent<UILabel>();
			UISprite sprite = pair.Value.GetComponent<UISprite>();
			Console.WriteLine(pair.Key + (label != null ? " \"" + label.text + "\"" : sprite != null ? " [" + sprite.spriteName + "]" : ""));
		}
	}
}
