/*
 * Bobs the object vertically between local height 0 and -12, because sin(2t)*6-6 spans -12 to 0
 * with a period of pi seconds.
 */
using UnityEngine;

public class SpineTrapControl : MonoBehaviour
{
    private Vector3 initLoc;
    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }

    // Update is called once per frame
    private void Update()
    {
        tr.localPosition = Vector3.up * (Mathf.Sin(Time.time*2) * 6 - 6);
    }

    private void Active()
    {
    }
}
