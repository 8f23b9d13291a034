/*
 * Shows a paged item catalogue. Ten button labels show item names from xmlReader for the current
 * page, where slot n on page p is item index p*10+n. The previous and forward buttons move pageId
 * within range and refresh the labels. An item button opens a popup with that item's name,
 * resource text and sprite, and close hides it; every button plays a click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class book : MonoBehaviour
{
	xmlReader 	xmlReader ;
	userData 	userData  ;
	sound 		sound     ;

	/// <summary>
	/// Zero-based page number; page p covers item indices p*10 through p*10+9.
	/// </summary>
	int			pageId    ;
	
	public Text btnItemLabel0;
	public Text btnItemLabel1;
	public Text btnItemLabel2;
	public Text btnItemLabel3;
	public Text btnItemLabel4;
	public Text btnItemLabel5;
	public Text btnItemLabel6;
	public Text btnItemLabel7;
	public Text btnItemLabel8;
	public Text btnItemLabel9;
	
	public GameObject windowItem;				//window item popup

	public void Start()
	{
		this.xmlReader = GameObject.Find("_var").GetComponent<xmlReader>();
		this.userData  = GameObject.Find("_var").GetComponent<userData>();
		this.sound     = GameObject.Find("_sound").GetComponent<sound>();
		pageId  = 0;			
		windowItem.SetActive(false);
		Text uiLabelBtnBack  ;
		uiLabelBtnBack  = GameObject.Find("btnLabelBack").GetComponent<Text>();
		uiLabelBtnBack.text = this.xmlReader.UILabel(12);
		Text uiLabelTitle ;
		uiLabelTitle  = GameObject.Find("uiLabelTitle").GetComponent<Text>();
		// The English title joins two labels with a space; other languages use only the first
		// label.
		if(this.userData.IsEnglish() == true)	uiLabelTitle.text = this.xmlReader.UILabel(39) + " " + this.xmlReader.UILabel(40);
		else									uiLabelTitle.text = this.xmlReader.UILabel(39);
		Text uiLabelNotice ;
		uiLabelNotice = GameObject.Find("uiLabelNotice").GetComponent<Text>();
		uiLabelNotice.text = this.xmlReader.UILabel(34);
		SetBtnLabel();
	}	
	
	public void BtnBack()
	{
		this.sound.PlayClick();
		Application.LoadLevel("lobby");
	}
	
	public void SetBtnLabel()
	{
		btnItemLabel0.text = this.xmlReader.ItemName(pageId*10+0);
		btnItemLabel1.text = this.xmlReader.ItemName(pageId*10+1);
		btnItemLabel2.text = this.xmlReader.ItemName(pageId*10+2);
		btnItemLabel3.text = this.xmlReader.ItemName(pageId*10+3);
		btnItemLabel4.text = this.xmlReader.ItemName(pageId*10+4);
		btnItemLabel5.text = this.xmlReader.ItemName(pageId*10+5);
		btnItemLabel6.text = this.xmlReader.ItemName(pageId*10+6);
		btnItemLabel7.text = this.xmlReader.ItemName(pageId*10+7);
		btnItemLabel8.text = this.xmlReader.ItemName(pageId*10+8);
		btnItemLabel9.text = this.xmlReader.ItemName(pageId*10+9);
	}
	
	public void BtnPrevious ()
	{
		this.sound.PlayClick();
		pageId--;
		// Clamps at the first page, so pressing previous on page 0 only reloads the same labels.
		if(pageId < 0)	pageId = 0;
		SetBtnLabel();
	}
	
	public void BtnFoward ()
	{
		this.sound.PlayClick();
		pageId++;
		// The last allowed page is ItemCount()/10 by integer division. For example, with 164 items
		// it is 16, whose slots hold indices 160 to 169.
		if(pageId > this.xmlReader.ItemCount()/10)	pageId = this.xmlReader.ItemCount()/10;
		SetBtnLabel();
	}
	
	public void BtnItem (int id)
	{
		this.sound.PlayClick();
		// The popup is activated before the Find calls below, because GameObject.Find only returns
		// active objects.
		windowItem.SetActive(true);
		// id is the slot number from the button; for example, page 2 slot 3 gives item 23.
		int itemId = pageId*10 + id;
		Text	uiLabelItemName ;
		Text	uiLabelResource ;
		Image	uiSpriteItem ;

		uiLabelItemName  = GameObject.Find("uiLabelItemName").GetComponent<Text>();
		uiLabelResource  = GameObject.Find("uiLabelResource").GetComponent<Text>();
		uiSpriteItem = GameObject.Find("uiSpriteItem").GetComponent<Image>();
		uiLabelItemName.text = this.xmlReader.ItemName(itemId);
		// The resource line is label 35, a colon, then the item's resource name.
		uiLabelResource.text = this.xmlReader.UILabel(35) + " : " + this.xmlReader.ResourceName(itemId);
		// Sprite files are numbered from 1 while item indices start at 0, hence itemId+1.
		uiSpriteItem.sprite = Resources.Load("items/"+(itemId+1), typeof(Sprite)) as Sprite;
	}
	
	public void BtnClose ()
	{
		this.sound.PlayClick();
		windowItem.SetActive(false);
	}
}
