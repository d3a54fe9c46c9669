/*
 * Unless the player is dead or invincible, an entering player loses armor through OnHurt, or dies
 * when no armor is left.
 */
using UnityEngine;

public class Trap07Trigger : MonoBehaviour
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
