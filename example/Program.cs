using System;
using System.Text;
using LuaInterface;
using UnityEngine;

/// <summary>
/// The example host: it does Unity's part for the game and plays it from Lua lines on standard input.
/// </summary>
public static class Program
{
    const int FramesPerLine = 30;
    const float FrameTime = 1 / 60f;

    public static void Main()
    {
        EluoSiFangKuaiGameCtrl ctrl = Scene.Build();
        Engine.RunFrame(FrameTime);
        LuaState lua = new LuaState();
        LuaBinder.Bind(lua);
        lua["ctrl"] = ctrl;

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                lua.DoString(line);
            }
            catch (LuaException e)
            {
                Console.WriteLine(e.Message);
            }
            for (int i = 0; i < FramesPerLine; i++)
            {
                Engine.RunFrame(FrameTime);
            }
            Console.Write(Board(ctrl));
        }
        UnityEngine.Object.Destroy(ctrl.gameObject);
        lua.Dispose();
    }

    /// <summary>
    /// The board, top row first: '#' for a landed cell, '@' for a cell of the falling piece, '.' for
    /// an empty one, then the level, the clear count and the state of the game.
    /// </summary>
    public static string Board(EluoSiFangKuaiGameCtrl ctrl)
    {
        bool[,] falling = new bool[ctrl.MaxX, ctrl.MaxY];
        EluoSiFangKuaiGameCtrlItem item = ctrl.EluoSiFangKuaiGameCtrlItemCs;
        if (item != null && !item.isStopDown)
        {
            foreach (Transform child in item.transform)
            {
                if (child.name == "pivot")
                {
                    continue;
                }
                int col = (int)((child.position.x - ctrl.MinPosX.position.x) / ctrl.s_gap);
                int row = (int)((child.position.y - ctrl.MinPosY.position.y) / ctrl.s_gap);
                if (row < ctrl.MaxY)
                {
                    falling[col, row] = true;
                }
            }
        }
        StringBuilder text = new StringBuilder();
        for (int row = ctrl.MaxY - 1; row >= 0; row--)
        {
            for (int col = 0; col < ctrl.MaxX; col++)
            {
                text.Append(ctrl.map[col, row] != null ? '#' : falling[col, row] ? '@' : '.');
            }
            text.AppendLine();
        }
        string state = ctrl.isGameOver ? "over" : ctrl.isPause ? "paused" : "playing";
        return text.AppendLine("level " + ctrl.level + "  xiaochuCount " + ctrl.xiaochuCount + "  " + state).ToString();
    }
}
