/*
 * Copies GameManager.SOUND_VOLUME into this object's AudioSource in Awake and every frame, so
 * volume changes take effect on the next frame.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour
{
    public AudioSource audioSource;

    private void Awake()
    {
        audioSource = gameObject.GetComponent<AudioSource>();
        audioSource.volume = GameManager.Instance.SOUND_VOLUME;
    }

    private void Start()
    {
    }

    private void Update()
    {
        audioSource.volume = GameManager.Instance.SOUND_VOLUME;
    }
}
