/*
 * Init draws one trap from the pool and puts it at a random entry of positions. With a 50 percent
 * roll, the trap's Trap08Trigger is set high and the trap is raised 5 units, so only a down player
 * passes. Recycle pools the trap and forgets it.
 */
using UnityEngine;

public class Trap08Util : MonoBehaviour
{
    public Transform[] positions;

    private GameObject trap;

    private int len = 0;

    private void Awake()
    {
        len = positions.Length;
    }

    public void Init(string _tag)
    {
        int idx = Random.Range(0, len);

        trap = ObjectPool.self.getObject(_tag);
        trap.transform.position = positions[idx].position;

        if (Random.Range(0, 100) < 50)
        {
            Trap08Trigger tt = trap.GetComponentInChildren<Trap08Trigger>();
            if (tt != null)
            {
                tt.SetHigh(true);
                trap.transform.position += Vector3.up * 5f;
            }
        }
        trap.transform.rotation = positions[idx].rotation;
        trap.SetActive(true);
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
