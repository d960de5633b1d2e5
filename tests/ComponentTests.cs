/*
 * Drives two small components one engine frame at a time. DebugPosition copies the transform's
 * position into pos only while isOn is true. ToastExample.Toast writes one line, which the test
 * catches by swapping Console.Out.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void DebugPositionFollowsTheTransformOnlyWhileOn()
    {
        GameObject obj = new GameObject("debug");
        DebugPosition debug = obj.AddComponent<DebugPosition>();
        obj.transform.position = new Vector3(1, 2, 3);
        Engine.RunFrame(1 / 60f);
        Assert.Equal(new Vector3(1, 2, 3), debug.pos);

        debug.isOn = false;
        obj.transform.position = new Vector3(4, 5, 6);
        Engine.RunFrame(1 / 60f);
        // The second frame ran with isOn false, so pos still holds (1, 2, 3) and not (4, 5, 6).
        Assert.Equal(new Vector3(1, 2, 3), debug.pos);
        UnityEngine.Object.Destroy(obj);
    }

    [Fact]
    public void ToastShowsItsNotice()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            new GameObject("toast").AddComponent<ToastExample>().Toast();
        }
        finally
        {
            // Restoring in finally keeps a throwing Toast from leaving other tests writing into
            // the captured buffer.
            Console.SetOut(console);
        }
        Assert.Equal("This is a Toast" + Environment.NewLine, output.ToString());
    }
}
