/*
 * Plays the assigned audio source on every 2D collision with this object.
 */
using UnityEngine;

public class AudioTrigger : MonoBehaviour
{
    public AudioSource audioSource;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        audioSource.Play();
    }
}
