/*
 * Shows the completion sprite on enable only when the mission's Completed flag equals 1.
 */
using UnityEngine;

public class MissionItemData : MonoBehaviour
{
	public MissionItem mission;
	public UISprite completeSprite;
	
	void OnEnable()
	{
		if(mission.Completed == 1)
		{
			completeSprite.gameObject.SetActive(true);
		}
		else
		{
			completeSprite.gameObject.SetActive(false);
		}
	}
}
