// Small replacement for the NGUI library (not NGUI): the controls a player taps or drags, which
// pass what happened on with SendMessage.
using UnityEngine;

/// <summary>
/// On a tap, while enabled, sends functionName to target (its own object when none) with the
/// button's object.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled)
			(target != null ? target : gameObject).SendMessage(functionName, gameObject);
	}
}

/// <summary>
/// A tap flips it; a change sends functionName to eventReceiver with the new value.
/// </summary>
public class UICheckbox : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;

	private bool isCheckedValue;

	public bool isChecked
	{
		get { return isCheckedValue; }
		set
		{
			if (isCheckedValue == value)
				return;
			isCheckedValue = value;
			eventReceiver.SendMessage(functionName, value);
		}
	}

	void OnClick()
	{
		isChecked = !isChecked;
	}
}

/// <summary>
/// Setting the value sends functionName to eventReceiver with it.
/// </summary>
public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;

	private float value;

	public float sliderValue
	{
		get { return value; }
		set
		{
			this.value = value;
			eventReceiver.SendMessage(functionName, value);
		}
	}
}
