/*
 * Kills any player who is neither dead nor invincible; armor gives no protection.
 */
using UnityEngine;

public class Trap05Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0)
            return;

        Player.self.Dead(true);
    }
}
