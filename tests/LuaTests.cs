/*
 * Drives the controller from Lua chunks run in the GameTest state, where ctrl is bound through
 * LuaBinder. The tests check that SetInitFunction's callbacks arrive with the controller and the
 * clear count. They check that scripts can call methods and read and write fields on the
 * controller and its item component. They also check that wrong calls raise a LuaException naming
 * the chunk and a reason, after which the game still responds.
 */
using LuaInterface;
using Xunit;

/// <summary>
/// The game's Lua scripts' view of it: chunks run in a state bound by LuaBinder.
/// </summary>
public class LuaTests : GameTest
{
    [Fact]
    public void CallbacksArriveWithTheControllerAndTheClearCount()
    {
        // The four arguments are start, over, clear and land, in that order.
        this.lua.DoString(@"
            log = {}
            ctrl:SetInitFunction(
                function(c) log[#log + 1] = 'start ' .. tostring(c == ctrl) end,
                function(c) log[#log + 1] = 'over ' .. tostring(c == ctrl) end,
                function(c, n) log[#log + 1] = 'clear ' .. n end,
                function(c) log[#log + 1] = 'land ' .. tostring(c == ctrl) end)");
        this.Start(O);
        // Only columns 4 and 5 of row 0 stay empty, so the landed square completes row 0 alone and
        // the clear callback gets 10.
        for (int col = 0; col < 10; col++)
        {
            if (col != 4 && col != 5)
            {
                this.Land(col, 0);
            }
        }
        this.ctrl.SetDirction("down");
        Frames(20);
        this.ctrl.GameOver();
        // The log shows landing fires before the clear, and both fire before the explicit
        // GameOver.
        this.lua.DoString("assert(table.concat(log, ', ') == 'start true, land true, clear 10, over true', table.concat(log, ', '))");
    }

    [Fact]
    public void ScriptsCallTheControllerAndReadAndWriteItsFields()
    {
        this.Start(O);
        this.lua.DoString(@"
            ctrl:StartGame()
            assert(ctrl.level == 1 and ctrl.MaxX == 10 and ctrl.isPause == false)
            assert(math.abs(ctrl.s_gap - 0.9999) < 1e-6 and ctrl.curShape ~= nil and ctrl == ctrl)
            ctrl:SetPause(true)
            assert(ctrl.isPause)
            ctrl:SetPause(false)
            ctrl.speed = 0.5
            ctrl.AddLevel = 20
            ctrl.xiaLuoLuaFun = function(c) landed = true end
            ctrl:SetDirction('right')
            ctrl:SetDirction('down')");
        // Right moved the square to columns 5–6 before down dropped it to the floor.
        Frames(20);
        Assert.Equal(".....##...", this.Row(0));
        this.lua.DoString("assert(landed)");
        // Values written from Lua read back unchanged in C#.
        Assert.Equal(0.5f, this.ctrl.speed);
        Assert.Equal(20, this.ctrl.AddLevel);
        this.lua.DoString("ctrl:GameOver()");
        Assert.True(this.ctrl.isGameOver);
    }

    [Fact]
    public void ScriptsMoveAndDropThePiece()
    {
        this.Start(O);
        // The Lua table with x, y and z is the offset. x = s_gap moves the square one column, as
        // row 19 then shows.
        this.lua.DoString(@"
            item = ctrl.EluoSiFangKuaiGameCtrlItemCs
            assert(item.isStopDown == false and math.abs(item.speed - 0.9) < 1e-6)
            item:SetPosAndRotate({x = ctrl.s_gap, y = 0, z = 0}, 0)");
        Assert.Equal(".....@@...", this.Row(19));
        // After SetSpeed, twenty frames are enough for the square to reach the floor and set
        // isStopDown.
        this.lua.DoString("item:SetSpeed()");
        Frames(20);
        this.lua.DoString("assert(item.isStopDown)");
        Assert.Equal(".....##...", this.Row(0));
    }

    [Fact]
    public void ScriptMistakesAreCatchableErrorsAndTheGameGoesOn()
    {
        this.Start(O);
        // Each row pairs a chunk with a fragment of the error it must raise.
        string[,] mistakes =
        {
            { "ctrl:SetPause()", "no overload for method takes '1' arguments" },
            { "ctrl:SetPause(1)", "bad argument #2 (boolean expected, got number)" },
            { "ctrl.StartGame()", "no overload for method takes '0' arguments" },
            { "ctrl.nothing = 1", "field or property nothing does not exist" },
            { "ctrl:StartGame()", "boom" },
            { "error('坏了')", "坏了" },
        };
        // With startFun throwing, StartGame raises "boom" from inside the callback.
        this.lua.DoString("ctrl.startFun = function() error('boom') end");
        for (int i = 0; i < mistakes.GetLength(0); i++)
        {
            LuaException e = Assert.Throws<LuaException>(() => this.lua.DoString(mistakes[i, 0]));
            Assert.StartsWith("[string \"" + mistakes[i, 0] + "\"]:1: ", e.Message);
            Assert.Contains(mistakes[i, 1], e.Message);
        }
        // pcall catches the same error inside Lua without a LuaException reaching C#.
        this.lua.DoString("local ok, message = pcall(ctrl.SetPause, ctrl); assert(not ok and message:find('no overload'))");
        this.lua.DoString("ctrl.startFun = function() error({}) end");
        // An error value that is a table has no text, so the message ends with a generic note.
        Assert.EndsWith("(error object is a table value)", Assert.Throws<LuaException>(() => this.lua.DoString("ctrl:StartGame()")).Message);

        // With the failing callback cleared, the square still moves, so the errors left the game
        // usable.
        this.lua.DoString("ctrl.startFun = nil; ctrl:SetDirction('left')");
        Assert.Equal("...@@.....", this.Row(19));
    }
}
