/*
 * Component whose Start and Update callbacks do nothing.
 */
using UnityEngine;

public class ChildPanelUtil : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
