/*
 * Runs a character carousel: preObj and nextObj step an index through characters, and
 * ChangeCharacter shows only the character at that index along with its buy or unlocked state.
 * Index 1 is bought with crystals, and any other locked index goes through a GMGSDK charge. Both
 * routes mark the character unlocked and then redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterPanel : MonoBehaviour
{
	public List<GameObject> characters;
	public List<CharacterItem> characterDatas;
	public GameObject preObj;
	public GameObject nextObj;
	public UILabel priceLabel;
	public UILabel nameLabel;
	public GameObject CryStalIcon;
	public GameObject buyObj;
	public GameObject unlockedObj;
	
	/// <summary>
	/// Index shared by characters and characterDatas, which are read in parallel.
	/// </summary>
	private int curIdx;

	void OnEnable(){
		// Left clamps 0 - 1 back to 0, so enabling shows the first character with the back arrow
		// hidden.
		curIdx = 0;
		Left();
	}

	void Left ()
	{
		// The clamp keeps a repeated click at either end inside the list.
		curIdx = Mathf.Clamp(curIdx - 1, 0, characters.Count-1);
		if(curIdx == 0)
		{
			preObj.SetActive(false);
		}
		nextObj.SetActive(true);
		ChangeCharacter();
	}
	
	void Right ()
	{
		curIdx = Mathf.Clamp(curIdx + 1, 0, characters.Count-1);
		if(curIdx == characters.Count - 1)
		{
			nextObj.SetActive(false);
		}
		preObj.SetActive(true);
		ChangeCharacter();
	}
	
	void ChangeCharacter()
	{
		
		Debug.Log( "curIdx : " + curIdx );
		for (int i = 0; i < characters.Count; i++) {
			if(i != curIdx){
				characters[i].SetActive(false);
			}else{
				characters[i].SetActive(true);
			}
		}
		
		// Unlocked equal to 1 shows the unlocked marker; any other value shows the buy button and
		// a price.
		if(characterDatas[curIdx].Unlocked == 1)
		{
			buyObj.SetActive(false);
			unlockedObj.SetActive(true);
		}
		else
		{
			buyObj.SetActive(true);
			unlockedObj.SetActive(false);
			// Index 1 shows a bare crystal price with the crystal icon; other indices show a "$"
			// price and hide the icon.
			if(curIdx == 1)
			{
				nameLabel.text = "" + characterDatas[curIdx].name;
				priceLabel.text = "" + characterDatas[curIdx].price;
				CryStalIcon.SetActive(true);
			}
			else
			{
				nameLabel.text = "" + characterDatas[curIdx].name;
				priceLabel.text = "$" + characterDatas[curIdx].price;
				CryStalIcon.SetActive(false);
			}
		}
	}
	
	void OnBuy ()
	{
		if(curIdx == 1)
		{
			// CanUnlock gates the crystal purchase; the price is cast to int and taken from the
			// crystal balance before the unlock.
			if(characterDatas[curIdx].CanUnlock)
			{
				PersistValues.self.CryStal -= (int)characterDatas[curIdx].price;
				CharacterItem.SetUnlockedById(characterDatas[curIdx].id);
				ChangeCharacter();
			}
			else
			{
				PanelManager.self.ShowMoneyWarnPanelWithoutBuy();
			}
		}
		else
		{
			// The charge id is offset from the index, so index 2 charges id 5.
			int payId = curIdx + 3;
			GMGSDK.DoCharge(payId, true, 0, 0, (bool result)=>{

				if(result)
				{
					CharacterItem.SetUnlockedById(characterDatas[curIdx].id);
					ChangeCharacter();
				}
				else
				{
					PanelManager.self.ShowCommonTip("Pay Failed!", 0.7f);
				}

			});
		}
	}
}
