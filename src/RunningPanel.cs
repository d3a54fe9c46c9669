using UnityEngine;
using System.Collections;

/// <summary>
/// In-run screen: holds the pause button and the tutorial hints.
/// </summary>
public class RunningPanel : MonoBehaviour
{
	public static RunningPanel self;

	/// <summary>
	/// One hint object per TutorialType, in its order.
	/// </summary>
	public GameObject[] tutorials;
	public float tutorialTime = 2;

	void Awake()
	{
		self = this;
	}

	void Resume()
	{
		Time.timeScale = 1;
	}

	public void ShowTutorial(TutorialType type)
	{
		StartCoroutine(ExecuteTutorial(tutorials[(int)type]));
	}

	IEnumerator ExecuteTutorial(GameObject tip)
	{
		tip.SetActive(true);
		yield return new WaitForSeconds(tutorialTime);
		tip.SetActive(false);
	}
}
