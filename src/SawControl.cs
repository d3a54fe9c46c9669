/*
 * Spins this object about its local X axis while actived is true. The step is Time.deltaTime times
 * 10, so the speed does not depend on the frame rate.
 */
using UnityEngine;

public class SawControl : MonoBehaviour
{
    private Transform tr;
    private bool actived = true;
    private Vector3 axis = new Vector3(1, 0, 0);

    private void Awake()
    {
        tr = transform;
    }

    // Update is called once per frame
    private void Update()
    {
        if (actived)
            tr.RotateAroundLocal(axis, Time.deltaTime*10);
    }

    private void Active()
    {
    }
}
