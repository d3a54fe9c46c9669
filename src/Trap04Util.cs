/*
 * Awake sizes the traps array once to match positions. Init puts a pooled trap at every position,
 * setting position and rotation before activation. Recycle hands back every non-null slot and
 * clears it, so repeated calls do nothing.
 */
using UnityEngine;

public class Trap04Util : MonoBehaviour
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
