/*
 * On entry, hurts an armored player or kills a player without armor. A player who is dead,
 * invincible or down passes untouched.
 */
using UnityEngine;

public class Trap02Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.downLastTime > 0 || Player.self.invincibleLastTime > 0)
            return;
        if(Player.self.attribute.Armor > 0)
        {
            Player.self.OnHurt();
        }
        else
        {
            Player.self.Dead(true);
        }
    }
}
