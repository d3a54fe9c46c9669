/*
 * Pays for and opens a chest. A key of costKeyId is spent while any are held; otherwise
 * costCrystalAmount crystals are spent, and with too few crystals the money warning shows instead.
 * The display switches between key count and crystal price on enable and every 0.1 seconds.
 */
using UnityEngine;

public class ChestOpenButton : MonoBehaviour
{
	public string costKeyId;
	public int costCrystalAmount;
	public UILabel keyAmountLabel;
	public GameObject keyObj;
	public GameObject crystalObj;
	public ChestPanel chest;

	private float updateTime;
	
	
	void Update()
	{
		updateTime -= Time.deltaTime;
		// updateTime starts at 0, so the first Update refreshes at once.
		if(updateTime < 0)
		{
			updateTime = 0.1f;
			UpdateButton();
		}
	}

	void OnEnable()
	{
		UpdateButton();		
	}

	void UpdateButton()
	{
		if(ConsumerItem.GetAmountById(costKeyId) > 0)
		{
			keyObj.SetActive(true);
			crystalObj.SetActive(false);
			keyAmountLabel.text = "" + ConsumerItem.GetAmountById(costKeyId);
		}
		else
		{
			keyObj.SetActive(false);
			crystalObj.SetActive(true);
		}
	}
	
	void OnClick()
	{
		if(ConsumerItem.GetAmountById(costKeyId) > 0)
		{
			ConsumerItem.AddAmountById(costKeyId, -1);
		}
		else if(PersistValues.self.CryStal >= costCrystalAmount)
		{
			PersistValues.self.CryStal = PersistValues.self.CryStal - costCrystalAmount;
		}
		else
		{
			PanelManager.self.ShowMoneyWarnPanelWithoutBuy();
			return;
		}
		// Reached only after one of the two payments succeeds.
		chest.OpenChest();
	}
}
