/*
 * Plays a random bite or jump clip on one shared AudioSource. Each call swaps the clip and
 * restarts playback, so a new sound cuts off the one playing.
 */
using UnityEngine;

public class PlayEatingSound : MonoBehaviour
{

    public AudioClip[] sfxBytes;
    public AudioSource BytePerson;
    public AudioClip[] JumpSfx;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void JumpEffect()
    {
        int sfx = Random.Range(0, JumpSfx.Length);
        BytePerson.clip = JumpSfx[sfx];
        BytePerson.Play();
    }

    public void PlayByteSfx()
    {
        int sfx = Random.Range(0, sfxBytes.Length);
        BytePerson.clip = sfxBytes[sfx];
        BytePerson.Play();
    }
}
