using UnityEngine;
using UnityEngine.UI;

public class CounterOfCratures : MonoBehaviour
{
    public Text text;

    private int count;
    // Update is called once per frame
    void Update()
    {
        // hierarchyCount includes this transform itself, so subtract one to count only
        // descendants.
        count = transform.hierarchyCount - 1;
        text.text = $"Count of creature(s) {count}";
    }
}
