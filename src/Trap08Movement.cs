/*
 * Moves two stones in lockstep between their start and end markers. PingPong(time*2, 1) carries
 * both from start to end in 0.5 seconds and back in another 0.5.
 */
using UnityEngine;

public class Trap08Movement : MonoBehaviour
{
    public Transform lStone;
    public Transform rStone;
    public Transform lStart;
    public Transform lEnd;
    public Transform rStart;
    public Transform rEnd;

    public float moveTime;

    // Update is called once per frame
    void Update()
    {
        moveTime = Mathf.PingPong(Time.time * 2, 1);

        lStone.position = Vector3.Lerp(lStart.position, lEnd.position, moveTime);
        rStone.position = Vector3.Lerp(rStart.position, rEnd.position, moveTime);
    }
}
