using System;
using System.IO;
using UnityEngine;
using Xunit;

// Singletons, PlayerPrefs and the engine's scene are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared prefs and a fresh scene of the example host, and plays it with
/// the host's commands; what the game prints is kept to be read.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const string Main = "UI/Menu/Left/Main/";
	protected const string Right = "UI/Menu/Right/";

	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		GMGSDK.videoPlays = true;
		GMGSDK.chargePays = false;
		Console.SetOut(output);
		Scene.Build();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>
	/// Runs the commands; returns what they printed.
	/// </summary>
	protected string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Host.Execute(command);
		return output.ToString().Substring(start);
	}

	protected static T Get<T>(string path) where T : class
	{
		return EngineLoop.Find(path).GetComponent<T>();
	}

	protected static bool Active(string path)
	{
		return EngineLoop.Find(path.TrimEnd('/')).activeInHierarchy;
	}

	protected static string Text(string path)
	{
		return Get<UILabel>(path).text;
	}

	protected string Printed
	{
		get { return output.ToString(); }
	}

	/// <summary>
	/// Sets a pooled trap on the road away from the world's origin, as its block would.
	/// </summary>
	protected static GameObject Place(string path)
	{
		GameObject trap = EngineLoop.Find(path);
		trap.transform.position = new Vector3(0, 0, 100);
		trap.SetActive(true);
		return trap;
	}

	protected static string Tip
	{
		get { return Active("UI/Tip") ? Text("UI/Tip/Text") : null; }
	}

	/// <summary>
	/// From the main menu through the booster screen into a run, intro skipped.
	/// </summary>
	protected void StartRun(params string[] boosters)
	{
		Do("click " + Main + "ClickStart");
		if (!Get<UICheckbox>("UI/Choose/SkipAnimation").isChecked)
			Do("click UI/Choose/SkipAnimation");
		foreach (string booster in boosters)
			Do("click UI/Choose/" + booster);
		Do("click UI/Choose/Play", "wait 0.1");
	}

	protected void OpenStore(string screen)
	{
		Do("click " + Main + "ClickStore", "wait 0.3", "click " + Right + "Store/" + screen);
	}
}
