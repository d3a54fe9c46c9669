using System;

/// <summary>
/// A consumable (booster, daily gift, chest key): price and batch quantity are set in the scene,
/// the amount held is saved by id.
/// </summary>
[Serializable]
public class ConsumerItem
{
	public string id;
	public int price;
	public int quantity;

	public int Amount
	{
		get { return GetAmountById(id); }
		set { PersistValues.Save("ConsumerItem" + id, value); }
	}

	public static int GetAmountById(string id)
	{
		return PersistValues.LoadInt("ConsumerItem" + id);
	}

	public static void AddAmountById(string id, int n)
	{
		PersistValues.Save("ConsumerItem" + id, GetAmountById(id) + n);
	}
}
