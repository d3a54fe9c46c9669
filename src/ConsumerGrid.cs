/*
 * Holds a prefab reference; its Start and Update do nothing.
 */
using UnityEngine;

public class ConsumerGrid : MonoBehaviour
{
	public GameObject prefab;
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
