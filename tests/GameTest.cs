using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its behaviours in one list, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game in the example host's scene, started by its first frame, with a Lua state bound by
/// LuaBinder whose global ctrl is the controller.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected const int I = 0, O = 1, T = 2;
    protected readonly EluoSiFangKuaiGameCtrl ctrl = Scene.Build();
    protected readonly LuaState lua = new LuaState();
    readonly List<GameObject> shapes;

    protected GameTest()
    {
        this.shapes = this.ctrl.objsList;
        Engine.RunFrame(1 / 60f);
        LuaBinder.Bind(this.lua);
        this.lua["ctrl"] = this.ctrl;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(this.ctrl.gameObject);
        this.lua.Dispose();
    }

    /// <summary>
    /// Starts a game in which every piece is the given shape.
    /// </summary>
    protected void Start(int shape)
    {
        this.ctrl.objsList = new List<GameObject> { this.shapes[shape] };
        this.ctrl.StartGame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame(1 / 60f);
        }
    }

    /// <summary>
    /// A board row as the example host prints it: '#' landed, '@' falling, '.' empty.
    /// </summary>
    protected string Row(int row)
    {
        return Program.Board(this.ctrl).Split('\n')[this.ctrl.MaxY - 1 - row].TrimEnd('\r');
    }

    /// <summary>
    /// Puts a landed cell, with the Image that a clear fades, at a column and row.
    /// </summary>
    protected Transform Land(int col, int row)
    {
        Transform cell = new GameObject("cell").transform;
        cell.gameObject.AddComponent<Image>();
        cell.SetParent(this.ctrl.shapePool);
        cell.position = new Vector3(col, row, 0);
        return this.ctrl.map[col, row] = cell;
    }

    protected void Press(string dir, int times)
    {
        for (int i = 0; i < times; i++)
        {
            this.ctrl.SetDirction(dir);
        }
    }
}
