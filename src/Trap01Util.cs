/*
 * Init takes one trap from the pool by tag and places it at a random entry of positions. Recycle
 * returns the trap and clears the reference, so a second Recycle does nothing. Half the time the
 * trap's Trap01Trigger is marked high and the trap is lifted 5 units, so it can then be passed
 * only while the player is down.
 */
using UnityEngine;

public class Trap01Util : MonoBehaviour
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
            Trap01Trigger tt = trap.GetComponentInChildren<Trap01Trigger>();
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
