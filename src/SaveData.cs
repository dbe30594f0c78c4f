/*
 * Static helpers over Unity PlayerPrefs, so values persist between sessions under string keys; the
 * class is a MonoBehaviour but its helpers need no instance. TARGET and TUTORIAL store their
 * status through the integer pair.
 */
using UnityEngine;

public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Stores a bool as 1 or 0; any exception is logged rather than thrown.
    /// </summary>
    public static void SetBool(string key, bool state)
    {
        try
        {
            if (state)
                PlayerPrefs.SetInt(key, 1);
            else
                PlayerPrefs.SetInt(key, 0);
        }
        catch (System.Exception exception)
        {
            Debug.Log(string.Empty + exception);
        }
    }

    /// <summary>
    /// Only a stored 1 reads as true; an absent key reads 0 and gives false.
    /// </summary>
    public static bool GetBool(string key)
    {
        int value = PlayerPrefs.GetInt(key);
        if (value == 1)
            return true;
        else
            return false;
    }

    public static void setIntegerValue(string key, int val)
    {
        PlayerPrefs.SetInt(key, val);
    }
    public static int getIntegerValue(string key, int defaultval)
    {
        return PlayerPrefs.GetInt(key, defaultval);
    }

    public static void setstringValue(string key, string val)
    {
        PlayerPrefs.SetString(key, val);
    }
    public static string getStringValue(string key)
    {
        return PlayerPrefs.GetString(key);
    }
    public static void setfloatValue(string key, float val)
    {
        PlayerPrefs.SetFloat(key, val);
    }
    public static float getfloatValue(string key, float defaultval)
    {
        return PlayerPrefs.GetFloat(key, defaultval);
    }
    public static float getfloatValue(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }
    /// <summary>
    /// Removes every key, including the TARGET and TUTORIAL statuses.
    /// </summary>
    public static void DeletDataFromDisk()
    {
        PlayerPrefs.DeleteAll();
    }
}
