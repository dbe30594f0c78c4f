/*
 * Dresses the piranha to match the upgrade levels held in GameManager: Start passes SCALES, JAWS,
 * SPINES and FINS to the update methods, and each uses its level as an index into
 * PLAYER_BODY_PART's sprite arrays. A level past an array's end throws, and only updateJaws
 * catches and logs that.
 */
using UnityEngine;

public class Piranha : MonoBehaviour
{
    public PLAYER_BODY_PART pLAYER_BODY_PART;

    // Use this for initialization
    private void Start()
    {
        updateScale(GameManager.Instance.SCALES);
        updateJaws(GameManager.Instance.JAWS);
        updateSpine(GameManager.Instance.SPINES);
        updateFine(GameManager.Instance.FINS);
    }

    // Update is called once per frame
    private void Update()
    {
    }

    /// <summary>
    /// The body takes the SCALES level's sprite.
    /// </summary>
    public void updateScale(int x)
    {
        pLAYER_BODY_PART.BODY_RENDERER.sprite = pLAYER_BODY_PART.BODY_SPRITES[x];
    }

    public void updateJaws(int x)
    {
        try
        {
            pLAYER_BODY_PART.DOWN_TEETH_RENDERER.sprite = pLAYER_BODY_PART.DOWN_TEETH_SPRITES[x];
            pLAYER_BODY_PART.UPPER_TEETH_RENDERER.sprite = pLAYER_BODY_PART.UPPER_TEETH_SPRITES[x];
        }
        catch (System.Exception e)
        {
            Debug.Log("updateJaws EXCEPTION" + e);
        }
    }

    public void updateSpine(int x)
    {
        pLAYER_BODY_PART.DOWN_FIN_RENDERER.sprite = pLAYER_BODY_PART.DOWN_FIN_SPRITES[x];
        pLAYER_BODY_PART.UPPER_FINE_RENDERER.sprite = pLAYER_BODY_PART.UPPER_FINE_SPRITES[x];
    }

    /// <summary>
    /// This writes the same renderer as updateSpine, and Start calls it second, so the down fin
    /// ends up showing DOWN_FIN_SPRITES[FINS].
    /// </summary>
    public void updateFine(int x)
    {
        pLAYER_BODY_PART.DOWN_FIN_RENDERER.sprite = pLAYER_BODY_PART.DOWN_FIN_SPRITES[x];
    }
}
