using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the daily missions at the start of a run and hides them a few seconds later.
/// </summary>
public class DailyMissionPanel : MonoBehaviour
{
	public static DailyMissionPanel self;

	public GameObject dialog;
	public float showTime = 3;

	void Awake()
	{
		self = this;
	}

	/// <summary>
	/// The mission rows refresh their marks as the dialog enables them.
	/// </summary>
	public void ShowDialog()
	{
		dialog.SetActive(true);
		StartCoroutine(HideDialog());
	}

	IEnumerator HideDialog()
	{
		yield return new WaitForSeconds(showTime);
		dialog.SetActive(false);
	}
}
