/*
 * Crystal shop panel. Each BuyN handler stores a pack index from 0 to 3, plays the purchase sound
 * and requests a charge. A successful callback adds the matching buyResults amount to
 * PersistValues.self.CryStal. FreeGet grants a fixed 250 crystals after a successful ad. The table
 * is repositioned on every enable.
 */
using UnityEngine;

public class BuyCoinPanel : MonoBehaviour
{
    public GameObject PayFailedPanel;
    public UITable table;

    private int buyIdx;
    /// <summary>
    /// Crystal amounts per pack, indexed by buyIdx. For example, Buy3 sets index 2, which requests
    /// charge id 3 and grants 50000 crystals.
    /// </summary>
    private int[] buyResults = new int[] {3000, 20000, 50000, 150000};
    private int curTapPoints;
    private AudioSource buyCrystalSound;

    void Awake()
    {
        buyCrystalSound = GameObject.Find("Music/UI_buy_crystal").GetComponent<AudioSource>();
    }
    void FreeGet()
    {
        GMGSDK.ShowAdAndVideo(-1, delegate(bool result, PushType adType, AdPlayResultCode code, int cdTime)
        {
            if (result)
            {
                PersistValues.self.CryStal += 250;
                PanelManager.self.ShowCommonTip("Get 250 CryStals", 0.7f);
            }
            else
            {
                PanelManager.self.ShowCommonTip("Play Failed!", 0.7f);
            }
        });
    }
    void Buy1()
    {
        buyIdx = 0;
        Buy();
    }
    void Buy2()
    {
        buyIdx = 1;
        Buy();
    }
    void Buy3()
    {
        buyIdx = 2;
        Buy();
    }
    void Buy4()
    {
        buyIdx = 3;
        Buy();
    }

    void Buy()
    {
        buyCrystalSound.Play();
        BuyItem();
    }

    void OnEnable()
    {
        table.Reposition();
    }
    void BuyItem()
    {
        // The callback reads buyIdx when it fires, so buyIdx must still hold this purchase's index
        // at that point.
        GMGSDK.DoCharge(buyIdx + 1, true, buyIdx, 0, delegate(bool result)
        {
            if (result)
            {
                PersistValues.self.CryStal += buyResults[buyIdx];
                CrystalEarned.self.ShowDialog(buyResults[buyIdx]);
            }
            else
            {
                PanelManager.self.ShowCommonTip("Pay Failed", 0.7f);
            }
        });
    }
}
