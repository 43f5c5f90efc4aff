/*
 * Moves a target by a slider-set velocity each frame and exposes that velocity, which creatures
 * copy when they start.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveScript : MonoBehaviour
{
    public float multiplier = 0.05f;
    public GameObject objectToMove;
    public Slider sliderX;
    public Slider sliderY;
    private float speedX;
    private float speedY;

    // Update is called once per frame
    void Update()
    {
        // For example, a slider at 2 times 0.05 gives 0.1 units per frame, so speed varies with
        // frame rate.
        speedX = sliderX.value * multiplier;
        speedY = sliderY.value * multiplier;

        float posX = objectToMove.transform.position.x;
        float posY = objectToMove.transform.position.y;

        objectToMove.transform.position = new Vector3(posX + speedX, posY + speedY);
    }

    public float GetSpeedX() { return speedX; }
    public float GetSpeedY() { return speedY; }
}
