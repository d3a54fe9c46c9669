using UnityEngine;

/// <summary>
/// The camera: once the run starts it keeps its offset behind the runner.
/// </summary>
public class smoothfollow : MonoBehaviour
{
    public static smoothfollow self;

    public Transform target;

    private Vector3 offset;
    private bool following;

    private void Awake()
    {
        self = this;
        offset = transform.position - target.position;
    }

    public void StartRun()
    {
        following = true;
        Player.self.m_playerState = PlayerState.normal;
    }

    private void LateUpdate()
    {
        if (following)
            transform.position = target.position + offset;
    }
}
