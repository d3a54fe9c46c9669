/*
 * Init places one pooled trap at a randomly chosen entry of positions, copying position and
 * rotation before activating it. Recycle returns the trap to the pool and clears the reference.
 */
using UnityEngine;

public class Trap06Util : MonoBehaviour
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
