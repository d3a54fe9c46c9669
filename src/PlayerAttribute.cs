using System;

/// <summary>
/// The runner's values for one run: the boosters chosen, armor and what the run has gained.
/// </summary>
[Serializable]
public class PlayerAttribute
{
    /// <summary>
    /// 1 when the revive booster is chosen.
    /// </summary>
    public int Revivable;
    /// <summary>
    /// 2 when the double crystal booster is chosen.
    /// </summary>
    public int Multiplier = 1;
    public int Armor;
    public int CurCoin;
    public bool ColorCrystal;
    public float CurDistance;
    public float CurScore;

    public void ResetAttribute()
    {
        Revivable = 0;
        Multiplier = 1;
        Armor = 0;
        CurCoin = 0;
        ColorCrystal = false;
        CurDistance = 0;
        CurScore = 0;
    }
}
