/*
 * Plays a countdown before the quiz. After 0.5 seconds it shows the timer, brand and ready labels,
 * and after another 0.5 seconds Update starts counting down from 3. The labels hide in the last
 * half second, and at zero Go plays a timer sound and loads the ingame scene after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class ingameReady : MonoBehaviour
{
	xmlReader xmlReader;
	sound     sound;
	float			timer          ;
	bool            isTimer        ;
	public GameObject uiLabelTimer	  ;
	public GameObject uiLabelBrand	  ;
	public GameObject uiLabelReady 	  ;
	Text            labelTimer     ;
	public void Start()
	{
		this.sound     = GameObject.Find("_sound").GetComponent<sound>();
		labelTimer     = uiLabelTimer.GetComponent<Text>();
		isTimer        = false;
		uiLabelTimer.SetActive(false);
		uiLabelBrand.SetActive(false);
		uiLabelReady.SetActive(false);
		StartCoroutine(Ready());
	}
	
	public void Update()
	{
		if(isTimer)
		{
			timer -= Time.deltaTime;
			// N0 rounds to a whole number, so 2.6 shows as 3; below 0.5, where the display would
			// read 0, the labels are cleared instead.
			if(timer >= 0.5f)labelTimer.text = timer.ToString("N0");
			else{
				labelTimer.text = string.Empty;
				uiLabelBrand.SetActive(false);
				uiLabelReady.SetActive(false);
			}
			if(timer <= 0)
			{
				// Cleared first so that Go starts only once, not on every later frame.
				isTimer = false;
				StartCoroutine(Go());
			}
		}
	}
	
	public IEnumerator Ready ()
	{
		yield return new WaitForSeconds(0.5f);
		uiLabelTimer.SetActive(true);
		uiLabelBrand.SetActive(true);
		uiLabelReady.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		timer = 3;
		isTimer = true;
	}
	
	public IEnumerator Go ()
	{
		yield return new WaitForSeconds(0.2f);
		this.sound.PlayTimer();
		Application.LoadLevel("ingame");
	}
}
