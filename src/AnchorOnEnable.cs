/*
 * Each time this object is enabled, it tells its UIAnchor to reStretch.
 */
using UnityEngine;

public class AnchorOnEnable : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<UIAnchor>().reStretch = true;
    }
}
