/*
 * Mirrors the persisted crystal balance into a label, polling every 0.1 seconds rather than every
 * frame.
 */
using UnityEngine;

public class CrystalUpdate : MonoBehaviour
{
	public UILabel crystalLabel;
	
	private float updateTime;
	
	void Update()
	{
		updateTime -= Time.deltaTime;
		if(updateTime < 0)
		{
			UpdateCrystal(PersistValues.self.CryStal);
			updateTime = 0.1f;
		}
	}
	
	private void UpdateCrystal(int _val)
	{
		crystalLabel.text = "" + _val;
	}
}
