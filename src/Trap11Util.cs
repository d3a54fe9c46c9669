/*
 * Spawns a pooled trap at every entry of positions and shifts each one sideways along its right
 * axis by shiftLength. The sides alternate, and the starting side is picked at random.
 */
using UnityEngine;

public class Trap11Util : MonoBehaviour
{
    public Transform[] positions;
    public float shiftLength;

    private GameObject[] traps;
    private int len = 0;

    private void Awake()
    {
        len = positions.Length;
        traps = new GameObject[positions.Length];
    }
    public void Init(string _tag)
    {
        // Random.Range(1, 3) returns 1 or 2, so the factor is -1 or 1. With shiftLength 2 and a
        // roll of 1, the traps sit at -2, +2, -2 and so on.
        float l = (Random.Range(1, 3) * 2 - 3) * shiftLength;

        for (int i = 0; i < len; i++)
        {
            traps[i] = ObjectPool.self.getObject(_tag);
            traps[i].transform.position = positions[i].position + positions[i].right * l;
            traps[i].transform.rotation = positions[i].rotation;
            traps[i].SetActive(true);
            l = -l;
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
