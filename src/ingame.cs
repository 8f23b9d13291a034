/*
 * Runs the quiz round. Each question shows a random item sprite, taken either from the normal set
 * (answer O) or the altered set (answer X), and the player presses O or X. A right answer raises
 * the correct count, while a wrong one adds 100 seconds to the running timer. After each answer,
 * ShowResult blocks input, shows feedback, then asks the next question until ten are correct.
 * GameClear then records the results of processPoint.SetTime and SetIQ through userData, may show
 * an interstitial ad, and returns to the lobby.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ingame : MonoBehaviour
{
	GameObject	_googleAd			;
	_config     _config   			;
	userData	userData			;
	xmlReader	xmlReader			;
	sound		sound				;
	Animator 	anim 				;	
	processPoint processPoint		;

	
	/// <summary>
	/// Sprite number of the current item; item name indices are one lower.
	/// </summary>
	int 		questionId			;
	int 		questionOx			;
	/// <summary>
	/// True when the shown sprite is from the normal set, so O is the right answer.
	/// </summary>
	bool 		isCorrect 			;
   	/// <summary>
   	/// Counts every question asked, right or wrong, and feeds SetIQ at the end.
   	/// </summary>
   	int 		totalQuestionCount	;
   	int 		correctCount 		;
	/// <summary>
	/// Seconds elapsed plus 100 per wrong answer; this is the final time score.
	/// </summary>
	float 		timer   			;
	bool		isTimer				;
	/// <summary>
	/// Gate that ignores O and X presses while feedback is showing.
	/// </summary>
	bool 		isBtn 				;
	
	Image 		questionItemImage	;
	GameObject 	questionItem 		;
	Animator 	questionItemAnim    ;
	Text	uiLabelItemName	;
	Text	uiLabelTime 		;
	Text	uiLabelTimer 		;
	Text	uiLabelCorrect 		;
	Text	uiLabelCorrectCounter	;
	Text	uiLabelNotice1 		;
	Text	uiLabelNotice2		;
	Text	btnLabelBack		;
	Text	uiLabelResult;
	Text	uiLabelResultTimeScore;
	Text	uiLabelDevelop			;
		
	public void Start()
	{
		_googleAd = GameObject.Find("_googleAd");
		this._config          = GameObject.Find("_var").GetComponent<_config>();
		this.userData  = GameObject.Find("_var").GetComponent<userData>();
		this.xmlReader = GameObject.Find("_var").GetComponent<xmlReader>();
		this.sound     = GameObject.Find("_sound").GetComponent<sound>();
		anim = GameObject.Find("bg").GetComponent<Animator>();
		
		// processPoint must sit on this same GameObject.
		this.processPoint	= GetComponent<processPoint>();
		
		questionItem = GameObject.Find("spriteItem");
		questionItemAnim	= questionItem.GetComponent<Animator>();
		
		uiLabelResult = GameObject.Find("uiLabelResult").GetComponent<Text>();
		uiLabelItemName = GameObject.Find("uiLabelItemName").GetComponent<Text>();
		uiLabelTime = GameObject.Find("uiLabelTime").GetComponent<Text>();
		uiLabelTimer = GameObject.Find("uiLabelTimer").GetComponent<Text>();
		uiLabelCorrect = GameObject.Find("uiLabelCorrect").GetComponent<Text>();
		uiLabelCorrectCounter = GameObject.Find("uiLabelCorrectCounter").GetComponent<Text>();
		btnLabelBack = GameObject.Find("btnLabelBack").GetComponent<Text>();
		uiLabelNotice1 = GameObject.Find("uiLabelNotice1").GetComponent<Text>();
		uiLabelNotice2 = GameObject.Find("uiLabelNotice2").GetComponent<Text>();
		uiLabelResultTimeScore = GameObject.Find("uiLabelResultTimeScore").GetComponent<Text>();
		uiLabelDevelop = GameObject.Find("develop").GetComponent<Text>();
		
		questionItem.SetActive(false);					//item sprite 숨기고,
		totalQuestionCount = 0;							//총 문제수 0
		timer 	  		   = 0;						    //타이머 0
		correctCount	   = 0;							//답을 맞힌 횟수 0
		isTimer			   = false;						//isTimer 실행 안함
		isBtn			   = false;						//btn 반응 안함
		uiLabelResultTimeScore.text = string.Empty;
		
		// GameClear reads this count and always shows an ad when it equals 1.
		this.userData.IncreasePlayTimes();				//play time as from login ( process point )

		// The timer only starts in SetUILabel, after the first question is set up.
		SetQuestion();									//정답을 한 번 세팅
		SetUILabel();
	}
	
	public void Update ()
	{
		if(isTimer)
		{
			timer += Time.deltaTime;
			// N1 shows one decimal place, so 12.345 displays as 12.3.
			uiLabelTimer.text = timer.ToString("N1");
		}
	}
	
	public void SetUILabel ()
	{
		uiLabelResult.text 		= "";
		uiLabelItemName.text 	= "";
		uiLabelTime.text 		= this.xmlReader.UILabel(36);
		uiLabelTimer.text 		= "0";
		uiLabelCorrect.text 	= this.xmlReader.UILabel(20);
		uiLabelCorrectCounter.text = correctCount.ToString();
		uiLabelNotice1.text 	= this.xmlReader.UILabel(27);
		uiLabelNotice2.text 	= this.xmlReader.UILabel(38);
		btnLabelBack.text 		= this.xmlReader.UILabel(37);
		
		isTimer = true;
	}
	
	public void SetQuestion ()
	{
		totalQuestionCount++;							// 시간을 재는 누적 문제 수
		isBtn 			   = true;						// answer 가능
		questionId 		   = Random.Range(1, 165);		// 문제에 나올 아이템 고르기 1~164
		questionOx 		   = Random.Range(0, 2);		// 0 : true, 1 : false
		
		questionItemImage = questionItem.GetComponent<Image>();
		Sprite spriteItem = null;
		if(questionOx == 0) {
			spriteItem = Resources.Load("items/"+questionId, typeof(Sprite)) as Sprite;
			isCorrect = true;
		} else {
			// Altered sprites are named by item number plus a suffix; for example, id 7 loads
			// items_x/7_1.
			spriteItem = Resources.Load("items_x/"+questionId+"_"+1, typeof(Sprite)) as Sprite;
			isCorrect = false;
		}
		print( spriteItem );
		questionItemImage.sprite = spriteItem;
		questionItem.SetActive(true);
		questionItemAnim.Play("ingameSpriteItem_in");

		// In develop mode the right answer is printed on screen; any other mode clears that label.
		if(this._config.AppMode() == "develop")
		{
			if(isCorrect==true)		uiLabelDevelop.text = "CORRECT ANSWER : O";
			else if(isCorrect==false)uiLabelDevelop.text = "CORRECT ANSWER : X";
		}
		else	uiLabelDevelop.text = string.Empty;
	}
	
	public void ClickX ()
	{
		if(isBtn)
		{
			this.sound.PlayClick();
			// X is right only when the sprite is altered, so a normal sprite makes X wrong.
			if(isCorrect == true)	SetIncorrect();
			else					SetCorrect();
		}
	}
	
	public void btnO ()
	{
		if(isBtn)
		{
			this.sound.PlayClick();
			if(isCorrect == true)	SetCorrect();
			else					SetIncorrect();
		}
	}
	
	public void SetCorrect ()
	{
		questionItemAnim.Play("ingameSpriteItem_idle");
		anim.Play("ingameBg_highlight");
		correctCount++;
		uiLabelCorrectCounter.text = correctCount.ToString();
		StartCoroutine(ShowResult(true));
	}
	public void SetIncorrect ()
	{
		questionItemAnim.Play("ingameSpriteItem_idle");
		anim.Play("ingameBg_alert");
		// Penalty for a wrong answer: for example, 30.0 seconds of play with two misses ends at
		// 230.0.
		timer += 100;
		StartCoroutine(ShowResult(false));
	}
		
	public IEnumerator GameClear ()
	{
		// Shows the final time, then waits 1.5 seconds before saving and leaving.
		uiLabelResultTimeScore.text = timer.ToString("N1");
		uiLabelItemName.text 	 = this.xmlReader.UILabel(36);
		yield return new WaitForSeconds(1.5f);
		this.userData.SetRecordTime(this.processPoint.SetTime(timer));
		this.userData.SetRecordIQ(this.processPoint.SetIQ(totalQuestionCount, timer));
		// An ad always shows on the first play; on later plays it shows when Random.value is at
		// least 0.7, roughly three times in ten.
		if(this.userData.PlayTimes() == 1)				_googleAd.SendMessage("ShowInterstitial");
		else if(Random.value >= 0.7f)					_googleAd.SendMessage("ShowInterstitial");
		Application.LoadLevel("lobby");
	}
	
	public IEnumerator ShowResult (bool isAnswerCorrect)
	{
		// Stops the timer as soon as the tenth right answer lands, so the feedback delay below is
		// not counted.
		if(correctCount >= 10)	{
			isTimer = false;
		}
		isBtn   = false;										//버튼으로 더이상 상호작용하지 않는다.
		// Found before it is hidden, since GameObject.Find cannot return it once inactive; this
		// local reference is reused to show it again below.
		GameObject spriteItem = GameObject.Find("spriteItem");	//1. 아이템 sprite를 보이지 않게 하기.
		spriteItem.SetActive (false);
		switch(isAnswerCorrect)
		{
		case true:
			 uiLabelResult.text 	 = this.xmlReader.UILabel(17);
			 // ItemName is zero-based while sprite numbers start at 1, hence questionId-1.
			 uiLabelItemName.text 	 = this.xmlReader.ItemName(questionId-1);
			 this.sound.PlaySuccess();
			 break;
		case false:
			 uiLabelResult.text 	 = this.xmlReader.UILabel(19);
			 uiLabelItemName.text 	 = this.xmlReader.ItemName(questionId-1);
			 this.sound.PlayFail();
			 break;
		}
		yield return new WaitForSeconds (1);
		uiLabelResult.text 	 = string.Empty;
		uiLabelItemName.text = string.Empty;
		yield return new WaitForSeconds(0.2f);
	// With fewer than ten right answers the next question starts, and SetQuestion turns input back
	// on.
	if(correctCount <= 9)
	{
		spriteItem.SetActive(true);
		SetQuestion();
	}
	else if(correctCount >= 10) StartCoroutine(GameClear() );
}
	
	public void btnBack ()
	{
		this.sound.PlayClick();
		// Stops the timer before leaving; no score is saved on this path.
		isTimer = false;
		Application.LoadLevel("lobby");
	}
}
