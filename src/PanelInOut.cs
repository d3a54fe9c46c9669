/*
 * Slides the menu between two anchor transforms. MoveLeft shows the right-hand panels, moves from
 * right to left, then hides the left panels. MoveRight does the reverse, then deactivates the
 * right panels and each of their children so they start hidden next time.
 */
using UnityEngine;
using System.Collections;

public class PanelInOut : MonoBehaviour
{
	public Transform left;
	public Transform right;
	public bool moveLeft;
	public bool moveRight;
	public float startTime;
	public GameObject leftPanels;
	public GameObject rightPanels;

	public GameObject backBookPanel;
	
	void Awake()
	{
		rightPanels.SetActive(false);
		
		backBookPanel.SetActive(false);
	}

	void DisablePanels(Transform _trans)
	{
		int count = _trans.childCount;
		
		for(int i = 0; i < count; i++)
		{
			_trans.GetChild(i).gameObject.SetActive(false);
		}
	}

	void MoveLeft()
	{
		StartCoroutine(ExecuteMoveLeft());
	}
	
	IEnumerator ExecuteMoveLeft()
	{
		startTime = 0;
		rightPanels.SetActive(true);
		backBookPanel.SetActive(true);

		// startTime grows by 5 per second, so a slide takes about 0.2 seconds; Lerp clamps t at 1,
		// so the last step lands exactly on the anchor.
		while(startTime <= 1)
		{
			startTime += Time.deltaTime*5;
			transform.position = Vector3.Lerp(right.position, left.position, startTime);
			yield return 1;
		}
		leftPanels.SetActive(false);
	}
	
	void MoveRight()
	{
		StartCoroutine(ExecuteMoveRight());
	}
	
	IEnumerator ExecuteMoveRight()
	{
		startTime = 0;
		leftPanels.SetActive(true);

		while(startTime <= 1)
		{
			startTime += Time.deltaTime*5;
			transform.position = Vector3.Lerp(left.position, right.position, startTime);
			yield return 1;
		}
		rightPanels.SetActive(false);

		backBookPanel.SetActive(false);
		DisablePanels(rightPanels.transform);
	}
}
