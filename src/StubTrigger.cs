/*
 * Pressure plate for a StubControl. The first trigger entry after each enable calls
 * stubController.Active and starts easing this object toward local (0, 0.3, 0).
 */
using UnityEngine;

public class StubTrigger : MonoBehaviour
{
    public StubControl stubController;
    private bool actived;
    private float startTime;
    private Vector3 targetPos = new Vector3(0, 0.3f, 0);

    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }

    private void OnEnable()
    {
        tr.localPosition = Vector3.zero;

        actived = false;
    }

    private void Update()
    {
        if (!actived) return;

        startTime += Time.deltaTime*5;

        // The interpolation factor reaches 1 after 0.2 seconds; Lerp clamps it there, so the
        // object lands exactly on targetPos.
        tr.localPosition = Vector3.Lerp(tr.localPosition, targetPos, startTime);
    }
    private void OnTriggerEnter()
    {
        if (actived) return;

        actived = true;
        startTime = 0;

        stubController.Active();
    }
}
