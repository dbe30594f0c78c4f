#region

using UnityEngine;

#endregion

/// <summary>
/// Serializable so level entries can be edited in the Inspector inside other components.
/// </summary>
[System.Serializable]
public class LEVEL_OBJECT
{
    //Level Name
    public string LEVEL_NAME;
    //Needed BloodMoney
    public int NEEDED_BLOOD_MONEY;
    public int SWAG;
    public GameObject Level_Object;
}

// The game's states; no value is used yet.
public enum GAME_STATES
{
}

//! LevelManager controls how many levels there are and manage interaction between them

public class LevelManager : MonoBehaviour
{
    private static LevelManager _instance;

    /// <summary>
    /// Same lazy singleton as GameManager: it finds or creates a LevelManager, so it never returns
    /// null.
    /// </summary>
    public static LevelManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<LevelManager>();

                if (_instance == null)
                {
                    var go = new GameObject("LevelManager");
                    _instance = go.AddComponent<LevelManager>();
                }
            }

            return _instance;
        }
    }

    private void Awake()
    {
        // Only the first LevelManager is kept across scene loads; a later one is removed.
        if (Instance == this)
        {
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }

    public GAME_STATES gAME_STATES;
}
