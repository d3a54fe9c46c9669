using System;

/// <summary>
/// A daily mission; Completed is saved by id, 1 meaning done.
/// </summary>
[Serializable]
public class MissionItem
{
	public string id;

	public int Completed
	{
		get { return PersistValues.LoadInt("Mission" + id); }
	}
}
