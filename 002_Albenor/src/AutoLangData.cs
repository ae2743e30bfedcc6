/*
 * Component that pairs UI labels with indexes and logs each label's text together with its
 * computed language entry id.
 */
using UnityEngine;

[System.Serializable]
public class AutoLangInfo
{
    public UILabel lable;
    public int lableIndex;
}

public class AutoLangData : MonoBehaviour {

    public int moduleId;
    public int UIID;

    public AutoLangInfo[] lableList;

    public void WriteToMainLangData(string path)
    {
        for(int i=0;i<lableList.Length;i++)
        {
            // For example moduleId 3, UIID 2 and lableIndex 5 give 3000 + 200 + 5 = 3205.
            int entryId=moduleId*1000+UIID*100+lableList[i].lableIndex;
            Debug.Log("entryId["+entryId+"]text["+lableList[i].lable.text+"]");
        }
    }
}
