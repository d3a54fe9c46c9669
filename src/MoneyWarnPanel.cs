using UnityEngine;

/// <summary>
/// Warning dialog that either closes or hides itself and opens the buy-coin panel.
/// </summary>
public class MoneyWarnPanel : MonoBehaviour {
	void Close()
	{
		gameObject.SetActive(false);
	}
	
	void GetCrystal()
	{
		gameObject.SetActive(false);
		PanelManager.self.ShowBuyCoinPanel();
	}
}
