// Stand-in for Unity's UnityEngine.UI.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

public class Slider : Component
{
    /// <summary>
    /// Unlike Unity's Slider, which clamps value to its range, this one keeps any value.
    /// </summary>
    public float value;
}

public class Button : Component
{
}
