/*
 * Loads two XML tables from Resources and serves localized text by numeric id. MakeArray runs as a
 * coroutine from Start and reads each data/record element into parallel English and Korean lists,
 * so id n refers to the nth record in file order. The lookups pick the list from userData's
 * language at each call. They return empty text for an id past the end, which is also what callers
 * get before loading finishes.
 */
using System;
using System.Collections;
using System.Xml;
[Serializable()]
public class xmlReader : UnityEngine.MonoBehaviour
{
    private userData userData;
    
    private UnityEngine.TextAsset asset;
    
    private XmlDocument doc;
    
    private System.Xml.XmlNodeList nodes;
    
    private bool isLoaded;
    
    private UnityScript.Lang.Array nameEnglishArray;
    
    private UnityScript.Lang.Array nameKoreanArray;
    
    private UnityScript.Lang.Array nameResourceEnglishArray;
    
    private UnityScript.Lang.Array nameResourceKoreanArray;
    
    private UnityScript.Lang.Array uiEnglishArray;
    
    private UnityScript.Lang.Array uiKoreanArray;
    
    public virtual void Start()
    {
        this.userData = this.GetComponent<userData>();
        this.isLoaded = false;
        this.nameEnglishArray = new UnityScript.Lang.Array();
        this.nameKoreanArray = new UnityScript.Lang.Array();
        this.nameResourceEnglishArray = new UnityScript.Lang.Array();
        this.nameResourceKoreanArray = new UnityScript.Lang.Array();
        this.uiEnglishArray = new UnityScript.Lang.Array();
        this.uiKoreanArray = new UnityScript.Lang.Array();
        // The lists are created before the coroutine starts, so lookups made in the meantime see
        // empty lists rather than null.
        StartCoroutine(this.MakeArray());
    }
    
    public virtual System.Collections.IEnumerator MakeArray()
    {
        this.asset = ((UnityEngine.TextAsset)(UnityEngine.Resources.Load("xml/item")));
        // Yielding the loaded asset pauses the coroutine for one frame; the load itself has
        // already finished.
        yield return this.asset;
        this.doc = new XmlDocument();
        // A null resolver stops the parser from fetching external entities or DTDs.
        this.doc.XmlResolver = null;
        this.doc.LoadXml(this.asset.text);
        this.nodes = this.doc.SelectNodes("data/record");
        System.Collections.IEnumerator itemEnumerator;
        itemEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.nodes);
        // Each record adds exactly one entry to each of the four lists, which keeps their indices
        // aligned. A record missing one of the child elements makes SelectSingleNode return null,
        // and reading InnerText then throws and ends the coroutine.
        while (itemEnumerator.MoveNext())
        {
            System.Xml.XmlNode node = ((System.Xml.XmlNode)(itemEnumerator.Current));
            this.nameEnglishArray.Add(node.SelectSingleNode("nameenglish").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(itemEnumerator, node);
            this.nameKoreanArray.Add(node.SelectSingleNode("namekorean").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(itemEnumerator, node);
            this.nameResourceEnglishArray.Add(node.SelectSingleNode("ingredientsenglish").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(itemEnumerator, node);
            this.nameResourceKoreanArray.Add(node.SelectSingleNode("ingredientskorean").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(itemEnumerator, node);
        }
        this.asset = ((UnityEngine.TextAsset)(UnityEngine.Resources.Load("xml/ui")));
        yield return this.asset;
        // A new document replaces the item document, whose lists are already filled.
        this.doc = new XmlDocument();
        this.doc.XmlResolver = null;
        this.doc.LoadXml(this.asset.text);
        this.nodes = this.doc.SelectNodes("data/record");
        System.Collections.IEnumerator uiEnumerator;
        uiEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.nodes);
        while (uiEnumerator.MoveNext())
        {
            System.Xml.XmlNode node = ((System.Xml.XmlNode)(uiEnumerator.Current));
            this.uiEnglishArray.Add(node.SelectSingleNode("uienglish").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(uiEnumerator, node);
            this.uiKoreanArray.Add(node.SelectSingleNode("uikorean").InnerText);
            UnityScript.Lang.UnityRuntimeServices.Update(uiEnumerator, node);
        }
        this.isLoaded = true;
    }
    
    public virtual string UILabel(int id)
    {
        string result;
        result = null;
        // The bound comes from the English list only, since the Korean list is filled in the same
        // loop and has the same length. For example, with 44 records ids 0 to 43 resolve and 44
        // returns empty text.
        if ((id <= (this.uiEnglishArray.length - 1)))
        {
            string customLanguage = this.userData.CustomLanguage();
            // A language other than english or korean leaves result null.
            if ((customLanguage == "english"))
            {
                result = this.uiEnglishArray[id].ToString();

            }
            else if ((customLanguage == "korean"))
            {
                result = this.uiKoreanArray[id].ToString();

            }
        }
        else
        {
            result = string.Empty;
            UnityEngine.MonoBehaviour.print((">> uiLabel is null. uiLabel ID : " + id));
        }
        return result;
    }
    
    /// <summary>
    /// Item and resource names use the same lookup as UILabel, but over the lists read from
    /// xml/item.
    /// </summary>
    public virtual string ItemName(int id)
    {
        string result;
        result = null;
        if ((id <= (this.nameEnglishArray.length - 1)))
        {
            string customLanguage = this.userData.CustomLanguage();
            if ((customLanguage == "english"))
            {
                result = this.nameEnglishArray[id].ToString();

            }
            else if ((customLanguage == "korean"))
            {
                result = this.nameKoreanArray[id].ToString();

            }
        }
        else
        {
            result = string.Empty;
            UnityEngine.MonoBehaviour.print((">> item name null item ID : " + id));
        }
        return result;
    }
    
    public virtual string ResourceName(int id)
    {
        string result;
        result = null;
        if ((id <= (this.nameResourceEnglishArray.length - 1)))
        {
            string customLanguage = this.userData.CustomLanguage();
            if ((customLanguage == "english"))
            {
                result = this.nameResourceEnglishArray[id].ToString();

            }
            else if ((customLanguage == "korean"))
            {
                result = this.nameResourceKoreanArray[id].ToString();

            }
        }
        else
        {
            result = string.Empty;
            UnityEngine.MonoBehaviour.print((">> item name null item ID : " + id));
        }
        return result;
    }
    
    /// <summary>
    /// The count is the number of records in xml/item, and it is 0 before MakeArray has read them.
    /// </summary>
    public virtual int ItemCount()
    {
        return this.nameEnglishArray.length;
    }
}
