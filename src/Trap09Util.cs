/*
 * Places one pooled trap at a random entry of positions. The pool lookup uses the trapTag field,
 * whose default is "trap 09", and the _tag argument is not read. Recycle returns the trap and
 * clears the reference.
 */
using UnityEngine;

public class Trap09Util : MonoBehaviour
{
    public string trapTag = "trap 09";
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

        trap = ObjectPool.self.getObject(trapTag);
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
