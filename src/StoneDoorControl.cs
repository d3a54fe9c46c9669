/*
 * Slides the object along its own right axis. OnEnable zeroes the local position and records the
 * resulting world position, and Update offsets it by |sin(elapsed)|*35, moving out to 35 units and
 * back every pi seconds.
 */
using UnityEngine;

public class StoneDoorControl : MonoBehaviour
{
    private Vector3 initLoc;
    private float startTime = 0;

    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }

    void OnEnable()
    {
        tr.localPosition = Vector3.zero;
        initLoc = tr.position;
        startTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        startTime += Time.deltaTime;
        tr.position = initLoc + tr.right * (Mathf.Abs(Mathf.Sin(startTime))*35);
    }
}
