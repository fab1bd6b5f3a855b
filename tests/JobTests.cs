/*
 * Runs Game.Main on scripted console lines and checks its printed output and the objects it leaves
 * behind. Play clears the quit flag and the clock, which Main does not reset, swaps console input
 * and output, and returns all that was printed. The facts then query the last run's scene with
 * FindObjectOfType, which still holds its objects after Main returns.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.MonoBehaviour;

// ../shared/JOBS.md's jobs; Start is on every path.
public class JobTests
{
    const string Finish = "start\n100\n2 right\n40\n2 left\n380\n"; // round the obstacle

    static string Play(string lines)
    {
        (Application.hasQuit, Time.time) = (false, 0);
        var output = new StringWriter();
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        Game.Main();
        return output.ToString();
    }

    [Theory]
    [InlineData("quit\n1", "Quit\n")]
    [InlineData("start\n9 right\n30 left", "Level01 0 (0.72, 1.00, -73.86)\nLevel01 3 (-2.58, 1.00, -71.04)\n")]
    [InlineData("start\n1 up\n1", " (0.00, 1.24, -74.00)\n")] // jump 2, Ground's impulse 10
    [InlineData("start\n200", "GAME OVER\nLevel01 79 (0.00, 1.00, 5.46)\n")] // no force after the obstacle
    [InlineData("start\n30 right\n160", "(8.70, 1.00, -72.26)\nGAME OVER\nLevel01 2 (0.00, 1.00, -72.49)\n")]
    [InlineData(Finish + "20", "Credits\n")]
    public void PrintsAtTheEnd(string lines, string end) => Assert.EndsWith(end, Play(lines));

    [Fact]
    public void TriggerCompletesTheLevel()
    {
        Assert.Contains("levelcompleted\nlevel completed\n", Play(Finish));
        Assert.True(FindObjectOfType<collision>().completelevelUI.activeSelf);
    }

    [Fact]
    public void CameraFollows()
    {
        Play("start\n50 right");
        // The expected camera spot is the player's position plus the offset Level01 gives
        // followplayer.
        var camera = FindObjectOfType<playermovement>().rb.position + new Vector3(0, 1, -5);
        Assert.Equal(camera, FindObjectOfType<followplayer>().transform.position);
    }
}
