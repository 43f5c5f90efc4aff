/*
 * Each frame, follows a target at a fixed offset and quits on Escape.
 */
using UnityEngine;

public class Camera : MonoBehaviour
{
    public float offsetY;
    public float offsetX = 4;
    public GameObject objectToFollow;

    void Update()
    {
        if (Input.GetKey("escape")) {
            Application.Quit();
        }

        // Z stays fixed at -10 whatever the target's depth.
        transform.position = new Vector3(offsetX+objectToFollow.transform.position.x, offsetY + objectToFollow.transform.position.y, -10);
    }

    
}
