using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Road blocks and traps, found by tag; the scene holds them all, inactive.
/// </summary>
public class ObjectPool : MonoBehaviour
{
    public static ObjectPool self;

    public List<GameObject> objects;

    private List<GameObject> unused;

    private void Awake()
    {
        self = this;
        unused = new List<GameObject>(objects);
    }

    /// <summary>
    /// Hands out an unused object of that tag, still inactive so the caller places it first; null
    /// when all are in use.
    /// </summary>
    public GameObject getObject(string tag)
    {
        for (int i = 0; i < unused.Count; i++)
        {
            if (unused[i].tag == tag)
            {
                GameObject obj = unused[i];
                unused.RemoveAt(i);
                return obj;
            }
        }
        return null;
    }

    public void addObject(GameObject obj)
    {
        obj.SetActive(false);
        unused.Add(obj);
    }
}
