/*
 * Any trigger entry sends an Active message to trapObject's components.
 */
using UnityEngine;

public class TrapActiver : MonoBehaviour
{
    public GameObject trapObject;

    private void OnTriggerEnter()
    {
        trapObject.SendMessage("Active");
    }
}
