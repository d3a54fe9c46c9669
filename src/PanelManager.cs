/*
 * Central hub for menu navigation, reached by other components through the static self. UI button
 * messages call its private handlers by name. Navigation toggles the panels it references.
 * Secondary screens slide in through panel.SendMessage, and store subpanels retarget backMessage
 * so the shared back button returns to the store first. It also handles GMGSDK setup, promotion
 * data, the VIP purchase and the shared tip popup.
 */
using UnityEngine;

public class PanelManager : MonoBehaviour {

	public static PanelManager self;
	
	public GameObject panel;
	
	public GameObject mainPanel;
	public GameObject treasurePanel;
	public GameObject scorePanel;
	public GameObject storePanel;
	public GameObject settingPanel;
	public GameObject playPanel;
	public GameObject failPanel;
	public GameObject pausePanel;
	public GameObject characterPanel;
	public GameObject skillPanel;
	public GameObject upgradesPanel;
	public GameObject buyCoinPanel;
	public GameObject moneyWarnPanel;
	public GameObject moneyWarnWithoutBuyPanel;
	public GameObject choosePanel;
	public GameObject chestPanel;
	public GameObject helpPanel;
	public GameObject confirmExitPanel;
	public GameObject dailyRewardPanel;
	public GameObject gameExitPanel;
	
	public GameObject CommonTip;
	
	public UIButtonMessage backMessage;
	
	public string toMainName;
	public string toStoreName;
	
	[HideInInspector]
	public bool isAuthenticate = false;

	public UIFont font;

	/// <summary>
	/// One promotion entry picked at random in Awake; it stays null when the SDK returns none.
	/// </summary>
	private GameShowData PushData;
	
	void Awake()
	{
		self = this;
		mainPanel.SetActive(true);
		// The SDK is initialised before the promotion request below is made.
		GMGSDK.Init(new SdkCallbackManager());
		GMGSDK.GetGamePromotionData(false, GMGSDK.CallPosition.CPOS_Menu , (System.Collections.Generic.List<GameShowData> datas)=>{
			if(datas == null || datas.Count == 0){
				return;
			}
			PushData = datas[Random.Range(0, datas.Count)];
		});
	}

	/*********************************start*************************************/
	/* GMGSDK */
	public void Rate(){
		// Opens a fixed store page in the browser.
		Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.example.runnergame");
	}

	/// 更多游戏
	private void MoreGame(){
		// Does nothing until a promotion has arrived.
		if(PushData != null){
			PushData.clickEvt(GMGSDK.CallPosition.CPOS_Menu);
		}
	}

	public void ReportHighScore(int score){
	}
	
	public void ReportRichList(int money){
	}
	
	public void AchievementUnlock(string achievementId){
	}
	/* end GMGSDK */
	/**********************************end***********************************/
	
	void ClickPlay()
	{
		// Each run starts with three revives, which FailPanel.Revive spends.
		PersistValues.self.ReviveTimes = 3;
		// SkipAnimation is the flag persisted by ChoosePanel's checkbox.
		if(PersistValues.self.SkipAnimation != 1)
		{
			StartManager.self.StartAnimation();
		}
		else
		{
			StartManager.self.DirectStart();
		}
		choosePanel.SetActive(false);
		
		//mission
		DailyMissionPanel.self.ShowDialog();
		// ChoosePanel's checkboxes set these attributes; one of each selected consumable is spent
		// here as the run starts.
		if(Player.self.attribute.Revivable == 1)
		{
			ConsumerItem.AddAmountById("20006", -1);
		}
		if(Player.self.attribute.ColorCrystal)
		{
			ConsumerItem.AddAmountById("20007", -1);
		}
		if(Player.self.attribute.Multiplier == 2)
		{
			ConsumerItem.AddAmountById("20008", -1);
		}
	}

	public void ShowRunningPanel(){
		playPanel.SetActive(true);
	}

	void ClickStart()
	{
		mainPanel.SetActive(false);
		choosePanel.SetActive(true);
	}
	
	void ChooseBack()
	{
		choosePanel.SetActive(false);
		mainPanel.SetActive(true);
	}

	void ClickTreasure()
	{
		treasurePanel.SetActive(true);
		// The target panel is activated before the slide so it is visible while moving in.
		panel.SendMessage("MoveLeft");
	}
	
	void ClickScore()
	{
		scorePanel.SetActive(true);
		panel.SendMessage("MoveLeft");
	}
	
	void ClickStore()
	{
		storePanel.SetActive(true);
		panel.SendMessage("MoveLeft");
	}
	
	void ClickSetting()
	{
		settingPanel.SetActive(true);
		panel.SendMessage("MoveLeft");
	}
	
	void ClickBack()
	{
		mainPanel.SetActive(true);
		// ClickBack and BackToMain do the same thing.
		panel.SendMessage("MoveRight");
	}
	
	void BackToMain()
	{
		mainPanel.SetActive(true);
		panel.SendMessage("MoveRight");
	}
	
	public void BackToStore()
	{
		// Points the back button back at its main-menu handler, so the next back press leaves the
		// store.
		backMessage.functionName = toMainName;

		characterPanel.SetActive(false);
		skillPanel.SetActive(false);
		upgradesPanel.SetActive(false);
		buyCoinPanel.SetActive(false);
		storePanel.SetActive(true);
	}
		
	void ShowCharacterPanel()
	{
		// While a store subpanel is open, the shared back button calls toStoreName instead.
		backMessage.functionName = toStoreName;
		
		storePanel.SetActive(false);
		characterPanel.SetActive(true);
	}
	
	void ShowSkillsPanel()
	{
		backMessage.functionName = toStoreName;
		
		storePanel.SetActive(false);
		skillPanel.SetActive(true);
	}

	void ShowUpgradesPanel()
	{
		backMessage.functionName = toStoreName;
		
		storePanel.SetActive(false);
		upgradesPanel.SetActive(true);
	}

	public void ShowBuyCoinPanel()
	{
		// Hides every store subpanel so only the coin shop shows, whichever screen opened it;
		// MoneyWarnPanel.GetCrystal reaches it this way.
		backMessage.functionName = toStoreName;
		
		storePanel.SetActive(false);
		characterPanel.SetActive(false);
		skillPanel.SetActive(false);
		upgradesPanel.SetActive(false);
		buyCoinPanel.SetActive(true);
	}

	public void BuyVip(){
		GMGSDK.DoCharge(GMGSDK.Products.PRDT_VIP_Key,true,0 , 0 ,(result)=>{
			if(result){
				// On success, VIP is set in the SDK, saved to PlayerPrefs under "IsVip", and the
				// store's VIP button is hidden.
				GMGSDK.SetIsVIP(true);
				PlayerPrefs.SetString("IsVip", "True");
                storePanel.GetComponent<StorePanel>().VipButton.SetActive(false);
			}else{
				ShowCommonTip("Pay Failed", 0.7f);
			}
		});
	}
	
	public void ShowMoneyWarnPanel()
	{
		moneyWarnPanel.SetActive(true);
	}
	
	public void ShowMoneyWarnPanelWithoutBuy()
	{
		moneyWarnWithoutBuyPanel.SetActive(true);
	}

	public void ShowFail()
	{
		playPanel.SetActive(false);
		failPanel.SetActive(true);
	}

	void ShowHelp()
	{
		choosePanel.SetActive(false);
		helpPanel.SetActive(true);
	}
	
	void HideHelp()
	{
		choosePanel.SetActive(true);
		helpPanel.SetActive(false);
	}

	public void ShowPause()
	{
		// Pausing is refused unless the player is in the normal state.
		if(Player.self.m_playerState != PlayerState.normal)
			return;
		
		playPanel.SetActive(false);
		pausePanel.SetActive(true);
	}

	void ResumeGame()
	{
		pausePanel.SetActive(false);
		playPanel.SetActive(true);
		// playPanel receives Resume after it is reactivated; PausePanel set Time.timeScale to 0 on
		// entry.
		playPanel.SendMessage("Resume");
	}

	void ShowChestPanel()
	{
		chestPanel.SetActive(true);
		// The chest panel replaces the main panel, and CloseChestPanel reverses this.
		mainPanel.SetActive(false);
	}

	void CloseChestPanel()
	{
		chestPanel.SetActive(false);
		mainPanel.SetActive(true);
	}

	public void ShowConfirmExit()
	{
		confirmExitPanel.SetActive(true);
	}
	
	public void ShowGameExit()
	{
		// The exit flow is handed to GMGSDK.ExitGame.
		GMGSDK.ExitGame();
	}

	public void Exit()
	{
		Application.Quit();
	}

	[ContextMenu("delete all keys")]
	void DeleteKey()
	{
		// Editor menu action that wipes every saved PlayerPrefs key, including the VIP flag.
		PlayerPrefs.DeleteAll();
	}

	public void ShowCommonTip(string tip,float t){
		// init runs before activation because CommonTipPanel reads its text and delay in OnEnable;
		// a tip still shown is hidden first, so the new one's OnEnable runs.
		CommonTip.SetActive(false);
		CommonTip.GetComponent<CommonTipPanel>().init(tip,t);
		CommonTip.SetActive(true);
	}
}
