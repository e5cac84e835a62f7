/*
 * Plays the example through ExampleRun, one child process per test, and checks the screens it
 * prints. Each test is disposed by using, so its process is killed at the end. Expected places
 * follow from the coordinates Program.Build gives and the one step a frame the tests rely on.
 */
using Xunit;

/// <summary>
/// One test for each thing the game does, played through the example as a user plays it, then
/// the rules those rest on.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Picks two characters and names, then starts the game; every line gets its own screen.
    /// </summary>
    static readonly string[] TwoPlayers = { "click 2 Players", "click P1 Blue", "click P2 Green", "type P1_Name Ann", "type P2_Name Bob", "click Play" };

    [Fact]
    public void PlayersOpensTheEntrySceneForThatMany()
    {
        using ExampleRun run = new ExampleRun("click 3 Players");
        Assert.StartsWith("scene 3 Player Entry Scene\n", run.screen);
        Assert.Contains("\nP3_Characters (", run.screen);
        // Only rows 1 to 3 are built, so no P4_ object appears.
        Assert.DoesNotContain("P4_", run.screen);
    }

    [Fact]
    public void CharacterOutlinesThePickAndRecordsItsSprite()
    {
        using ExampleRun run = new ExampleRun("click 1 Player", "click P1 Blue", "click P1 Red");
        // Red at x = 10 - 27 = -17 gets outline 20 once picked, while Blue, picked first, drops
        // back to 0.
        Assert.Contains("P1 Red (-17, 2) sprite Red outline 20\n", run.screen);
        Assert.Contains("P1 Blue (-13, 2) sprite Blue outline 0\n", run.screen);
        run.Send("click Play");
        // Play's click runs the Game scene's first frame; -9 is one step past -10, the place a
        // reset gives in the wall test.
        Assert.Contains("Player 1 (-9, 0) sprite Red\n", run.screen);
    }

    [Fact]
    public void PlayWaitsForEverySlotThenTakesTheNames()
    {
        using ExampleRun run = new ExampleRun("click 2 Players", "click P1 Blue");
        // Play stays away at (100000, 0) until every slot has a character.
        Assert.Equal((100000, 0), run.Positions("Play")[0]);
        run.Send("click P2 Green");
        Assert.Equal((0, -6), run.Positions("Play")[0]);
        run.Send("type P1_Name Ann");
        run.Send("click Play");
        Assert.Contains("P1 Score (-45, 17) \"Ann's Score: 0\"\n", run.screen);
        // An untyped name is empty, giving "'s Score: 0"; P2's score x is 30 - 45 = -15.
        Assert.Contains("P2 Score (-15, 17) \"'s Score: 0\"\n", run.screen);
    }

    [Theory]
    [InlineData("1 Player", "-9 0")]
    [InlineData("2 Players", "-19 0, 21 0")]
    [InlineData("3 Players", "-19 10, 21 10, -19 -10")]
    [InlineData("4 Players", "-19 10, 21 10, -19 -10, 21 -10")]
    public void GameSetupPlacesThePlayingSnakesAndRemovesTheRest(string mode, string spawns)
    {
        string[] places = spawns.Split(", ");
        using ExampleRun run = new ExampleRun("click " + mode);
        for (int i = 1; i <= places.Length; i++) run.Send($"click P{i} Green");
        run.Send("click Play");
        for (int i = 1; i <= 4; i++)
        {
            // With place null the text checked is just "\nPlayer i ", which matches any line for
            // that player, so absence is what is tested.
            string place = i <= places.Length ? "(" + places[i - 1].Replace(" ", ", ") + ") sprite Green" : null;
            Assert.Equal(place != null, run.screen.Contains($"\nPlayer {i} {place}"));
            Assert.Equal(place != null, run.screen.Contains($"\nP{i} Score ("));
        }
    }

    [Fact]
    public void SteeringTurnsTheSnakeAndTheBodyFollows()
    {
        using ExampleRun run = new ExampleRun(TwoPlayers);
        run.Send("press W");
        run.Send("wait 1");
        // The press frame still steps right from -19 to (-18, 0); the wait frame steps up to (-18,
        // 1), and the body takes the cell left behind.
        Assert.Equal((-18, 1), run.Positions("Player 1")[0]);
        Assert.Contains((-18, 0), run.Positions("Segment(Clone)"));
    }

    [Fact]
    public void SteeringRefusesStraightBackAndASecondTurnWithinTheDelay()
    {
        using ExampleRun run = new ExampleRun(TwoPlayers);
        run.Send("press A");
        run.Send("wait 1");
        // A is straight back and is ignored: -19 goes to -18 on the press frame and -17 on the
        // wait.
        Assert.Equal((-17, 0), run.Positions("Player 1")[0]);
        run.Send("press W");
        run.Send("press D");
        run.Send("wait 1");
        // W turns up, and D a frame later falls inside the five-frame delay: (-17, 0) to (-16, 0)
        // to (-16, 1) to (-16, 2).
        Assert.Equal((-16, 2), run.Positions("Player 1")[0]);
    }

    [Fact]
    public void EatingGrowsTheSnakeScoresAndMovesTheFood()
    {
        using ExampleRun run = new ExampleRun("click 1 Player", "click P1 Red", "type P1_Name Ann", "click Play", "wait 5");
        run.SteerPlayer1(() => run.screen.Contains("\"Ann's Score: 1\""));
        // Three segments after one meal, one more than the two the wall test sees after a reset.
        Assert.Equal(3, run.Positions("Segment(Clone)").Count);
        (int x, int y) food = run.Positions("Food")[0];
        Assert.NotEqual(run.Positions("Player 1")[0], food);
        Assert.InRange(food.x, -29, 29);
        // Food lies inside Grid Area's bounds, -29..29 by -14..14.
        Assert.InRange(food.y, -14, 14);
    }

    [Fact]
    public void CrashIntoAWallResetsTheSnake()
    {
        using ExampleRun run = new ExampleRun("click 1 Player", "click P1 Red", "type P1_Name Ann", "click Play", "wait 5");
        run.SteerPlayer1(() => run.screen.Contains("\"Ann's Score: 1\""));
        (int x, int y) head;
        do
        {
            head = run.Positions("Player 1")[0];
            run.Send("wait 1");
        }
        while (Math.Abs(run.Positions("Player 1")[0].x - head.x) + Math.Abs(run.Positions("Player 1")[0].y - head.y) == 1);
        Assert.Equal((-10, 0), run.Positions("Player 1")[0]);
        Assert.Equal(2, run.Positions("Segment(Clone)").Count);
        Assert.Contains("\"Ann's Score: 0\"", run.screen);
    }

    [Fact]
    public void CrashIntoPlayer2ResetsPlayer1()
    {
        using ExampleRun run = new ExampleRun(TwoPlayers);
        run.Send("wait 45");
        // 45 straight steps from -19 would reach 26, so (-15, 0) shows Player 1 was reset after
        // meeting Player 2.
        Assert.Equal((-15, 0), run.Positions("Player 1")[0]);
    }

    [Fact]
    public void WinOpensEndGameWithTheWinner()
    {
        using ExampleRun run = new ExampleRun(TwoPlayers);
        run.SteerPlayer1(() => run.screen.Contains("\"Ann's Score: 20\""));
        // Reaching 20 switches to End Game on the next frame.
        Assert.StartsWith("scene End Game\n", run.Send("wait 1"));
        Assert.Contains("\nWinner (0, 2) \"Ann is the Winner!\"\n", run.screen);
        // Quits gives true only if the process exits within ten seconds.
        Assert.True(run.Quits("click Quit"));
    }

    [Fact]
    public void QuitOnTheMenuEndsTheProgram()
    {
        using ExampleRun run = new ExampleRun();
        Assert.True(run.Quits("click Quit"));
    }

    [Fact]
    public void AnUnreadableLineIsReportedAndTheGameGoesOn()
    {
        using ExampleRun run = new ExampleRun();
        string menu = run.screen;
        Assert.Equal(menu, run.Send("hello"));
        // stderr is read on another thread, so the test polls for up to ten seconds.
        Assert.True(SpinWait.SpinUntil(() => run.errors.ToString().Contains("hello"), 10000));
        run.Send("click 1 Player");
        Assert.StartsWith("scene 1 Player Entry Scene\n", run.screen);
    }
}
