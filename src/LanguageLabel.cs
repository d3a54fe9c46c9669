using UnityEngine;

/// <summary>
/// Each time it is enabled, hides all six language labels, then shows only the English one and
/// stores it in curLabel.
/// </summary>
public class LanguageLabel : MonoBehaviour
{
	public GameObject enLabel;
	public GameObject cnLabel;
	public GameObject krLabel;
	public GameObject jpLabel;
	public GameObject ruLabel;
	public GameObject spLabel;
	[HideInInspector]public GameObject curLabel;
	
	void OnEnable()
	{
		enLabel.SetActive(false);
		cnLabel.SetActive(false); 
		krLabel.SetActive(false);
		jpLabel.SetActive(false); 
		ruLabel.SetActive(false);
		spLabel.SetActive(false);

		enLabel.SetActive(true);
		curLabel = enLabel;


	}
}
