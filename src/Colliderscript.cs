/*
 * Handles the player's trigger pickups, sorted by tag. A matched object is destroyed, and most
 * matches also play the attached AudioSource and then bump a counter or change gravity. Update
 * polls the counters each frame. It zeroes gravity while pillcount equals maxPill, and loads an
 * ending scene once realcount or notrealcount equals exactly 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
[RequireComponent(typeof(AudioSource))]

public class Colliderscript : MonoBehaviour
{

    public AudioClip firstAudioClip;
    public AudioClip secondAudioClip;

 [SerializeField]
 private int maxPill = 10;
 [SerializeField]
 private int pillcount;
 [SerializeField]
 private int realcount;
 [SerializeField]
 private int notrealcount;


    // Use this for initialization
    void Start () {

        AudioClip audioClip = GetComponent<AudioSource>().clip;

    }

    void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.tag == "pills")
        {

            GetComponent<AudioSource> ().Play ();
            Destroy (other.gameObject);
            pillcount ++;
        }	
        if (other.gameObject.tag == "real")
        {

            GetComponent<AudioSource> ().Play ();
            Destroy (other.gameObject);
            realcount ++;
        }
        if (other.gameObject.tag == "notreal")
        {

            GetComponent<AudioSource> ().Play ();
            Destroy (other.gameObject);
            notrealcount ++;
        }
        // Door is the only branch that plays no sound; it leaves for BPReality straight away.
        if (other.gameObject.tag == "Door")
        {

            Destroy (other.gameObject);
            SceneManager.LoadScene("BPReality");
        }
        if (other.gameObject.tag == "uppill")
        {
            GetComponent<AudioSource> ().Play ();
            GetComponent<Rigidbody2D> ().gravityScale = 0f;
            Destroy (other.gameObject);
        }
        if (other.gameObject.tag == "downpill")
        {
            GetComponent<AudioSource> ().Play ();
            GetComponent<Rigidbody2D> ().gravityScale = 1f;
            Destroy (other.gameObject);
        }
    }
    private void Update () {
        if (pillcount == maxPill){
            GetComponent<Rigidbody2D> ().gravityScale = 0f;
        }
        // Only "real" and "notreal" pickups raise these counters, so each ending needs four
        // pickups of one kind.
        if (realcount == 4){

            SceneManager.LoadScene("BPVoluntary");
        }
        if (notrealcount == 4){

            SceneManager.LoadScene("BPInvoluntary");
        }

    }
}
