using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// While the runner runs, keeps road blocks from the pool laid ahead of it, in the order of
/// blockTags; each block is sent Init with its trap tag, and Recycle once it is left behind.
/// </summary>
public class RoadManager : MonoBehaviour
{
    public string[] blockTags;
    /// <summary>
    /// The trap tag of each block tag, in the same order.
    /// </summary>
    public string[] trapTags;
    public float blockLength = 50;
    public float aheadDistance = 100;
    public float behindDistance = 10;

    private Queue<GameObject> blocks = new Queue<GameObject>();
    private Vector3 roadEnd;
    private int next;

    private void Awake()
    {
        roadEnd = transform.position;
    }

    private void Update()
    {
        if (Player.self.m_playerState != PlayerState.normal) return;

        float z = Player.self.transform.position.z;
        while (roadEnd.z < z + aheadDistance)
        {
            GameObject block = ObjectPool.self.getObject(blockTags[next]);
            block.transform.position = roadEnd;
            block.SetActive(true);
            block.SendMessage("Init", trapTags[next]);
            blocks.Enqueue(block);

            roadEnd += Vector3.forward * blockLength;
            next = (next + 1) % blockTags.Length;
        }
        while (blocks.Count > 0 && blocks.Peek().transform.position.z + blockLength < z - behindDistance)
        {
            GameObject block = blocks.Dequeue();
            block.SendMessage("Recycle");
            ObjectPool.self.addObject(block);
        }
    }
}
