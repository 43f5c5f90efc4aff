/*
 * Runs the scene program with chosen arguments and checks what it prints or the scene it leaves
 * behind.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays the scene of example/Scene.cs.
public class SceneTests
{
    static string Play(params string[] args)
    {
        // Engine.scene is static, so objects left over from an earlier run would otherwise still
        // get frames.
        Engine.scene.Clear();
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(SceneTests).Assembly.EntryPoint.Invoke(null, new object[] { args });
        return output.ToString();
    }

    [Fact]
    public void SlidersMoveTheAreaTheCameraFollowsAndEscapeQuits()
    {
        var output = Play("0.5", "-0.2", "0", "9");
        Assert.Contains("GameArea at (0.25, -0.10, 0.00), camera at (4.25, -0.10, -10.00)", output);
        Assert.Contains("Application quit: True", output);
    }

    [Fact]
    public void ACreaturePutAtTheAreaSplitsInTwoAfter500LivingFrames()
    {
        Assert.Contains("Count of creature(s) 1", Play("40", "0", "1", "501"));
        Assert.Contains("Count of creature(s) 2", Play("40", "0", "1", "503"));
    }

    [Fact]
    public void ACreatureOutsideTheAreaFadesAndIsGone()
    {
        Play("0", "0", "1", "1");
        // The collider moves with the area's transform, so Holds now accepts only x and y from 4
        // to 6, and a creature near the origin falls outside.
        GameObject.Find("GameArea").transform.position = new Vector3(5, 5);
        for (int i = 0; i < 102; i++)
        {
            Engine.Frame();
        }
        Assert.Equal("Count of creature(s) 0", GameObject.Find("EventSystem").GetComponent<Text>().text);
    }
}
