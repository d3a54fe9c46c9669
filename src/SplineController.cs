using UnityEngine;

/// <summary>
/// A Catmull-Rom curve through its children, taken as nodes in their order.
/// </summary>
public class SplineController : MonoBehaviour
{
    private Transform[] nodes;

    public void Setup(bool hideNodes)
    {
        nodes = new Transform[transform.childCount];
        for (int i = 0; i < nodes.Length; i++)
        {
            nodes[i] = transform.GetChild(i);
            if (hideNodes)
                nodes[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// t from 0 (the first node) to 1 (the last); needs two nodes at least.
    /// </summary>
    public Vector3 getPoint(float t)
    {
        int last = nodes.Length - 1;
        float f = t * last;
        int i = Mathf.Clamp((int)f, 0, last - 1);
        float u = f - i;

        Vector3 p0 = nodes[Mathf.Clamp(i - 1, 0, last)].position;
        Vector3 p1 = nodes[i].position;
        Vector3 p2 = nodes[i + 1].position;
        Vector3 p3 = nodes[Mathf.Clamp(i + 2, 0, last)].position;

        return 0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (u * u) + (3 * p1 - p0 - 3 * p2 + p3) * (u * u * u));
    }
}
