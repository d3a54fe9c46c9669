/*
 * One shop row for a consumable. Buying spends item.price crystals, adds item.quantity to the held
 * amount, refreshes the labels and plays a sound; with too few crystals the money warning shows.
 */
using UnityEngine;

public class ConsumerItemData : MonoBehaviour
{
	public ConsumerItem item;
	public GameObject buyButtonObj;
	public UILabel priceLabel;
	public UILabel amountLabel;
	
	private AudioSource upgradeSound;
	
	void Awake()
	{
		upgradeSound = GameObject.Find("Music/UI_buy").GetComponent<AudioSource>();
	}
	
	void OnEnable()
	{
		UpdateState();
	}
	
	void OnBuy()
	{
		// A balance equal to the price is enough.
		if(PersistValues.self.CryStal >= item.price)
		{
			PersistValues.self.CryStal = PersistValues.self.CryStal - item.price;
			item.Amount += item.quantity;
			UpdateState();
			upgradeSound.Play();
		}
		else
		{
			PanelManager.self.ShowMoneyWarnPanelWithoutBuy();
		}
	}
	
	void UpdateState()
	{
		priceLabel.text = "" + item.price;
		amountLabel.text = "" + item.Amount;
	}
}
