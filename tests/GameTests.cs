/*
 * Runs the example program on scripted input and checks a GameTools helper against the stub
 * engine.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void ShipTurnsMovesAndShoots()
    {
        StringWriter output = new();
        Console.SetIn(new StringReader("Rotate=1 Horizontal=1 Mouse0\nVertical=1"));
        Console.SetOut(output);
        // Calls the program's entry point with a null args array, and it loops until the scripted
        // input runs out.
        typeof(GameTests).Assembly.EntryPoint.Invoke(null, [null]);
        Assert.Equal("Disparado\n10 0 10\n-1.74 9.85 10\n", output.ToString());
    }

    [Fact]
    public void ToolsFindCopyPickAndTellKeys()
    {
        new GameObject().AddComponent<GameTools>();
        GameTools tools = GameTools.MyInstance;
        RectTransform original = new GameObject().AddComponent<RectTransform>();
        original.sizeDelta.x = 1980;
        GameObject copy = tools.InstantiateObject(original.gameObject, original);
        // 1980 is above the stub Screen.width of 1920, which the copy is expected to take.
        Assert.Equal(1920, copy.GetComponent<RectTransform>().sizeDelta.x);
        Assert.Same(original, copy.transform.parent);
        Assert.Equal(1, tools.GetRandomElement([1]));
        string calls = "";
        foreach (KeyCode key in new[] { KeyCode.Space, KeyCode.Return, KeyCode.Mouse0 })
        {
            Input.keys = [key];
            tools.KeyPressedAction(KeyCode.Space, () => calls += "down ", () => calls += key);
        }
        // Space fires the first action, Return fires the second, and Mouse0 fires neither.
        Assert.Equal("down Return", calls);
    }
}
