/*
 * Only death or invincibility lets the player pass. Otherwise armor absorbs the hit through
 * OnHurt, and a player without armor dies.
 */
using UnityEngine;

public class Trap03Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0)
            return;
        if (Player.self.attribute.Armor > 0)
        {
            Player.self.OnHurt();
        }
        else
        {
            Player.self.Dead(true);
        }
    }
}
