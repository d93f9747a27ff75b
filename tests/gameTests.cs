// Each test plays the game as the start plays it: scene build index 1 and the same commands.
// The scene and the scripts' statics are global, so the tests stay in this one class and never run at once.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class gameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from a freshly loaded scene.
    /// Error output, where Debug.Log writes, is thrown away.
    /// </summary>
    public gameTests()
    {
        Console.SetError(TextWriter.Null);
        gameStart.load();
    }

    static void play(params string[] commands)
    {
        foreach (var command in commands)
        {
            // Answers are ignored; the tests read the scene itself.
            gameStart.run(command);
        }
    }

    static GameObject find(string name) => GameObject.Find(name);
    static string text(string name) => find(name).GetComponent<Text>().text;
    static Vector3 at(string name) => find(name).transform.position;
    static bool hitFlag() => find("player").GetComponent<Animator>().GetBool("hit");

    [Fact]
    public void preplayCountdownHoldsPlayTillZero()
    {
        // wait 3 runs 180 frames. The countdown still holds the player and terrain at x 0 and
        // keeps the main timer hidden.
        play("wait 3");
        Assert.Equal("STARTING IN <color=green>3</color>", text("startTimer"));
        Assert.Equal(0, at("player").x);
        Assert.Equal(0, at("terrain").x);
        Assert.Null(find("gameTimer"));
        // Three more seconds, six in all, end the preplay countdown; the later tests start play
        // with the same wait 6.
        play("wait 3");
        Assert.Null(find("startTimer"));
        Assert.NotNull(find("gameTimer"));
        Assert.NotNull(find("scorePh"));
        Assert.True(at("player").x > 0);
        Assert.True(at("terrain").x > 0);
    }

    [Fact]
    public void mainCountdownEndsInGameOver()
    {
        play("wait 8");
        Assert.Equal("MISSILE ATTACK COUNTDOWN: <color=white>178</color>", text("gameTimer"));
        Assert.Equal(179, gameTimer.timeFinal);
        // With wait 8 before it, this reaches 186 seconds in all and ends the main countdown. The
        // next second must then move neither player nor terrain.
        play("wait 178");
        Assert.Null(find("gameTimer"));
        Assert.NotNull(find("gameOver"));
        var player = at("player");
        var terrain = at("terrain");
        play("wait 1");
        Assert.Equal(player, at("player"));
        Assert.Equal(terrain, at("terrain"));
    }

    [Fact]
    public void spaceSpeedsUpWhileWClimbsAndSDives()
    {
        play("wait 6");
        var log = new StringWriter();
        // Debug.Log lines are caught for the next second: 60 frames must give 60 lines, one a
        // frame.
        Console.SetError(log);
        play("wait 1 Space W");
        Assert.Equal(60, log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal(40, playerMove.baseSpeed);
        var y = at("player").y;
        Assert.True(y > 0);
        play("wait 1 Space S");
        Assert.True(at("player").y < y);
        Assert.Equal(30, playerMove.downSpeed);
        play("wait 1 Space W");
        Assert.Equal(30, playerMove.upSpeed);
    }

    [Fact]
    public void flightStopsClimbingPastTenAndSlowsWithoutSpace()
    {
        play("wait 6", "wait 2 Space W");
        var y = at("player").y;
        Assert.True(y > 10);
        // One more second of climbing must not raise y, which is already above 10. Two seconds of
        // S without Space must leave it there too, with baseSpeed back at 15.
        play("wait 1 Space W", "wait 2 S");
        Assert.Equal(y, at("player").y);
        Assert.Equal(15, playerMove.baseSpeed);
    }

    [Fact]
    public void terrainMovesAHundredASecond()
    {
        play("wait 6");
        var x = at("terrain").x;
        play("wait 1");
        // Over 60 frames the terrain must move 100, compared to two decimal places.
        Assert.Equal(100, at("terrain").x - x, 2);
    }

    [Fact]
    public void fourthCloudHitEndsTheGame()
    {
        play("wait 7");
        // After seven seconds the placeholder reads 5400; the fourth hit copies it to the final
        // score.
        Assert.Equal("SCORE: 5400", text("scorePh"));
        play("hit cloud");
        Assert.True(hitFlag());
        Assert.NotNull(find("cloudFx"));
        // Hits two and three leave the game running.
        play("hit cloud", "hit cloud");
        Assert.Null(find("gameOver"));
        play("hit cloud");
        Assert.NotNull(find("gameOver"));
        Assert.Equal("SCORE: 5400", text("score"));
        Assert.Null(find("scorePh"));
        Assert.NotNull(find("btnPlayAgain"));
        Assert.False(find("player").GetComponent<playerMove>().enabled);
        Assert.False(find("terrain").GetComponent<terrainMove>().enabled);
    }

    [Fact]
    public void onlyCloudsCountAndLeavingClearsTheHit()
    {
        play("wait 6", "hit terrain1");
        Assert.Equal(0, playerShapeDetector.hitNum);
        Assert.False(hitFlag());
        Assert.Null(find("cloudFx"));
        play("hit cloud", "leave cloud");
        Assert.Equal(1, playerShapeDetector.hitNum);
        Assert.False(hitFlag());
        Assert.Null(find("cloudFx"));
    }

    [Fact]
    public void bigCloudSwapsTheTerrain()
    {
        play("wait 6", "hit bigCloud");
        // SceneManager.objects also holds hidden objects, so this shows that the big cloud was
        // destroyed, not hidden.
        Assert.DoesNotContain(SceneManager.objects, o => o.name == "bigCloud");
        Assert.Null(find("terrain1"));
        Assert.NotNull(find("terrain2"));
    }

    [Fact]
    public void playAgainGivesAFreshScene()
    {
        // Four cloud hits end one game and the click restarts it. A second later the preplay
        // countdown shows 5, and the hit count, speed and player are back at their start values.
        play("wait 6", "wait 1 Space", "hit cloud", "hit cloud", "hit cloud", "hit cloud", "click", "wait 1");
        Assert.Equal("STARTING IN <color=green>5</color>", text("startTimer"));
        Assert.Null(find("gameOver"));
        Assert.Null(find("btnPlayAgain"));
        Assert.Equal(0, playerShapeDetector.hitNum);
        Assert.Equal(15, playerMove.baseSpeed);
        Assert.Equal(0, at("player").x);
    }

    [Fact]
    public void clickWhileTheButtonIsHiddenChangesNothing()
    {
        play("wait 3");
        // The whole screen text is compared, so the click must change nothing shown.
        var screen = gameStart.screen();
        play("click");
        Assert.Equal(screen, gameStart.screen());
    }

    [Fact]
    public void standaloneTimerEndsInTimesUp()
    {
        play("wait 2");
        // After two seconds the standalone timer shows 4; four more, six in all, reach its end.
        Assert.Equal("Time Left = 4", text("timer"));
        play("wait 4");
        Assert.Equal("Times Up!", text("timer"));
    }

    [Fact]
    public void cloudHeightMovesOnceByChance()
    {
        play("wait 1");
        var y = at("cloud").y;
        // After the first second the cloud sits within its start range of 5, at a height the test
        // expects not to be 0.
        Assert.InRange(y, -5, 5);
        Assert.NotEqual(0, y);
        // A second later the height must be unchanged, so it is set only once.
        play("wait 1");
        Assert.Equal(y, at("cloud").y);
    }
}
