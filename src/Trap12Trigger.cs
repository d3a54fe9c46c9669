/*
 * When a living, non-invincible player enters, plays the attack animation. After 0.3 seconds it
 * hurts an armored player or kills an unarmored one.
 */
using UnityEngine;
using System.Collections;

public class Trap12Trigger : MonoBehaviour
{
    public Animation ani;

    private void OnTriggerEnter()
    {
        if (Player.self.m_playerState == PlayerState.dead)
            return;
        if (Player.self.invincibleLastTime > 0)
            return;
        StartCoroutine(ExecuteAttack());
    }

    private IEnumerator ExecuteAttack()
    {
        ani.Play("chr_monster_attack");

        yield return new WaitForSeconds(0.3f);

        // Armor is read after the delay, whereas death and invincibility were checked only before
        // it.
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
