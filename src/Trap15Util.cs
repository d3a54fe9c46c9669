/*
 * Each entry of positions gets a pooled trap with even odds, because rolls below 50 out of 0 to 99
 * skip it. Spawned traps are kept in a list, which Recycle empties from the front, returning each
 * non-null trap to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class Trap15Util : MonoBehaviour
{
    public Transform[] positions;

    private List<GameObject> traps;
    private int len = 0;

    private void Awake()
    {
        len = positions.Length;
        traps = new List<GameObject>();
    }
    public void Init(string _tag)
    {
        GameObject trap;

        for (int i = 0; i < len; i++)
        {
            if (Random.Range(0, 100) < 50) continue;

            trap = ObjectPool.self.getObject(_tag);
            trap.transform.rotation = positions[i].rotation;
            trap.transform.position = positions[i].position;
            trap.SetActive(true);

            traps.Add(trap);
        }
    }
    public void Recycle()
    {
        while (traps.Count > 0)
        {
            if (traps[0] != null)
            {
                ObjectPool.self.addObject(traps[0]);
            }
            traps.RemoveAt(0);
        }
    }
}
