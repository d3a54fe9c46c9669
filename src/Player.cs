using UnityEngine;

/// <summary>
/// The runner: runs forward while normal, jumps on Up and slides on Down, and is hurt, killed and
/// revived by the traps and panels.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player self;

    public PlayerAttribute attribute = new PlayerAttribute();
    public float speed = 10;
    public float jumpTime = 0.6f;
    public float slideTime = 0.6f;
    public float hurtInvincibleTime = 1;
    public float reviveInvincibleTime = 3;

    [HideInInspector]
    public PlayerState m_playerState = PlayerState.idle;
    [HideInInspector]
    public float invincibleLastTime;
    [HideInInspector]
    public float downLastTime;
    [HideInInspector]
    public bool doingJump;

    private float jumpLastTime;

    private void Awake()
    {
        self = this;
    }

    private void Update()
    {
        invincibleLastTime -= Time.deltaTime;
        downLastTime -= Time.deltaTime;
        jumpLastTime -= Time.deltaTime;
        doingJump = jumpLastTime > 0;

        if (m_playerState != PlayerState.normal) return;

        float step = speed * Time.deltaTime;
        transform.position += Vector3.forward * step;
        attribute.CurDistance += step;
        attribute.CurScore += step;

        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            jumpLastTime = jumpTime;
            doingJump = true;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            downLastTime = slideTime;
        }
    }

    /// <summary>
    /// One armor less, and a short invincibility so the same trap does not hurt twice.
    /// </summary>
    public void OnHurt()
    {
        attribute.Armor--;
        invincibleLastTime = hurtInvincibleTime;
    }

    /// <summary>
    /// A chosen revive booster is used up to revive at once; else the run ends on the fail panel.
    /// </summary>
    public void Dead(bool canRevive)
    {
        if (canRevive && attribute.Revivable == 1)
        {
            attribute.Revivable = 0;
            Revive();
            return;
        }
        m_playerState = PlayerState.dead;
        PanelManager.self.ShowFail();
    }

    public void Revive()
    {
        m_playerState = PlayerState.normal;
        invincibleLastTime = reviveInvincibleTime;
    }

    /// <summary>
    /// Waits for the next run; time runs again, as the pause screen may have stopped it.
    /// </summary>
    public void Restart()
    {
        m_playerState = PlayerState.idle;
        invincibleLastTime = 0;
        downLastTime = 0;
        jumpLastTime = 0;
        doingJump = false;
        Time.timeScale = 1;
    }
}
