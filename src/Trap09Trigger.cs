/*
 * Kills an entering player unless the player is dead, invincible or down; armor does not help.
 */
using UnityEngine;

public class Trap09Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0 || Player.self.downLastTime > 0)
            return;
        Player.self.Dead(true);
    }
}
