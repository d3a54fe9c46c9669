using UnityEngine;
using System.Globalization;

/// <summary>
/// Saved progress and settings, each kept in PlayerPrefs with key and value passed through MD5Code
/// as TutorialTrigger keeps its flag.
/// </summary>
public class PersistValues : MonoBehaviour
{
	public static PersistValues self;

	public string HomePageURL;

	/// <summary>
	/// Not saved; ClickPlay sets it to 3 for each run.
	/// </summary>
	[HideInInspector]
	public int ReviveTimes;

	void Awake()
	{
		self = this;
	}

	public int CryStal
	{
		get { return LoadInt("CryStal"); }
		set { Save("CryStal", value); }
	}

	public int SkipAnimation
	{
		get { return LoadInt("SkipAnimation"); }
		set { Save("SkipAnimation", value); }
	}

	public int CharacterIndex
	{
		get { return LoadInt("CharacterIndex"); }
		set { Save("CharacterIndex", value); }
	}

	public float MusicVolumn
	{
		get { return float.Parse(Load("MusicVolumn", "1"), CultureInfo.InvariantCulture); }
		set { Save("MusicVolumn", value); }
	}

	public float EffectVolumn
	{
		get { return float.Parse(Load("EffectVolumn", "1"), CultureInfo.InvariantCulture); }
		set { Save("EffectVolumn", value); }
	}

	public static string Load(string key, string defaultValue)
	{
		return MD5Code.Decode(PlayerPrefs.GetString(MD5Code.Encode(key), MD5Code.Encode(defaultValue)));
	}

	public static int LoadInt(string key)
	{
		return int.Parse(Load(key, "0"));
	}

	public static void Save(string key, object value)
	{
		PlayerPrefs.SetString(MD5Code.Encode(key), MD5Code.Encode(System.Convert.ToString(value, CultureInfo.InvariantCulture)));
	}
}
