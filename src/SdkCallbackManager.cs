/// <summary>
/// The game's callback handed to GMGSDK.Init; the SDK has no exit dialog, so its exit shows the
/// game's own prompt.
/// </summary>
public class SdkCallbackManager : GMGSDKCallback
{
	public void OnExitGame()
	{
		PanelManager.self.gameExitPanel.GetComponent<GameExit>().Show();
	}
}
