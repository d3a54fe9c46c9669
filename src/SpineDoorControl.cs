using UnityEngine;

/// <summary>
/// Swings sideways on local X between -50 and +50, one full cycle about every 6.28 seconds.
/// </summary>
public class SpineDoorControl : MonoBehaviour
{
    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Driven by Time.time, so every door is in the same phase whenever it was spawned.
        tr.localPosition = Vector3.right * Mathf.Sin(Time.time) * 50;
    }
}
