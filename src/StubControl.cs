/*
 * Stub that stays at identity rotation until Active is called, then swings about X. The counter
 * grows by 100 per second, and PingPong(counter, 180) sweeps 0 to -180 degrees and back over 3.6
 * seconds.
 */
using UnityEngine;

public class StubControl : MonoBehaviour
{
    private bool actived;
    private float startTime;

    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }
    private void OnEnable()
    {
        actived = false;

        tr.localRotation = Quaternion.identity;
    }

    private void Update()
    {
        if (!actived) return;

        startTime += Time.deltaTime * 100;

        tr.localRotation = Quaternion.Euler(-Mathf.PingPong(startTime, 180), 0, 0);
    }

    public void Active()
    {
        actived = true;

        startTime = 0;
    }
}
