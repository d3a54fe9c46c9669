/*
 * Kills the player on trigger entry unless the player is dead, invincible or down. When hurtArmor
 * is set and armor remains, it calls OnHurt instead.
 */
using UnityEngine;

public class SlideTrigger : MonoBehaviour
{
    public bool hurtArmor;

    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;

        if (Player.self.invincibleLastTime > 0 || Player.self.downLastTime > 0)
            return;

        if(hurtArmor && Player.self.attribute.Armor > 0)
        {
            Player.self.OnHurt();
            return;
        }

        Player.self.Dead(true);
    }
}
