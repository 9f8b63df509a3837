/*
 * Gives the tremor clip to the AudioSource at Start, then plays it on each collision.
 */
using UnityEngine;

public class TremorSoundController : MonoBehaviour
{

    public AudioClip tremor;

    void Start ()
    {
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = tremor;
    }

    void OnCollisionEnter2D ()
    {
        GetComponent<AudioSource>().Play();
    }
}
