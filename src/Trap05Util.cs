/*
 * Init spawns one pooled trap per entry of positions and copies that entry's pose before
 * activating it. Recycle returns the filled slots to the pool and nulls them, which makes
 * recycling twice, or before any Init, do nothing.
 */
using UnityEngine;

public class Trap05Util : MonoBehaviour
{
    public Transform[] positions;

    private GameObject[] traps;
    private int len = 0;

    private void Awake()
    {
        len = positions.Length;
        traps = new GameObject[positions.Length];
    }

    public void Init(string _tag)
    {
        for (int i = 0; i < len; i++)
        {
            traps[i] = ObjectPool.self.getObject(_tag);
            traps[i].transform.position = positions[i].position;
            traps[i].transform.rotation = positions[i].rotation;
            traps[i].SetActive(true);
        }
    }
    public void Recycle()
    {
        for (int i = 0; i < len; i++)
        {
            if (traps[i] != null)
            {
                ObjectPool.self.addObject(traps[i]);
                traps[i] = null;
            }
        }
    }
}
