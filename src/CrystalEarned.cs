/*
 * Singleton popup for crystals earned. ShowDialog sets the amount and tweens the dialog in over
 * 0.5 seconds. HideDialog tweens it back out after 2 seconds and deactivates it 1 second later.
 */
using UnityEngine;
using System.Collections;

public class CrystalEarned : MonoBehaviour {

	public static CrystalEarned self;

	public GameObject dialog;
	public UILabel amountLabel;
	public Color fromColor;
	public Color toColor;
	public Vector3 fromScale;
	public Vector3 toScale;

	void Awake()
	{
		// Set in Awake so other code can reach the popup through CrystalEarned.self.
		self = this;
	}

	public void ShowDialog(int amount){
		amountLabel.text = "" + amount;
		dialog.SetActive(true);
		TweenColor.Begin(dialog, 0.5f, fromColor, toColor);
		TweenScale.Begin(dialog, 0.5f, fromScale, toScale);
		
		StartCoroutine(HideDialog());
	}

	IEnumerator HideDialog()
	{
		yield return new WaitForSeconds(2);
		TweenColor.Begin(dialog, 0.5f, toColor, fromColor);
		TweenScale.Begin(dialog, 0.5f, toScale, fromScale);
		
		yield return new WaitForSeconds(1);
		
		dialog.SetActive(false);
	}
}
