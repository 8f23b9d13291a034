/*
 * Runs the opening splash screen. It finds the shared xmlReader and three text labels, then chains
 * coroutines: brand and company labels appear after 0.3 seconds, clear 1.5 seconds later, and the
 * lobby scene loads after another 0.5 seconds, about 2.3 seconds in all.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class _pre : MonoBehaviour
{
	xmlReader 	xmlReader	 ;
	Text		uiLabelBrand1;
	Text		uiLabelBrand2;
	Text		uiLabelCompany;
	public void Start()
	{
		// Each lookup needs an object with that exact name in the scene; GameObject.Find returns
		// null otherwise and the chained GetComponent call throws.
		this.xmlReader = GameObject.Find("_var").GetComponent<xmlReader>();
		uiLabelBrand1   = GameObject.Find("uiLabelBrand1").GetComponent<Text>();
		uiLabelBrand2   = GameObject.Find("uiLabelBrand2").GetComponent<Text>();
		uiLabelCompany  = GameObject.Find("uiLabelCompany").GetComponent<Text>();
		StartCoroutine(ShowBrand());
	}
	
	public IEnumerator ShowBrand ()
	{
		yield return new WaitForSeconds(0.3f);
		uiLabelBrand1.text  = this.xmlReader.UILabel(11);
		uiLabelBrand2.text  = this.xmlReader.UILabel(14);
		uiLabelCompany.text = this.xmlReader.UILabel(41);
		// Each step starts the next coroutine itself, so this chain alone fixes the order and
		// timing.
		StartCoroutine(LoadLobby());
	}
	
	public IEnumerator LoadLobby ()
	{
		yield return new WaitForSeconds(1.5f);
		uiLabelBrand1.text  = string.Empty;
		uiLabelBrand2.text  = string.Empty;
		uiLabelCompany.text = string.Empty;
		StartCoroutine(LoadScene());
	}
	
	public IEnumerator LoadScene ()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("lobby");
	}
}
