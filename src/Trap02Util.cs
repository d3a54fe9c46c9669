/*
 * Init fills every entry of positions with a pooled trap, copying each pose before SetActive so
 * OnEnable handlers see the final placement. Recycle returns each trap to the pool. Recycle skips
 * null slots, so calling it before Init or calling it twice does nothing.
 */
using UnityEngine;

public class Trap02Util : MonoBehaviour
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
