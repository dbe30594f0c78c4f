/*
 * Cycles the graphics and sound settings kept on GameManager and shows a sprite for each on two
 * buttons. OnEnable draws the sound icon from the stored SOUND_COUNT. Update mirrors both counts
 * into public fields every frame. The two Increase methods advance a count and wrap it back to 0
 * after 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionPanel : MonoBehaviour {
    public Image Graphics;
    public Image Sound;

    /// <summary>
    /// The sound button reads graphicsSprite and the graphics button SoundSprite, indexes 0 to 3,
    /// so each needs four entries.
    /// </summary>
    public Sprite[] graphicsSprite;
    public Sprite[] SoundSprite;

     public int sound_i, graphics_i;

    // Use this for initialization
    void Start () {
		
	}

	public void OnEnable(){

        getVolume();
	}

	// Update is called once per frame
	void Update () {
        // Copied every frame, so sound_i and graphics_i follow the latest GameManager values,
        // including changes made outside this panel.
        graphics_i = GameManager.Instance.GRAPHICS_COUNT;
        sound_i = GameManager.Instance.SOUND_COUNT;
	}

    public void IncreaseGraphics()
    {
        // The count goes up before the sprite is chosen: from 0, presses show indexes 1, 2 and 3,
        // and on 3 the count resets to 0, so the next press shows 1 again.
        GameManager.Instance.GRAPHICS_COUNT++;
        switch (GameManager.Instance.GRAPHICS_COUNT)
        {
            case 0:
                Graphics.sprite = SoundSprite[GameManager.Instance.GRAPHICS_COUNT];
                break;
            case 1:
                Graphics.sprite = SoundSprite[GameManager.Instance.GRAPHICS_COUNT];
                break;
            case 2:
                Graphics.sprite = SoundSprite[GameManager.Instance.GRAPHICS_COUNT];
                break;
            case 3:
                Graphics.sprite = SoundSprite[GameManager.Instance.GRAPHICS_COUNT];
                GameManager.Instance.GRAPHICS_COUNT = 0;
                break;
        }
    }
    public void getVolume()
    {
       switch(GameManager.Instance.SOUND_COUNT)
        {
            case 0:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                break;
            case 1:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                break;
            case 2:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                break;
            case 3:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                break;
        }
    }
    public void IncreaseVolume()
    {
        // The sprite for the current count is shown before the count advances, and a matching
        // volume is set: counts 0 to 3 give 0, 0.3, 0.65 and 1, then count 3 wraps to 0.
        switch (GameManager.Instance.SOUND_COUNT)
        {
            case 0:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                GameManager.Instance.SOUND_VOLUME = 0f;
                GameManager.Instance.SOUND_COUNT++;
                break;
            case 1:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                GameManager.Instance.SOUND_VOLUME = 0.3f;
                GameManager.Instance.SOUND_COUNT++;
                break;
            case 2:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                GameManager.Instance.SOUND_VOLUME = 0.65f;
                GameManager.Instance.SOUND_COUNT++;
                break;
            case 3:
                Sound.sprite = graphicsSprite[GameManager.Instance.SOUND_COUNT];
                GameManager.Instance.SOUND_VOLUME = 1f;
                GameManager.Instance.SOUND_COUNT=0;
                break;
        }
    }
}
