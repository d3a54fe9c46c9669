/*
 * A player who is jumping, invincible or dead passes. Otherwise armor is spent through OnHurt, or
 * the player dies when none is left.
 */
using UnityEngine;

public class Trap10Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0 || Player.self.doingJump)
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
