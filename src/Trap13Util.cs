/*
 * Chooses one random entry of positions, takes a pooled trap by tag, copies that entry's pose and
 * activates the trap. Recycle gives the trap back to the pool once and forgets it.
 */
using UnityEngine;

public class Trap13Util : MonoBehaviour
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
