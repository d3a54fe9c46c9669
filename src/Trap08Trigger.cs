/*
 * Kills the player on entry unless the player is dead or invincible. When isHigh is set, being
 * down dodges the trap; otherwise jumping does. OnDisable resets isHigh so a pooled trap comes
 * back low.
 */
using UnityEngine;

public class Trap08Trigger : MonoBehaviour
{
    private bool isHigh;
    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0)
            return;
        if (isHigh && Player.self.downLastTime > 0)
            return;
        if (!isHigh && Player.self.doingJump)
            return;

        Player.self.Dead(true);
    }
    void OnDisable()
    {
        isHigh = false;
    }
    public void SetHigh(bool flag)
    {
        isHigh = flag;
    }
}
