/*
 * Pause screen: enabling requests the pause ad and shows the current coin, distance and score,
 * with the last two truncated to whole numbers. It then sets Time.timeScale to 0, which freezes
 * time-scaled updates.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour {
	
	public UILabel scoreLabel;
	public UILabel distanceLabel;
	public UILabel crystalLabel;

	void OnEnable ()
	{
		GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_PauseButton , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{ });

		crystalLabel.text = "" + Player.self.attribute.CurCoin;
		distanceLabel.text = "" + (int)Player.self.attribute.CurDistance;
		scoreLabel.text = "" + (int)Player.self.attribute.CurScore;
		Time.timeScale = 0;
	}
}
