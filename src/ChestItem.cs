using System;

/// <summary>
/// Weight of one chest reward in ChestPanel's pick.
/// </summary>
[Serializable]
public class ChestItem
{
	public int probability;
}
