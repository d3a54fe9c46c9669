/// <summary>
/// idle: waiting for the next run; normal: running; dead: waiting on the fail panel.
/// </summary>
public enum PlayerState
{
    idle,
    normal,
    dead
}
