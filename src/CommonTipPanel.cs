/*
 * Shows a timed tip: init stores the text and duration, OnEnable applies them, and Update hides
 * the object when the countdown runs out.
 */
using UnityEngine;

public class CommonTipPanel : MonoBehaviour {

	public UILabel TipLabel;

	private float DelayTime;
	private string Tip;

	public void init(string tip,float t){
		Tip = tip;
		DelayTime = t;
	}

	private float count_down = 0;
	
	void OnEnable () {
		count_down = DelayTime;
		TipLabel.text = Tip;
	}
	
	void Update () {
		if(count_down > 0){
			count_down -= Time.deltaTime;
		}else{
			gameObject.SetActive(false);
		}
	}
}
