/*
 * Skips a player who is dead or invincible. Otherwise an armored player takes OnHurt and an
 * unarmored one dies.
 */
using UnityEngine;

public class Trap04Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead || Player.self.invincibleLastTime > 0)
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
