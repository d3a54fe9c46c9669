using System;

/// <summary>
/// A character of the shop; Unlocked is saved by id, 1 meaning owned.
/// </summary>
[Serializable]
public class CharacterItem
{
	public string id;
	public string name;
	public float price;

	public int Unlocked
	{
		get { return GetUnlockedById(id); }
	}

	/// <summary>
	/// Enough crystals for the price.
	/// </summary>
	public bool CanUnlock
	{
		get { return PersistValues.self.CryStal >= price; }
	}

	public static void SetUnlockedById(string id)
	{
		PersistValues.Save("Character" + id, 1);
	}

	public static int GetUnlockedById(string id)
	{
		return PersistValues.LoadInt("Character" + id);
	}
}
