using UnityEngine;

/// <summary>
/// Store screen; its VIP button stays hidden once VIP is bought.
/// </summary>
public class StorePanel : MonoBehaviour
{
	public GameObject VipButton;

	void OnEnable()
	{
		// "IsVip" is the plain key PanelManager.BuyVip saves.
		if(PlayerPrefs.GetString("IsVip", "False") == "True")
		{
			VipButton.SetActive(false);
		}
	}
}
