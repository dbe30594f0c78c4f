/*
 * Keeps one persistent, game-wide object that exposes saved player progress and drives
 * interstitial ads. Most public lowercase-led fields pair with an uppercase property. The getter
 * rereads the value from SaveData under a fixed key, falling back to a default, and caches it in
 * the field. The setter writes the field and the store together. Instance finds or creates the
 * object lazily, and Awake keeps it across scene loads. LateUpdate forces a cleanup every 60
 * frames. Ads flow from RequestInterstitial to HandleOnAdLoaded to ShowAdd, so an ad is shown as
 * soon as it loads.
 */
#region

using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using Object = UnityEngine.Object;

#endregion

#region PUBLIC_ENUM_VARIABLES
// Body parts that can be upgraded, in the order of CanvasAnimationHandler.SelectUpgradeType.
public enum BODY_PART_TYPE
{
    /// <summary>
    /// Members take the values 0 to 4 in declaration order, SEEDS being 0 and SCALES 4, so
    /// inserting or reordering a member shifts every later value.
    /// </summary>
    SEEDS,
    FINS,
    SPINES,
    JAWS,
    SCALES
}
#endregion

//! GameManager holds all game related data

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Cached singleton, filled on the first Instance read and reused while the object exists.
    /// </summary>
    private static GameManager _instance;

    /// <summary>
    /// Fields that have a matching property below are public, so the Inspector and other scripts
    /// can set them, but only the property stores a value; every property read overwrites the field
    /// with the stored value, so a direct write to the field is lost on the next read.
    /// </summary>
    public float sOUND_VOLUME;
    /// <summary>
    /// Private, unlike its neighbours, so outside code reaches this value only through SOUND_COUNT.
    /// </summary>
    private int sOUND_COUNT;
    private int gRAPHICS_COUNT;
    public int fISH_SKIN_COLOR;
    public int mEAT_MONEY;
    public int vENTRAL_FIN;
    public int dORSAL_FIN;
    public int mOUTH;
    public int jAWS;
    public int fINS;
    public int hAT;
    /// <summary>
    /// Fields with no matching property, such as this one, the SPECIALS flags and the counters
    /// below, are never written to SaveData here, so each run starts them from their Inspector or
    /// default value.
    /// </summary>
    public int LANG_DATA;
    public int sWAG;
    public int sPECIAL;
    public bool SPECIALS_0;
    public bool SPECIALS_1;
    public bool SPECIALS_2;
    public bool SPECIALS_3;
    public bool SPECIALS_4;
    public bool SPECIALS_5;
    public bool SPECIALS_6;
    public bool SPECIALS_7;
    public bool SPECIALS_8;
    public int wEAPON;
    public int UPGRADE_TYPE;
    public BODY_PART_TYPE bODY_PART_TYPE;
    public int sCALES;
    public float wEIGHT;
    public int sEEDS;
    public int sCENE_LEVEL_COUNT;
    public int COLOR_CODE;
    public int HEALTH_CODE;

    public int tORPIDOS;
    public int cLASSIC;
    public int bOMBINHAS;

    public int sINK_BOAT;
    public int pIRATE_DEAD;
    public int uSE_CANON;
    public int hEADCLIP_PIRATES;
    public int gOLD_PIECES;
    public int pARROTS;
    public int bOTTLES;
    public int lEGGED_PIRATES;
    public int GHOST_BOAT;
    public int fLAGS;
    public int TENTACLES;
    public int PIRATE_OCTOPUS;
    public int ROCKET_BOAT;
    public int tORPIDOS_EAT;
    public int sPIRITS_BOATS;

    public int sPINES;

    public float bLOOD_MONEY;
    public int Blood_Count;
    public int FIRST_JUMP;
    public int FIRST_LITRE;
    public int CLEAR_AREA_6;
    public int tUTORIAL;

    /// <summary>
    /// Ad status written by Main_Admob's handlers: 0 after a failed load, 1 when an ad opens, 2
    /// when it closes; this class never sets it.
    /// </summary>
    public int IS_ADS_PLAYING;

    public bool sHOW_ADS;

    public string lAST_SCENE_NAME;

    public ArrayList myArrayList = new ArrayList();
    public int oBJECTIVE_LEVELS;

    public int OBJECTIVE_LEVEL
    {
        get
        {
            // The default is 1 rather than 0, so a save with no stored value starts at objective
            // level 1.
            oBJECTIVE_LEVELS = SaveData.getIntegerValue("OBJECTIVE_LEVEL", 1);
            return oBJECTIVE_LEVELS;
        }
        set
        {
            oBJECTIVE_LEVELS = value;
            SaveData.setIntegerValue("OBJECTIVE_LEVEL", oBJECTIVE_LEVELS);
        }
    }

    //current selected level
    public int GAME_LEVEL;

    /// <summary>
    /// Latest interstitial; each RequestInterstitial call replaces it with a new ad object, and
    /// ShowAdd checks it for null before use.
    /// </summary>
    private InterstitialAd interstitial;

    public int SPEED_BOAT_SPAWN;

    public static GameManager Instance
    {
        get
        {
            // Unity's overloaded null check also treats a destroyed GameManager as null, so after
            // destruction the next read searches the scene again.
            if (_instance == null)
            {
                _instance = FindObjectOfType<GameManager>();

                // With no GameManager in the scene, a new one is created; its Awake runs inside
                // AddComponent, where the Instance lookup finds this same component, so it is the
                // one kept across scene loads.
                if (_instance == null)
                {
                    var go = new GameObject("GameManager");
                    _instance = go.AddComponent<GameManager>();
                }
            }

            return _instance;
        }
    }

    private void Awake()
    {
        // The first GameManager survives scene loads; a later one, as when its scene loads again,
        // is removed.
        if (Instance == this)
        {
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // DestroyImmediate removes the duplicate at once, so its Start and LateUpdate never
            // run.
            DestroyImmediate(gameObject);
        }
    }


    // Use this for initialization
    private void Start()
    {
    }


    private string appID = string.Empty;
    private string bannerID = string.Empty;
    private string interstitialID = string.Empty;
    private string videoID = string.Empty;
    private string nativeBannerID = string.Empty;

    public void initAdmob()
    {
        string admobID = CONSTANTS.FEED_US_ADMOB_ANDROID;
        MobileAds.Initialize(admobID);
    }
    public void onInterstitialEvent()
    {

        // Requests an ad only while the stored SHOW_ADS flag is false; because HandleOnAdLoaded
        // shows the ad on arrival, a successful load ends in a displayed ad.
        if (!Instance.SHOW_ADS)
        {
            this.RequestInterstitial();
        }
    }
    private void RequestInterstitial()
    {
        var adUnitId = CONSTANTS.FEED_US_ANDROID_INTER;
        // Creates a new ad object per call; the handlers are attached before LoadAd so the load
        // and failure events reach this class.
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.OnAdLoaded += this.HandleOnAdLoaded;
        interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
        interstitial.OnAdOpening += this.HandleOnAdOpened;
        interstitial.OnAdClosed += this.HandleOnAdClosed;
        interstitial.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;
        this.interstitial.LoadAd(request);
    }


    public void ShowAdd()
    {
        // Shows only an ad that has finished loading; a null or still-loading ad leads to a fresh
        // request instead, which then displays itself through HandleOnAdLoaded once it loads.
        if (this.interstitial != null && this.interstitial.IsLoaded())
        {
            Debug.Log("ADS LOAD And Show");

            this.interstitial.Show();

        }
        else
        {
            Debug.Log("ADS NOT SHOWING");
            RequestInterstitial();

        }

    }
    /// <summary>
    /// Runs when a request finishes loading and shows the ad right away, so in this class loading
    /// an ad also means displaying it.
    /// </summary>
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {

        print("HandleAdLoaded event received");
        ShowAdd();
    }

    /// <summary>
    /// A failure only logs the message; nothing tries again until ShowAdd or onInterstitialEvent is
    /// called again.
    /// </summary>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleFailedToReceiveAd event received with message: "
            + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");

    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }


    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }



    /// <summary>
    /// No default is passed, so a missing key yields whatever SaveData.getfloatValue falls back to.
    /// </summary>
    public float SOUND_VOLUME
    {
        get
        {
            sOUND_VOLUME = SaveData.getfloatValue("SOUND_VOLUME");
            return sOUND_VOLUME;
        }
        set
        {
            sOUND_VOLUME = value;
            SaveData.setfloatValue("SOUND_VOLUME", sOUND_VOLUME);
        }
    }

    /// <summary>
    /// Every read goes to SaveData, so reading a property in a loop or every frame repeats the
    /// lookup each time.
    /// </summary>
    public int SCENE_LEVEL_COUNT
    {
        get
        {
            sCENE_LEVEL_COUNT = SaveData.getIntegerValue("SCENE_LEVEL_COUNT", 0);
            return sCENE_LEVEL_COUNT;
        }
        set
        {
            sCENE_LEVEL_COUNT = value;
            SaveData.setIntegerValue("SCENE_LEVEL_COUNT", sCENE_LEVEL_COUNT);
        }
    }

    public int SEEDS
    {
        get
        {
            sEEDS = SaveData.getIntegerValue("SEEDS", 0);
            return sEEDS;
        }
        set
        {
            sEEDS = value;
            SaveData.setIntegerValue("SEEDS", sEEDS);
        }
    }

    public int SWAG
    {
        get
        {
            sWAG = SaveData.getIntegerValue("SWAG", 0);
            return sWAG;
        }
        set
        {
            sWAG = value;
            SaveData.setIntegerValue("SWAG", sWAG);
        }
    }

    public float WEIGHT
    {
        get
        {
            // Weight reads as 5.0 while nothing is stored yet.
            wEIGHT = SaveData.getfloatValue("WEIGHT", 5.0f);
            return wEIGHT;
        }
        set
        {
            wEIGHT = value;
            SaveData.setfloatValue("WEIGHT", wEIGHT);
        }
    }

    // pirates
    public int PIRATE_DEAD
    {
        get
        {
            pIRATE_DEAD = SaveData.getIntegerValue("PIRATE_DEAD", 0);
            return pIRATE_DEAD;
        }
        set
        {
            pIRATE_DEAD = value;
            SaveData.setIntegerValue("PIRATE_DEAD", pIRATE_DEAD);
        }
    }

    // spines
    public int SPINES
    {
        get
        {
            sPINES = SaveData.getIntegerValue("SPINES", 0);
            return sPINES;
        }
        set
        {
            sPINES = value;
            SaveData.setIntegerValue("SPINES", sPINES);
        }
    }

    // scales
    public int SCALES
    {
        get
        {
            sCALES = SaveData.getIntegerValue("SCALES", 0);
            return sCALES;
        }
        set
        {
            sCALES = value;
            SaveData.setIntegerValue("SCALES", sCALES);
        }
    }


    //SINK BOAT

    public int SINK_BOAT
    {
        get
        {
            sINK_BOAT = SaveData.getIntegerValue("SINK_BOAT", 0);
            return sINK_BOAT;
        }
        set
        {
            sINK_BOAT = value;
            SaveData.setIntegerValue("SINK_BOAT", sINK_BOAT);
        }
    }
    // CANON
    public int USE_CANON
    {
        get
        {
            uSE_CANON = SaveData.getIntegerValue("USE_CANON", 0);
            return uSE_CANON;
        }
        set
        {
            uSE_CANON = value;
            SaveData.setIntegerValue("USE_CANON", uSE_CANON);
        }
    }

    /// <summary>
    /// Runs on every 60th frame, such as frames 60, 120 and 180 (about once a second at 60 fps). It
    /// forces a full garbage collection and starts unloading assets that are no longer referenced.
    /// Because this object survives scene loads, the cleanup keeps running in every scene.
    /// </summary>
    private void LateUpdate()
    {
        if (Time.frameCount % 60 == 0)
        {
            System.GC.Collect(); // force garbage collecting
            Resources.UnloadUnusedAssets(); //unload unused assets
        }
    }

    //COLOR_SKIN
    public int FISH_SKIN_COLOR
    {
        get
        {
            fISH_SKIN_COLOR = SaveData.getIntegerValue("FISH_SKIN_COLOR", 0);
            return fISH_SKIN_COLOR;
        }
        set
        {
            fISH_SKIN_COLOR = value;
            SaveData.setIntegerValue("FISH_SKIN_COLOR", fISH_SKIN_COLOR);
        }
    }
    //GOLD
    public int GOLD_PIECES
    {
        get
        {
            gOLD_PIECES = SaveData.getIntegerValue("GOLD_PIECES", 0);
            return gOLD_PIECES;
        }
        set
        {
            gOLD_PIECES = value;
            SaveData.setIntegerValue("GOLD_PIECES", gOLD_PIECES);
        }
    }

    //HEADCLICKD
    public int HEADCLIP_PIRATES
    {
        get
        {
            // The stored key is HEAD_CLIP, not the property name; PARROTS, FLAGS, MEAT_MONEY,
            // LAST_SCENE_NAME and SPIRITS_BOATS also use keys that differ from their names, so
            // changing a key string would leave values already saved unreachable.
            hEADCLIP_PIRATES = SaveData.getIntegerValue("HEAD_CLIP", 0);
            return hEADCLIP_PIRATES;
        }
        set
        {
            hEADCLIP_PIRATES = value;
            SaveData.setIntegerValue("HEAD_CLIP", hEADCLIP_PIRATES);
        }
    }

    //PARROT
    public int PARROTS
    {
        get
        {
            pARROTS = SaveData.getIntegerValue("PARROT", 0);
            return pARROTS;
        }
        set
        {
            pARROTS = value;
            SaveData.setIntegerValue("PARROT", pARROTS);
        }
    }

    //BLOOD

    public float BLOOD_MONEY
    {
        get
        {
            bLOOD_MONEY = SaveData.getfloatValue("BLOOD_MONEY", 0.0f);
            return bLOOD_MONEY;
        }
        set
        {
            bLOOD_MONEY = value;
            SaveData.setfloatValue("BLOOD_MONEY", bLOOD_MONEY);
        }
    }


    // Meat & Potiions & badges

    public int MEAT_MONEY
    {
        get
        {
            // A missing MEAT_POINT key reads as 999999999, so a save with nothing stored reports
            // that amount until a value is written.
            mEAT_MONEY = SaveData.getIntegerValue("MEAT_POINT", 999999999);
            return mEAT_MONEY;
        }
        set
        {
            mEAT_MONEY = value;
            SaveData.setIntegerValue("MEAT_POINT", mEAT_MONEY);
        }
    }


    //-PREVIEW

    public string LAST_SCENE_NAME
    {
        get
        {
            // Stored under PREVIEW_SCENE_NAME with no default passed, so a missing key returns
            // whatever SaveData.getStringValue gives.
            lAST_SCENE_NAME = SaveData.getStringValue("PREVIEW_SCENE_NAME");
            return lAST_SCENE_NAME;
        }
        set
        {
            lAST_SCENE_NAME = value;
            SaveData.setstringValue("PREVIEW_SCENE_NAME", lAST_SCENE_NAME);
        }
    }

    //Ventral Fin

    public int VENTRAL_FIN
    {
        get
        {
            // The appearance parts from here down to SPECIAL are stored under PLAYER_-prefixed
            // keys, and each defaults to 0.
            vENTRAL_FIN = SaveData.getIntegerValue("PLAYER_VENTRAL_FIN", 0);
            return vENTRAL_FIN;
        }
        set
        {
            vENTRAL_FIN = value;
            SaveData.setIntegerValue("PLAYER_VENTRAL_FIN", vENTRAL_FIN);
        }
    }

    //Dorsal Fin

    public int DORSAL_FIN
    {
        get
        {
            dORSAL_FIN = SaveData.getIntegerValue("PLAYER_DORSAL_FIN", 0);
            return dORSAL_FIN;
        }
        set
        {
            dORSAL_FIN = value;
            SaveData.setIntegerValue("PLAYER_DORSAL_FIN", dORSAL_FIN);
        }
    }

    //Mouth

    public int MOUTH
    {
        get
        {
            mOUTH = SaveData.getIntegerValue("PLAYER_MOUTH", 0);
            return mOUTH;
        }
        set
        {
            mOUTH = value;
            SaveData.setIntegerValue("PLAYER_MOUTH", mOUTH);
        }
    }

    //Jaws

    public int JAWS
    {
        get
        {
            jAWS = SaveData.getIntegerValue("PLAYER_JAWS", 0);
            return jAWS;
        }
        set
        {
            jAWS = value;
            SaveData.setIntegerValue("PLAYER_JAWS", jAWS);
        }
    }

    //Fins

    public int FINS
    {
        get
        {
            fINS = SaveData.getIntegerValue("PLAYER_FINS", 0);
            return fINS;
        }
        set
        {
            fINS = value;
            SaveData.setIntegerValue("PLAYER_FINS", fINS);
        }
    }

    //Weapon

    public int WEAPON
    {
        get
        {
            wEAPON = SaveData.getIntegerValue("PLAYER_WEAPON", 0);
            return wEAPON;
        }
        set
        {
            wEAPON = value;
            SaveData.setIntegerValue("PLAYER_WEAPON", wEAPON);
        }
    }

    //Hat

    public int HAT
    {
        get
        {
            hAT = SaveData.getIntegerValue("PLAYER_HAT", 0);
            return hAT;
        }
        set
        {
            hAT = value;
            SaveData.setIntegerValue("PLAYER_HAT", hAT);
        }
    }

    //Special

    public int SPECIAL
    {
        get
        {
            sPECIAL = SaveData.getIntegerValue("PLAYER_SPECIAL", 0);
            return sPECIAL;
        }
        set
        {
            sPECIAL = value;
            SaveData.setIntegerValue("PLAYER_SPECIAL", sPECIAL);
        }
    }

    //BOTTLES
    public int BOTTLES
    {
        get
        {
            bOTTLES = SaveData.getIntegerValue("BOTTLES", 0);
            return bOTTLES;
        }
        set
        {
            bOTTLES = value;
            SaveData.setIntegerValue("BOTTLES", bOTTLES);
        }
    }

    //PIRAHNA SPIRITS

    public int SPIRITS_BOATS
    {
        get
        {
            sPIRITS_BOATS = SaveData.getIntegerValue("PIRAHNA_SPIRITS", 0);
            return sPIRITS_BOATS;
        }
        set
        {
            sPIRITS_BOATS = value;
            SaveData.setIntegerValue("PIRAHNA_SPIRITS", sPIRITS_BOATS);
        }
    }

    //SHOW_ADS

    public bool SHOW_ADS
    {
        get
        {
            // Read through SaveData.GetBool with no default; onInterstitialEvent requests ads only
            // while this is false.
            sHOW_ADS = SaveData.GetBool("SHOW_ADS");
            return sHOW_ADS;
        }
        set
        {
            sHOW_ADS = value;
            SaveData.SetBool("SHOW_ADS", sHOW_ADS);
        }
    }

    //Tutorial
    public int TUTORIAL
    {
        get
        {
            tUTORIAL = SaveData.getIntegerValue("TUTORIAL", 0);
            return tUTORIAL;
        }
        set
        {
            tUTORIAL = value;
            SaveData.setIntegerValue("TUTORIAL", tUTORIAL);
        }
    }

    //LEGGED PIRATES
    public int LEGGED_PIRATES
    {
        get
        {
            lEGGED_PIRATES = SaveData.getIntegerValue("LEGGED_PIRATES", 0);
            return lEGGED_PIRATES;
        }
        set
        {
            lEGGED_PIRATES = value;
            SaveData.setIntegerValue("LEGGED_PIRATES", lEGGED_PIRATES);
        }
    }

    //FLAGS

    public int FLAGS
    {
        get
        {
            fLAGS = SaveData.getIntegerValue("FLAG", 0);
            return fLAGS;
        }
        set
        {
            fLAGS = value;
            SaveData.setIntegerValue("FLAG", fLAGS);
        }
    }

    public int SOUND_COUNT
    {
        get
        {
            sOUND_COUNT = SaveData.getIntegerValue("SOUND_COUNT", 0);
            return sOUND_COUNT;
        }
        set
        {
            sOUND_COUNT = value;
            SaveData.setIntegerValue("SOUND_COUNT", sOUND_COUNT);
        }
    }

    public int GRAPHICS_COUNT
    {
        get
        {
            gRAPHICS_COUNT = SaveData.getIntegerValue("GRAPHICS_COUNT", 0);
            return gRAPHICS_COUNT;
        }
        set
        {
            gRAPHICS_COUNT = value;
            SaveData.setIntegerValue("GRAPHICS_COUNT", gRAPHICS_COUNT);
        }
    }
}
