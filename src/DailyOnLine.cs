using UnityEngine;
using System;

/// <summary>
/// Daily state: whether today's reward is still to come, and the count of daily missions done.
/// </summary>
public class DailyOnLine : MonoBehaviour
{
	public static DailyOnLine self;

	void Awake()
	{
		self = this;
	}

	/// <summary>
	/// Saved with the date it belongs to; the first read on a new day sets it back to 1.
	/// </summary>
	public int FirstPlayToday
	{
		get
		{
			string today = DateTime.Today.ToString("yyyy-MM-dd");
			if (PersistValues.Load("PlayDay", "") != today)
			{
				PersistValues.Save("PlayDay", today);
				PersistValues.Save("FirstPlayToday", 1);
			}
			return PersistValues.LoadInt("FirstPlayToday");
		}
		set { PersistValues.Save("FirstPlayToday", value); }
	}

	public int DailyMissionComplete
	{
		get { return PersistValues.LoadInt("DailyMissionComplete"); }
		set { PersistValues.Save("DailyMissionComplete", value); }
	}
}
