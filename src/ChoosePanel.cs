/*
 * Sets up the pre-run choice screen. Enabling resets the player's attributes, requests the
 * start-stage ad and shows the held count of three consumables. Each checkbox is clickable only
 * while at least one of its item is held. The callbacks write the choices onto
 * Player.self.attribute, and PanelManager.ClickPlay reads them to spend one of each chosen item.
 */
using UnityEngine;

public class ChoosePanel : MonoBehaviour
{
	public UILabel reviveLabel;
	public UILabel colorCrystalLabel;
	public UILabel doubleCrystalLabel;
	public Collider reviveCollider;
	public Collider colorCrystalCollider;
	public Collider doubleCrystalCollider;
	public UICheckbox skipAnimationCheckBox;

	void OnEnable()
	{
		Player.self.attribute.ResetAttribute();
		
		GMGSDK.ShowAdAndVideo(GMGSDK.CallPosition.CPOS_StartStage , (bool result, PushType adType, AdPlayResultCode code, int cdTime)=>{ });

		reviveLabel.text = "" + ConsumerItem.GetAmountById("20006");
		colorCrystalLabel.text = "" + ConsumerItem.GetAmountById("20007");
		doubleCrystalLabel.text = "" + ConsumerItem.GetAmountById("20008");
		
		
		reviveCollider.enabled = ConsumerItem.GetAmountById("20006") > 0;
		colorCrystalCollider.enabled = ConsumerItem.GetAmountById("20007") > 0;
		doubleCrystalCollider.enabled = ConsumerItem.GetAmountById("20008") > 0;
		
		// Cleared on each enable so choices from an earlier run don't carry over.
		reviveCollider.GetComponent<UICheckbox>().isChecked = false;
		colorCrystalCollider.GetComponent<UICheckbox>().isChecked = false;
		doubleCrystalCollider.GetComponent<UICheckbox>().isChecked = false;
		
		skipAnimationCheckBox.isChecked = (PersistValues.self.SkipAnimation == 1);
	}
	
	void OnSelectRevive(bool _checked)
	{
		Player.self.attribute.Revivable = _checked ? 1 : 0;
	}
	
	void OnSelectColorCrystal(bool _checked)
	{
		Player.self.attribute.ColorCrystal = _checked;
	}
	
	void OnSelectDoubleCrystal(bool _checked)
	{
		// Checked doubles the multiplier; unchecked sets it back to 1.
		Player.self.attribute.Multiplier = _checked ? 2 : 1;
	}
	
	void OnSkipAnimationChecked(bool _checked)
	{
		PersistValues.self.SkipAnimation = _checked ? 1 : 0;
	}
}
