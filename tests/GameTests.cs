/*
 * Drives Program through its line commands and checks the status line it returns: walking and
 * facing, what a click reaches, answer checking, the Door's scene load and both buttons. xUnit
 * makes a new class instance for each test, so each test gets a fresh Program, whose constructor
 * resets the stubs' static state.
 */
using UnityEngine;
using Xunit;

// One class, as the stubs' state is shared; each new Program resets it.
public class GameTests
{
    readonly Program game = new();

    [Fact]
    public void ArrowKeysWalkAnimateAndFaceVerticallyOnADiagonal()
    {
        Assert.StartsWith("at=-0.5,0 animator=-1,0 ", game.Run("left 25"));
        Assert.Contains("animator=0,0 ", game.Run("1"));
        Assert.StartsWith("at=0,0.5 animator=1,1 ", game.Run("right up 25"));
        game.Run("item puzzle2 0 1.5");
        Assert.EndsWith("=puzzle2", game.Run("click"));
    }

    [Fact]
    public void ClickSendsTheTagOfAnItemInReachAheadOnTheItemLayer()
    {
        game.Run("item puzzle1 0 -2");
        game.Run("item puzzle2 0 1");
        // Layer 0 keeps puzzle3 out of the Item mask, so the next click expects no message.
        new GameObject { tag = "puzzle3" }.AddComponent<Collider2D>().transform.position = new(0, -1);
        Assert.EndsWith("=", game.Run("click"));
        game.Run("item lastpuzzle 0 -1.4");
        Assert.EndsWith("=lastpuzzle", game.Run("click"));
    }

    [Fact]
    public void SubmittingChecksTheAnswerAndHidesTheField()
    {
        Assert.Contains("clear=True field=False", game.Run("answer 覚めない夢"));
        // A bare "answer" submits empty text, and clear is expected back at False.
        Assert.Contains("clear=False", game.Run("answer"));
    }

    [Fact]
    public void DoorLoadsSucceedOnlyAfterTheRightAnswer()
    {
        game.Run("item Door 0 -1");
        Assert.EndsWith("scene= messages=Door", game.Run("click"));
        game.Run("answer 覚めない夢");
        Assert.EndsWith("scene=Succeed messages=Door,Door", game.Run("click"));
    }

    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        Assert.Contains("scene=Play ", game.Run("start"));
        Assert.Contains("scene=Start ", game.Run("title"));
    }
}
