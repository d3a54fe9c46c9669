/*
 * Shows the end-of-run screen. Enabling requests the death ad and shows coin, distance and score.
 * It opens the daily reward panel once when the day's conditions hold and enables Revive only
 * while revives remain. Restart, return and revive each leave the panel, and revive acts only when
 * the revival ad reports success.
 */
using UnityEngine;

public class FailPanel : MonoBehaviour {

	public UILabel scoreLabel;
	public UILabel distanceLabel;
	public UILabel crystalLabel;

	public GameObject ReviveButton;

	public UILabel ReviveTimes;

	/// <summary>
	/// Set to 1 in Awake, so only the first restart or return after loading shows the restart ad.
	/// </summary>
	private int ShowVedioTimes;
	
	void Awake(){
		ShowVedioTimes = 1;
	}

	void OnEnable ()
	{
		GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_DeathStage , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{ });

		crystalLabel.text = "" + Player.self.attribute.CurCoin;
		distanceLabel.text = "" + (int)Player.self.attribute.CurDistance;
		scoreLabel.text = "" + (int)Player.self.attribute.CurScore;
		
		if(DailyOnLine.self.FirstPlayToday == 1 && DailyOnLine.self.DailyMissionComplete >= 7)
		{
			DailyOnLine.self.FirstPlayToday = 0;
			PanelManager.self.dailyRewardPanel.SetActive(true);
		}

		if(PersistValues.self.ReviveTimes > 0){
			// Disabling UIButtonMessage leaves the button visible but stops its click; the count
			// is shown either way.
			ReviveButton.GetComponent<UIButtonMessage>().enabled = true;
			ReviveTimes.text = PersistValues.self.ReviveTimes.ToString();
		}else{
			ReviveButton.GetComponent<UIButtonMessage>().enabled = false;
			ReviveTimes.text = PersistValues.self.ReviveTimes.ToString();
		}
	}
	
	private void ClickRestart()
	{
		Player.self.Restart();
		
		PanelManager.self.failPanel.SetActive(false);
		// Restart goes back to the choice screen, not the main panel.
		PanelManager.self.choosePanel.SetActive(true);

		if(ShowVedioTimes > 0){
			ShowVedioTimes--;
			GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_RestartButton , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{ });
		}
	}
	
	private void ReturnToMain()
	{
		Player.self.Restart();

		gameObject.SetActive(false);
		PanelManager.self.mainPanel.SetActive(true);

		if(ShowVedioTimes > 0){
			ShowVedioTimes--;
			GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_RestartButton , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{ });
		}
	}
	
	/// 复活
	private void Revive(){
		GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_Revival , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{
			if(result){
				// A revive is spent only on success; ClickPlay resets the count to 3 for each run.
				PersistValues.self.ReviveTimes--;
				PanelManager.self.playPanel.SetActive(true);
				Player.self.Revive();
				gameObject.SetActive(false);
			}else{
				PanelManager.self.ShowCommonTip("Play Failed!", 0.7f);
			}
		});
	}
}
