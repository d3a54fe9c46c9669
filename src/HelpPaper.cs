/*
 * Hides its own object when clicked.
 */
using UnityEngine;

public class HelpPaper : MonoBehaviour
{
	void OnClick()
	{
		gameObject.SetActive(false);
	}
}
