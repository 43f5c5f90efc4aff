/*
 * Builds a scene from four arguments: two slider values, a count of generator clicks and a count
 * of frames. After a first frame it clicks, runs the frames and prints the counter and positions,
 * then holds escape for one frame and prints the quit flag.
 */
#:project ../src/Assembly-CSharp.csproj
// Plays the Unity player's part (see README).
using UnityEngine;
using UnityEngine.UI;

var area = new GameObject("GameArea");
area.AddComponent<BoxCollider2D>().size = new Vector3(2, 2);
var move = area.AddComponent<MoveScript>();
move.objectToMove = area;
(move.sliderX = area.AddComponent<Slider>()).value = float.Parse(args[0]);
(move.sliderY = area.AddComponent<Slider>()).value = float.Parse(args[1]);
var camera = new GameObject("Main Camera").AddComponent<Camera>();
camera.objectToFollow = area;
var prefab = new GameObject("Creature");
prefab.AddComponent<SpriteRenderer>();
prefab.AddComponent<Creature>();
// Once out of the scene, the prefab's Creature gets no frames, though gen still holds it.
GameObject.Destroy(prefab);
var events = new GameObject("EventSystem");
var gen = events.AddComponent<CreatureGen>();
gen.creaturePrefab = prefab;
gen.gameArea = area;
var text = events.AddComponent<Text>();
events.AddComponent<CounterOfCratures>().text = text;

Engine.Frame();
for (int i = 0; i < int.Parse(args[2]); i++)
{
    gen.OnClick();
}
for (int i = 0; i < int.Parse(args[3]); i++)
{
    Engine.Frame();
}
Console.WriteLine($"{text.text}\nGameArea at {area.transform.position}, camera at {camera.transform.position}");
Input.keys.Add("escape");
Engine.Frame();
Console.WriteLine($"Application quit: {Application.quit}");
