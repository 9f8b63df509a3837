/*
 * Builds up a horizontal offset each frame, running opposite to Horizontal input and scaled by
 * scrollSpeed and frame time.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{

    public Vector2 offset = new Vector2(0f, 0f);
 
    public float scrollSpeed = 1f;

    public void Update()
    {
         offset += new Vector2(Time.deltaTime * Input.GetAxis("Horizontal") * -1f * scrollSpeed , 0f);
    }


}
