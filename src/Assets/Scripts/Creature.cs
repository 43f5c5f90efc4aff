/*
 * Moves by a per-frame velocity taken from the MoveScript object's current speed plus random
 * jitter. While inside a trigger it counts frames, and after more than 500 it spawns two clones
 * under the EventSystem object that inherit its velocity, then destroys itself. Outside a trigger
 * it fades and is destroyed once transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Creature : MonoBehaviour
{
    public float multiplier = 0.05f;
    public Slider sliderX;
    public Slider sliderY;

    private float speedX;
    private float speedY;

    private float randomNum = 0.0015f;

    private float r;
    private float g;
    private float b;
    private float a;

    private int lifeTime;

    private bool isRecalculeted = false;

    GameObject parent;

    SpriteRenderer spriteRenderer;

    private bool isAlive;

    void Start()
    {
        // Clones get RecalculateSpeed right after Instantiate, before their Start runs; the flag
        // stops Start from overwriting that inherited speed.
        if (!isRecalculeted)
        {
            speedX = FindObjectOfType<MoveScript>().GetSpeedX() + Random.Range(-randomNum, randomNum);
            speedY = FindObjectOfType<MoveScript>().GetSpeedY() + Random.Range(-randomNum, randomNum);
        }

        parent = GameObject.Find("EventSystem");

        spriteRenderer = GetComponent<SpriteRenderer>();

        r = spriteRenderer.color.r;
        g = spriteRenderer.color.g;
        b = spriteRenderer.color.b;
        // Alpha restarts at 1, so the fade below takes about 100 frames at 0.01 per frame.
        a = 1;

        Debug.Log("Statr is Done");
    }

    // Update is called once per frame
    void Update()
    {
        if (isAlive)
        {
            lifeTime++;
        }

        float posX = transform.position.x;
        float posY = transform.position.y;

        transform.position = new Vector3(posX + speedX, posY + speedY);

        if (lifeTime > 500)
        {
            for (int i = 0; i < 2; i++)
            {
                GameObject temp = Instantiate(gameObject, new Vector3(posX, posY),
                    Quaternion.identity, parent.transform);

                temp.GetComponent<Creature>().RecalculateSpeed(speedX, speedY);
            }
            Destroy(gameObject);
        }

        if (!isAlive)
        {
            a -= 0.01f;
            spriteRenderer.color = new Color(r, g, b, a);

            if (a <= 0)
            {
                Destroy(gameObject);
            }
        }


    }

    void OnTriggerExit2D()
    {
        Debug.Log("EEE");
        isAlive = false;

    }

    void OnTriggerEnter2D()
    {

        isAlive = true;
        Debug.Log("inside");

    }

    /// <summary>
    /// Each call adds fresh jitter of up to randomNum per axis, so offspring speeds drift away from
    /// the parent's.
    /// </summary>
    public void RecalculateSpeed(float speedX, float speedY)
    {
        isRecalculeted = true;
        this.speedX = speedX + Random.Range(-randomNum, randomNum);
        this.speedY = speedY + Random.Range(-randomNum, randomNum);

        Debug.Log("Recalculating is Done");
    }
}
