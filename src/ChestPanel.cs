/*
 * Drives the chest opening screen. While the open button is visible, Update flashes a random
 * reward object each second. OpenChest, called after payment, hides the button and starts a
 * coroutine that plays the chest animation and draws a reward by weight. The reward is enlarged,
 * granted through its ChestContent, and then the screen is reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChestPanel : MonoBehaviour
{
	public GameObject button;
	public Collider backCollider;
	public GameObject glowObj;
	public List<GameObject> objs;
	public List<ChestItem> contents;
	public string aniName;

	
	private AudioSource openChestSound;

	private int showIdx;
	private float showTime;
	
	void Awake()
	{
		openChestSound = GameObject.Find("Music/UI_box_open").GetComponent<AudioSource>();
	}

	void OnEnable()
	{
		// Speed 0 holds the animation on its first frame until opening sets the speed to 1.
		animation[aniName].speed = 0;
		animation.Play(aniName);
		glowObj.SetActive(false);
		button.SetActive(true);
		
		for(int i = 0; i < objs.Count; i++)
		{
			objs[i].SetActive(false);
		}
	}
	

	
	void Update()
	{
		if(!button.activeSelf)
			return;
		
		showTime -= Time.deltaTime;
		if(showTime < 0)
		{
			// showTime starts at 0, so the first preview appears on the first frame.
			objs[showIdx].SetActive(false);
			showIdx = Random.Range(0, objs.Count);
			objs[showIdx].transform.localPosition = Vector3.zero;
			objs[showIdx].SetActive(true);
			showTime = 1;
		}
	}
	
	
	public void OpenChest()
	{
		button.SetActive(false);
		backCollider.enabled = false;
		
		// Hides the current preview so only the drawn reward is seen.
		objs[showIdx].SetActive(false);
		
		StartCoroutine(ExecuteOpenChest());
	}
	
	IEnumerator ExecuteOpenChest()
	{
		animation[aniName].speed = 1;
		yield return new WaitForSeconds(0.5f);
		glowObj.SetActive(true);
		openChestSound.Play();
		
		int totalProbabilities = 0;
		for(int i = 0; i < contents.Count; i++)
		{
			totalProbabilities += contents[i].probability;
		}
		
		// Weighted draw: with weights 5, 3 and 2 the roll lies in 0 to 10. A roll of 6.5 fails 6.5
		// < 5, becomes 1.5, then passes 1.5 < 3 and picks index 1.
		float probability = Random.Range(0, (float)totalProbabilities);
		int rewardIdx = 0;
		for(int i = 0; i < contents.Count; i++)
		{
			if(probability < contents[i].probability)
			{
				rewardIdx = i;
				break;
			}
			probability -= contents[i].probability;
		}
		
		// contents and objs share indices, so the drawn entry's object is shown, placed one unit
		// along negative z from the panel.
		objs[rewardIdx].transform.position = transform.position - Vector3.forward;
		objs[rewardIdx].SetActive(true);
		
		Vector3 scale = objs[rewardIdx].transform.localScale;
		TweenScale.Begin(objs[rewardIdx], 1, scale*3).method = UITweener.Method.EaseInOut;
		
		yield return new WaitForSeconds(1.5f);
		
		objs[rewardIdx].GetComponent<ChestContent>().Reward();
		
		objs[rewardIdx].SetActive(false);
		// Restoring the saved scale keeps the next tween from starting at three times the size.
		objs[rewardIdx].transform.localScale = scale;
		animation.Stop(aniName);
		animation[aniName].speed = 0;
		animation.Play(aniName);
		button.SetActive(true);
		glowObj.SetActive(false);
		backCollider.enabled = true;
	}
	
	[ContextMenu("sort")]
	void sort()
	{
		if(objs == null || objs.Count <= 0)
			return;
		
		for(int i = 0; i < objs.Count; i++)
		{
			for(int j = 0; j < objs.Count-1; j++)
			{
				if(objs[j].name.CompareTo(objs[j+1].name) > 0)
				{
					GameObject obj = objs[j];
					objs[j] = objs[j+1];
					objs[j+1] = obj;
				}
			}
		}
	}
}
