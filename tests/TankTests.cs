/*
 * Each test feeds text lines to the program's entry point, with the console's input and output
 * redirected, and checks what the program prints. One line is one 0.02 s frame: the first number
 * is the forward axis, the second the turn axis, and an optional third word "space" holds the key.
 */
using Xunit;

// Each test runs the example, which joins the scripts as the engine would.
public class TankTests
{
    private static string Run(string input)
    {
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetIn(new System.IO.StringReader(input));
        System.Console.SetOut(output);
        // The top-level statements form the entry point, so it takes one argument, an empty array.
        typeof(TankMovement).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        return output.ToString();
    }

    [Fact]
    public void DrivingForwardAndTurningMovesAlongTheHeading()
    {
        // Two frames of "1 1" end at z 0.40 and heading 2, so each frame moves 0.20 and turns 1
        // degree.
        Assert.Contains("(0.00, 0.00, 0.40) heading 2 ", Run("1 1\n1 1\n"));
    }

    [Fact]
    public void ReversingFlipsTheTurn()
    {
        // Driving backwards turns the other way: one frame gives z -0.20 and heading -1.
        Assert.Contains("(0.00, 0.00, -0.20) heading -1 ", Run("-1 1\n"));
    }

    [Fact]
    public void EngineSoundStartsOnMovingStopsOnZeroInputAndStartsAgain()
    {
        Assert.Matches("^Tank plays EngineDriving\n.* on\n.* off\nTank plays EngineDriving\n.* on\n", Run("1 0\n0 0\n1 0\n"));
    }

    [Fact]
    public void HeldSpacePlaysTheExplosionAgainOnlyAfterItEnds()
    {
        string input = string.Concat(System.Linq.Enumerable.Repeat("0 0 space\n", 8));
        // The explosion clip lasts 0.1 s, so the replay comes in the seventh frame, and the eighth
        // frame plays nothing.
        Assert.Matches("^Tank plays ShellExplosion\n(Tank at .*\n){6}Tank plays ShellExplosion\n(Tank at .*\n){2}Tank body", Run(input));
    }

    [Fact]
    public void DisablingMakesTheBodyKinematic()
    {
        // Even with no input at all, OnDisable still runs.
        Assert.Contains("Tank body kinematic: True", Run(""));
    }

    [Fact]
    public void CanvasKeepsItsStartingHeadingWhileTheTankTurns()
    {
        Assert.Contains("heading 1 canvas 0 ", Run("0 1\n"));
    }

    [Fact]
    public void EmptyLineMovesNothingAndStartsNoSound()
    {
        // An empty line splits into no words, so both axes are 0 and no key is held.
        Assert.Equal("Tank at (0.00, 0.00, 0.00) heading 0 canvas 0 engine off\nTank body kinematic: True\n", Run("\n"));
    }
}
