/*
 * Moves one pooled trap along the controller's spline. Init fetches and activates the trap and
 * sets up the spline. Update places the trap at PingPong(time*0.2, 1), so it crosses end to end in
 * 5 seconds, and it stays idle while no trap is held.
 */
using UnityEngine;

public class Trap03Util : MonoBehaviour
{
    public SplineController controller;
    private GameObject trap;
    private float speed = 0.2f;

    public void Init(string _tag)
    {
        trap = ObjectPool.self.getObject(_tag);
        trap.SetActive(true);

        controller.Setup(true);
    }
    void Update()
    {
        if (trap == null) return;

        trap.transform.position = controller.getPoint(Mathf.PingPong(Time.time * speed, 1));
    }
    public void Recycle()
    {
        if (trap != null)
        {
            ObjectPool.self.addObject(trap);
            trap = null;
        }
    }
}
