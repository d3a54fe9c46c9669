/*
 * Places one pooled trap at a random entry of positions and sets its localScale from this
 * component's field, which defaults to one. Every reuse therefore takes this spawner's scale,
 * however the pooled object was last sized. Recycle returns the trap and clears the reference.
 */
using UnityEngine;

public class Trap10Util : MonoBehaviour
{
    public Vector3 localScale = Vector3.one;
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
        trap.transform.localScale = localScale;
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
