/*
 * Quit dialog: Escape or Cancel hides it, and Confirm quits the application.
 */
using UnityEngine;

public class GameExit : MonoBehaviour
{
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Cancel();
		}
	}
	
	public void Show()
	{
		gameObject.SetActive(true);
	}

	void Cancel()
	{
		gameObject.SetActive(false);
	}

	void Confirm()
	{
		Application.Quit();
	}
}
