using UnityEngine;

/// <summary>
/// Settings screen: on enable the sliders load the persisted music and effect volumes, and every
/// change writes straight back. OpenHomeWeb opens the persisted home page URL.
/// </summary>
public class OptionsPanel : MonoBehaviour
{
	public UISlider musicSilder;
	public UISlider effectSlider;
	
	void OpenHomeWeb()
	{
		Debug.Log( "open home page " + PersistValues.self.HomePageURL );
		Application.OpenURL(PersistValues.self.HomePageURL);
	}
	
	void OnEnable()
	{
		musicSilder.sliderValue = PersistValues.self.MusicVolumn;
		effectSlider.sliderValue = PersistValues.self.EffectVolumn;
	}
	
	void OnEffectChange(float vol)
	{
		PersistValues.self.EffectVolumn = vol;
	}
	
	void OnMusicChange(float vol)
	{
		PersistValues.self.MusicVolumn = vol;
	}
}
