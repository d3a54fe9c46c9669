/*
 * Each time it is enabled, grants one of item "20010" and shows a dialog. The dialog tweens in
 * over 1 second, tweens back after 3 seconds, and is deactivated 1 second later.
 */
using UnityEngine;
using System.Collections;

public class DailyDialog : MonoBehaviour {

	public GameObject dialog;
	public Color fromColor;
	public Color toColor;
	public Vector3 fromScale;
	public Vector3 toScale;


	void OnEnable()
	{
		ConsumerItem.AddAmountById("20010", 1);
		ShowDialog();
	}
	
	void ShowDialog(){
		TweenColor.Begin(dialog, 1, fromColor, toColor);
		TweenScale.Begin(dialog, 1, fromScale, toScale);
		
		StartCoroutine(HideDialog());
	}
	
	IEnumerator HideDialog()
	{
		yield return new WaitForSeconds(3);
		TweenColor.Begin(dialog, 1, toColor, fromColor);
		TweenScale.Begin(dialog, 1, toScale, fromScale);

		yield return new WaitForSeconds(1);
		
		dialog.SetActive(false);
	}
}
