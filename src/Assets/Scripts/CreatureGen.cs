/*
 * OnClick spawns one creature prefab at the game area's position, as a child of this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreatureGen : MonoBehaviour
{
    public GameObject creaturePrefab;

    public GameObject gameArea;

    public Button button;



    public void OnClick()
    {
        var posX = gameArea.transform.position.x;
        var posY = gameArea.transform.position.y;

        Instantiate(creaturePrefab, new Vector3(posX, posY),
            Quaternion.identity, transform);
    }
}
