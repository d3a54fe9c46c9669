/*
 * Kills the player on entry unless the player is dead or invincible. A high trap is dodged while
 * the player is down, and a low one while jumping. OnDisable clears isHigh so a pooled reuse
 * starts low.
 */
using UnityEngine;

public class Trap01Trigger : MonoBehaviour
{
    public bool isHigh;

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
