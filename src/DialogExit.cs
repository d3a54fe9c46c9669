using UnityEngine;

/// <summary>
/// Confirms leaving a run: Cancel only hides it, while Confirm restarts the player and returns to
/// the main panel.
/// </summary>
public class DialogExit : MonoBehaviour {

	void Cancel()
	{
		gameObject.SetActive(false);
	}

	void Confirm()
	{
		gameObject.SetActive(false);
		Player.self.Restart();
		PanelManager.self.failPanel.SetActive(false);
		PanelManager.self.pausePanel.SetActive(false);
		PanelManager.self.mainPanel.SetActive(true);
	}
}
