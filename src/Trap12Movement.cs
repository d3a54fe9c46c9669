/*
 * Monster that idles after each enable. Once something enters its trigger, it runs toward the
 * player at 1 unit per second while facing them. Whenever the player is dead, the monster is
 * hidden, whether or not it was chasing.
 */
using UnityEngine;

public class Trap12Movement : MonoBehaviour
{
    public Animation ani;
    public Transform monster;

    private bool actived = false;

    void Update()
    {
        if (Player.self.m_playerState == PlayerState.dead)
        {
            monster.gameObject.SetActive(false);
            return;
        }

        if (!actived) return;

        monster.position = Vector3.MoveTowards(monster.position, Player.self.transform.position, Time.deltaTime);
        monster.LookAt(Player.self.transform.position);
    }

    private void OnEnable()
    {
        actived = false;

        ani.Play("chr_monster_idle");
    }

    private void OnTriggerEnter()
    {
        actived = true;
        ani.Play("chr_monster_run");
    }
}
