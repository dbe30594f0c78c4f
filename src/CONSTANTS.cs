/*
 * Holds the game's shared string keys and tags, UI panel numbers, level names and ad and
 * notification IDs in one static class. The const strings are compared against Collider2D tags and
 * scene names; for example, Enemy.OnTriggerEnter2D switches on PIRANHA, WATER, WATER_WAVE,
 * BOAT_END and SEEDS. It is each value, not the identifier, that has to match what the scene or
 * project uses.
 */
#region GLOBAL_CONSTANTS
public static class CONSTANTS
{
    #region ENEMY
    /// <summary>
    /// Most values repeat their identifier; changing a value means renaming the matching Unity tag
    /// as well, while renaming only the identifier touches code alone.
    /// </summary>
    public const string PIRANHA = "PIRANHA";
    public const string WATER = "WATER";
    public const string WATER_JUMP = "WATER_JUMP";
    public const string WATER_END = "WATER_END";
    public const string WATER_WAVE = "WATER_WAVE";
    public const string BOAT_END = "BOAT_END";
    public const string ENEMY = "ENEMY";
    public const string SOUND_COUNT = "SOUND_COUNT";
    public const string GRAPHICS_COUNT = "GRAPHICS_COUNT";
    public const string TAIL_COUNT = "TAIL_COUNT";
    public const string SPINES = "SPINES";
    public const string SCALES = "SCALES";
    public const string BLOOD_MONEY = "BLOOD_MONEY";
    public const string WEIGHT = "WEIGHT";
    public const string SEEDS = "SEEDS";
    public const string PROPELLER = "PROPELLER";
    public const string SOUND_VOLUME = "SOUND_VOLUME";
    public const string SWAG = "SWAG";
    #endregion

    #region UI
    /// <summary>
    /// These are plain ints with no enum behind them, so the compiler will not catch two panels
    /// sharing a number or a value outside 0 to 7.
    /// </summary>
    public const int MAIN_PANEL = 0;
    public const int UPGRADE_PANEL = 1;
    public const int UPGRADE_CHILD_PANEL = 2;
    public const int OPTION_PANEL = 3;
    public const int GOAL_PANEL = 4;
    public const int EXTRAS_MAIN_PANEL = 5;
    public const int EXTRAS_SUB_PANEL = 6;
    public const int IAP_SUB_PANEL = 7;
    #endregion

    #region SCENE_COUNT
    /// <summary>
    /// BoatSpawner.Start compares the active scene's name with these same strings written as
    /// literals, so renaming a scene means updating both places.
    /// </summary>
    public const string F_Level_0 = "F_Level_0";
    public const string F_Level_1 = "F_Level_1";
    public const string F_Level_2 = "F_Level_2";
    public const string F_Level_3 = "F_Level_3";
    public const string F_Level_4 = "F_Level_4";
    public const string F_Level_5 = "F_Level_5";
    public const string F_Level_6 = "F_Level_6";
    /// <summary>
    /// SCENE_LEVEL_COUNT sits among the scene names but is not one of them; BoatSpawner only
    /// matches F_Level_0 to F_Level_6.
    /// </summary>
    public const string SCENE_LEVEL_COUNT = "SCENE_LEVEL_COUNT";
    public const string PIRATE_DEAD = "PIRATE_DEAD";
    public const string BORDER = "BORDER";
    public const string AIR = "AIR";
    public const string FISH_SKIN_COLOR = "FISH_SKIN_COLOR";
    public const string HEAD_CLIP = "HEAD_CLIP";
    public const string MEAT_POINT = "MEAT_POINT";
    public const string MEAT = "MEAT";
    public const string BOAT = "BOAT";
    public const string GROUND_START = "GROUND_START";
    public const string GROUND_END = "GROUND_END";




    public const string PIRATE_HEAD = "PIRATE_HEAD";
    public const string PIRATE_ALERT = "PIRATE_ALERT";
    public const string CANNON = "CANNON";
    public const string TARGET = "TARGET";
    public const string ALIGATOR = "ALIGATOR";
    public const string SHARK = "SHARK";
    public const string WHALE = "WHALE";
    public const string DEATH_TEETH = "DEATH_TEETH";
    public const string WATER_EFFECT = "WATER_EFFECT";
    public const string EELS = "EELS";
    public const string LAVA = "LAVA";
    public const string STONE = "STONE";
    public const string ROCKET = "ROCKET";
    public const string DOOR = "DOOR";
    public const string WOODEN_LEG = "WOODEN_LEG";
    /// <summary>
    /// SPECIAL has the same value as WATER_EFFECT, so a tag check for one also matches the other,
    /// and the two cannot both be case labels in one switch because C# rejects duplicate case
    /// values.
    /// </summary>
    public const string SPECIAL = "WATER_EFFECT";
    public const string OBJECTIVE_LEVEL = "OBJECTIVE_LEVEL";
    public const string BOTTLE = "BOTTLE";
    public const string PARROT = "PARROT";
    public const string VOLLEY_BALL = "VOLLEY_BALL";
    public const string GOLD_PIECES = "GOLD_PIECES";
    public const string BOTTLES = "BOTTLES";
    public const string LEGGED_PIRATES = "LEGGED_PIRATES";
    public const string FOG = "FOG";
    public const string PIRAHNA_SPIRITS = "PIRAHNA_SPIRITS";
    public const string PREVIEW_SCENE_NAME = "PREVIEW_SCENE_NAME";
    public const string BEAM = "BEAM";
    public const string SINK_BOAT = "SINK_BOAT";
    public const string USE_CANON = "USE_CANON";
    #endregion

    #region apperence
    public const string PLAYER_VENTRAL_FIN = "PLAYER_VENTRAL_FIN";
    public const string PLAYER_DORSAL_FIN = "PLAYER_DORSAL_FIN";
    public const string PLAYER_MOUTH = "PLAYER_MOUTH";
    public const string PLAYER_JAWS = "PLAYER_JAWS";
    public const string PLAYER_FINS = "PLAYER_FINS";
    public const string PLAYER_HAT = "PLAYER_HAT";
    public const string PLAYER_SPECIAL = "PLAYER_SPECIAL";
    public const string PLAYER_WEAPON = "PLAYER_WEAPON";
    public const string DATA_UI = "DATA_UI";
    public const string OIL = "OIL";
    #endregion

    #region Objectivec Levels
    /// <summary>
    /// These are keys for levels 0 to 5, paired by identifier with the *_NAME strings below;
    /// LEVEL_4_GIANT_FALLS holds LEVEL_4_GIANTS_FALLS, and that spelling is what any stored or
    /// compared key carries.
    /// </summary>
    public const string LEVEL_0_THE_BAY = "LEVEL_0_THE_BAY";
    public const string LEVEL_1_DEVIL_JAWS = "LEVEL_1_DEVIL_JAWS";
    public const string LEVEL_2_THE_VILAGE = "LEVEL_2_THE_VILAGE";
    public const string LEVEL_3_CHAKACACKA_VOLCANO = "LEVEL_3_CHAKACACKA_VOLCANO";
    public const string LEVEL_4_GIANT_FALLS = "LEVEL_4_GIANTS_FALLS";
    public const string LEVEL_5_RIVER_FEARS = "LEVEL_5_RIVER_FEARS";
    #endregion

    #region objective level name
    /// <summary>
    /// Each name pairs with the key of the same prefix above; only the identifiers link them, so
    /// adding a level means adding both.
    /// </summary>
    public const string LEVEL_0_THE_BAY_NAME = "THE BAY";
    public const string LEVEL_1_DEVIL_JAWS_NAME = "DEVIL JAWS";
    public const string LEVEL_2_THE_VILAGE_NAME = "THE VILAGE";
    public const string LEVEL_3_CHAKACACKA_VOLCANO_NAME = "CHAKACACKA VOLCANO";
    public const string LEVEL_4_GIANT_FALLS_NAME = "GIANT FALLS";
    public const string LEVEL_5_RIVER_FEARS_NAME = "RIVER OF FEAR";
    #endregion

    #region tutorial
    public const string TUTORIAL = "TUTORIAL";
    #endregion

    #region coin
    public const string COIN = "COIN";
    #endregion

    #region flag
    public const string FLAG = "FLAG";
    #endregion

    #region objective keyword

    public const string OCTOPUS = "OCTOPUS";
    public const string TENTACLES = "TENTACLES";
    public const string UI_TUTORIAL = "UI_TUTORIAL";
    /// <summary>
    /// This is spelled like Unity's built-in MainCamera tag.
    /// </summary>
    public const string MainCamera = "MainCamera";
    public const string LEVEL_OBJECT_MANAGER = "LEVEL_OBJECT_MANAGER";
    public const string ENEMY_END = "ENEMY_END";
    /// <summary>
    /// This is still a const, so its value is compiled into each place that reads it, unlike the
    /// static fields below.
    /// </summary>
    public const string ONE_SIGNAL_APP_ID = "YOUR_ONESIGNAL_APP_ID";
    #endregion

    public const string SHOW_ADS = "SHOW_ADS";
    /// <summary>
    /// From here on the IDs are static fields, not const: they can be reassigned at run time, are
    /// read when used, and cannot serve as case labels or default parameter values.
    /// </summary>
    public static string Dravevo_Test_ID = "YOUR_TEST_DEVICE_ID_1";
    public static string GARVIRA_TEST_DEVICE = "YOUR_TEST_DEVICE_ID_2";
    public static string GARVIRA_TEST_DEVICE_0 = "YOUR_TEST_DEVICE_ID_3";
    public static string OLD_ONE_SIGNAL_APP_ID = "YOUR_OLD_ONESIGNAL_APP_ID";
    public static string MAC_TEST_DEVICE = "YOUR_TEST_DEVICE_ID_4";
    public static string ADMOB_APP_ID_ANDROID = "YOUR_ADMOB_APP_ID_ANDROID";
    public static string ADMOB_APP_ID_IOS = "YOUR_ADMOB_APP_ID_IOS";
    public static string FEED_US_ADMOB_ANDROID = "YOUR_FEED_US_ADMOB_APP_ID_ANDROID";
    public static string FEED_US_ADMOB_IOS = "YOUR_FEED_US_ADMOB_APP_ID_IOS";
    public static string FEED_US_ANDROID_INTER = "YOUR_FEED_US_INTERSTITIAL_ID_ANDROID";
    public static string FEED_US_IOS_INTER = "YOUR_FEED_US_INTERSTITIAL_ID_IOS";
    public static string TESTING_ID = "ca-app-pub-3940256099942544/6300978111";
    public static string testInterstitialID = "ca-app-pub-3940256099942544~3347511713";
}
#endregion
