/*
 * Plays the game through the controller's public calls and GameTest's frame stepping, then checks
 * the board row by row as the host prints it. Each test starts with one fixed shape, so the spawn
 * layout is known. It then presses directions with SetDirction and writes landed cells straight
 * into map to build obstacles. Finally it runs frames so the fall, the landing, the clear and the
 * Lua callbacks can happen. Callbacks are set as controller fields from Lua chunks and checked
 * with assert in the same state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The falling piece and the board, played through the controller's public calls and the host's
/// frames. The spawn point is column 4 of the top row, 19, and the square fills columns 4 and 5 of
/// rows 18 and 19.
/// </summary>
public class GameTests : GameTest
{
    [Fact]
    public void StartGameClearsTheBoardCallsStartFunAndSpawnsTwoPieces()
    {
        this.lua.DoString("starts = 0; ctrl.startFun = function(c) starts = starts + 1 end");
        this.Start(O);
        this.ctrl.SetDirction("down");
        // Twenty frames after down are enough to land the square, as the drop test shows. The
        // board therefore has landed cells, plus one more added by hand, for the second StartGame
        // to clear.
        Frames(25);
        this.Land(0, 5);

        this.ctrl.StartGame();
        // Two starts: one from Start(O) and one from the explicit call.
        this.lua.DoString("assert(starts == 2)");
        Assert.DoesNotContain("#", Program.Board(this.ctrl));
        Assert.Equal("....@@....", this.Row(19));
        // One child each in the pool and the preview shows that the old pieces and landed cells
        // are gone, not only the '#' marks.
        Assert.Equal(1, this.ctrl.shapePool.childCount);
        Assert.Same(this.ctrl.curShape.transform, this.ctrl.shapePool.GetChild(0));
        Assert.Equal(1, this.ctrl.preview.childCount);
        Assert.Same(this.ctrl.nextShape.transform, this.ctrl.preview.GetChild(0));
    }

    [Fact]
    public void PieceFallsOneRowEverySpeedLessATenthOfTheLevel()
    {
        this.Start(O);
        // At 1/60 s per frame, 0.9 s is 54 frames. After 50 frames the square has not moved. After
        // 55 it has dropped exactly one row: row 19 is empty and its lower half is on row 17.
        Frames(50);
        Assert.Equal("....@@....", this.Row(19));
        Frames(5);
        Assert.Equal("..........", this.Row(19));
        Assert.Equal("....@@....", this.Row(17));
    }

    [Fact]
    public void LeftAndRightStopAtTheWallsAndAtLandedCells()
    {
        this.Start(O);
        // Six presses would pass the left wall from column 4, and twelve would pass the right
        // wall. The square stops at columns 0–1 and then at 8–9.
        this.Press("left", 6);
        Assert.Equal("@@........", this.Row(19));
        this.Press("right", 12);
        Assert.Equal("........@@", this.Row(19));

        // From columns 8–9, two presses reach 6–7. The third would put the lower-left cell on the
        // landed cell at (5, 18), so the square stays.
        this.Land(5, 18);
        this.Press("left", 3);
        Assert.Equal("......@@..", this.Row(19));
        Assert.Equal(".....#@@..", this.Row(18));
    }

    [Fact]
    public void UpTurnsAroundThePivotUnlessACellLeavesTheBoardOrMeetsALandedCell()
    {
        this.Start(T);
        Assert.Equal("...@@@....", this.Row(19));
        // The turned T keeps (4, 19) and fills (5, 19) and (4, 18).
        this.ctrl.SetDirction("up");
        Assert.Equal("....@@....", this.Row(19));
        Assert.Equal("....@.....", this.Row(18));

        this.Press("left", 6);
        // At the left wall the turn would push a cell past column 0, so the shape stays as it was.
        this.ctrl.SetDirction("up");
        Assert.Equal("@@........", this.Row(19));
        Assert.Equal("@.........", this.Row(18));

        this.ctrl.SetDirction("right");
        this.Land(0, 19);
        // Now at columns 1–2, the turn is refused because a cell would land on the cell placed at
        // (0, 19).
        this.ctrl.SetDirction("up");
        Assert.Equal("#@@.......", this.Row(19));
        Assert.Equal(".@........", this.Row(18));
    }

    [Fact]
    public void DownDropsThePieceWhichLandsAndBringsOutTheNext()
    {
        this.lua.DoString("landings = 0; ctrl.xiaLuoLuaFun = function(c) landings = landings + 1 end");
        this.Start(O);
        GameObject next = this.ctrl.nextShape;
        this.ctrl.SetDirction("down");
        Frames(20);

        // The square sits on the floor as '#' in rows 0 and 1.
        Assert.Equal("....##....", this.Row(1));
        Assert.Equal("....##....", this.Row(0));
        this.lua.DoString("assert(landings == 1)");
        // The preview piece becomes the current piece, moves into the pool at the spawn point, and
        // a fresh piece takes its place in the preview.
        Assert.Same(next, this.ctrl.curShape);
        Assert.Same(this.ctrl.shapePool, next.transform.parent);
        Assert.Equal("....@@....", this.Row(19));
        Assert.Same(this.ctrl.preview, this.ctrl.nextShape.transform.parent);
    }

    [Fact]
    public void FullRowsFlashThenGoAndTheRowsAboveDrop()
    {
        this.lua.DoString("ctrl.xiaoChuFun = function(c, n) cleared = n end");
        this.Start(O);
        Transform flashing = this.Land(0, 0);
        // Rows 0 and 1 are filled everywhere except columns 4 and 5, which the square completes.
        // Column 0 is placed outside the loop so that (0, 0) and (0, 2) can be kept.
        for (int col = 1; col < 10; col++)
        {
            if (col != 4 && col != 5)
            {
                this.Land(col, 0);
                this.Land(col, 1);
            }
        }
        this.Land(0, 1);
        Transform above = this.Land(0, 2);
        this.ctrl.SetDirction("down");
        Frames(20);

        // The count is in cells: two full rows of ten give 20, the same n the Lua callback
        // receives.
        Assert.Equal(20, this.ctrl.xiaochuCount);
        Assert.Equal(2, this.ctrl.level);
        this.lua.DoString("assert(cleared == 20)");
        // Thirty frames in, the cleared cell still exists while its alpha fades, and the cell
        // above has not dropped yet.
        Frames(30);
        Assert.False(flashing == null);
        Assert.True(flashing.GetComponent<Image>().color.a < 1);
        Assert.Same(above, this.ctrl.map[0, 2]);

        // After twenty more frames the cleared cell is destroyed and the row-2 cell has fallen two
        // rows into map[0, 0].
        Frames(20);
        Assert.True(flashing == null);
        Assert.Same(above, this.ctrl.map[0, 0]);
        Assert.Equal("#.........", this.Row(0));
        Assert.Equal("..........", this.Row(1));
        Assert.Equal("....@@....", this.Row(19));
        // At level 2 the speed is 0.8, a tenth below the 0.9 of level 1.
        Assert.Equal(0.8f, this.ctrl.EluoSiFangKuaiGameCtrlItemCs.speed, 4);
    }

    [Fact]
    public void GameEndsWhenTheStackReachesTheTopRowOrAPieceLandsAboveIt()
    {
        this.lua.DoString("overs = 0; ctrl.overFun = function(c) overs = overs + 1 end");
        this.Start(O);
        // Column 4 is filled up to row 17, so the square cannot leave rows 18 and 19 and lands on
        // the top row.
        for (int row = 0; row < 18; row++)
        {
            this.Land(4, row);
        }
        GameObject last = this.ctrl.curShape;
        this.ctrl.SetDirction("down");
        Frames(60);
        this.lua.DoString("assert(overs == 1)");
        Assert.True(this.ctrl.isGameOver && this.ctrl.isPause);
        // Once the game is over, no next piece replaces the last one.
        Assert.Same(last, this.ctrl.curShape);

        // A turned I stands a cell above the top row, so it cannot be saved when it lands.
        this.Start(I);
        this.ctrl.SetDirction("up");
        for (int row = 0; row < 17; row++)
        {
            this.Land(4, row);
        }
        this.ctrl.SetDirction("down");
        Frames(60);
        this.lua.DoString("assert(overs == 2)");
        Assert.True(this.ctrl.isGameOver);
        Assert.Equal(17 + 1, this.ctrl.shapePool.childCount);
    }

    [Fact]
    public void PauseStopsTheFallAndTheKeysUntilItIsLifted()
    {
        this.Start(O);
        this.ctrl.SetPause(true);
        // While paused, 120 frames and both keys leave the square at the spawn point.
        Frames(120);
        this.ctrl.SetDirction("left");
        this.ctrl.SetDirction("up");
        Assert.Equal("....@@....", this.Row(19));

        this.ctrl.SetPause(false);
        this.ctrl.SetDirction("left");
        // After unpausing, one press moves it to columns 3–4, and 55 frames drop it one row.
        Frames(55);
        Assert.Equal("...@@.....", this.Row(17));
    }
}
