/*
 * Serializable containers that let the Inspector hold piranha sprite sets. PLAYER_BODY_PART pairs
 * each part's sprite array, indexed by upgrade level, with the renderer that shows it; Piranha
 * copies one entry per part into the matching renderer. The smaller classes each wrap a single
 * sprite array.
 */
using UnityEngine;

[System.Serializable]
public class PLAYER_BODY_PART
{
    public Sprite[] BODY_SPRITES;

    public Sprite[] TAIL;
    public Sprite[] UPPER_FINE_SPRITES;
    public Sprite[] UPPER_TEETH_SPRITES;
    public Sprite[] DOWN_TEETH_SPRITES;
    public Sprite[] MIDDLE_FIN_SPRITES;
    public Sprite[] DOWN_FIN_SPRITES;

    /// <summary>
    /// Renderers that receive the chosen sprites; each must be assigned before the Piranha method
    /// that writes it runs.
    /// </summary>
    public SpriteRenderer BODY_RENDERER;

    public SpriteRenderer TAIL_RENDERER;
    public SpriteRenderer UPPER_FINE_RENDERER;
    public SpriteRenderer UPPER_TEETH_RENDERER;
    public SpriteRenderer DOWN_TEETH_RENDERER;
    public SpriteRenderer MIDDLE_FIN_RENDERER;
    public SpriteRenderer DOWN_FIN_RENDERER;
}

[System.Serializable]
public class BODY
{
    public Sprite[] body;
}

[System.Serializable]
public class VENTRAL_FIN
{
    public Sprite[] ventral_fin;
}

[System.Serializable]
public class DORSAL_FIN
{
    public Sprite[] dorsal_fin;
}

[System.Serializable]
public class CAUDAL_FIN
{
    public Sprite[] caudal_fin;
}

[System.Serializable]
public class ANAL_FIN
{
    public Sprite[] anal_fin;
}

[System.Serializable]
public class MOUTH
{
    public Sprite[] mouth;
}

[System.Serializable]
public class OPEN_MOUTH
{
    public Sprite[] open_mouth;
}
