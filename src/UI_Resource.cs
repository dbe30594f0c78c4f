/*
 * Serializable entries whose STATUS is persisted in PlayerPrefs under the entry's HEAD, reading 0
 * when nothing is stored.
 */
using UnityEngine;

[System.Serializable]
public class TARGET
{
    public string HEAD;
    public string CONTENT;
    public int sTATUS;

    public int STATUS
    {
        get
        {
            // Every read reloads from storage and overwrites the serialized sTATUS, so an
            // Inspector value is replaced, and entries sharing a HEAD share one status.
            sTATUS = SaveData.getIntegerValue(HEAD, 0);
            return sTATUS;
        }
        set
        {
            sTATUS = value;
            SaveData.setIntegerValue(HEAD, sTATUS);
        }
    }
}

[System.Serializable]
public class TUTORIAL
{
    public string HEAD;
    public int sTATUS;
    public Sprite Images;

    public string content;

    public int STATUS
    {
        get
        {
            sTATUS = SaveData.getIntegerValue(HEAD, 0);
            return sTATUS;
        }
        set
        {
            sTATUS = value;
            SaveData.setIntegerValue(HEAD, sTATUS);
        }
    }
}
