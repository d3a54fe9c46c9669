/*
 * Fills a random subset of positions with pooled traps. Each entry is skipped when Random.Range(0,
 * 100) is below 50, a one-in-two chance, so anything from none to all of them may appear. Recycle
 * drains the list from the front and pools each non-null trap.
 */
using UnityEngine;
using System.Collections.Generic;

public class Trap14Util : MonoBehaviour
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
