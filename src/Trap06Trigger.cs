/*
 * Kills the player on entry unless the player is already dead or invincible; armor is ignored.
 */
using UnityEngine;

public class Trap06Trigger : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead || Player.self.invincibleLastTime > 0)
            return;

        Player.self.Dead(true);
    }
}
