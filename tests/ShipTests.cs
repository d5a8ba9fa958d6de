/*
 * Checks the controller through the program's printed lines: each test passes argument strings to
 * the entry point and compares whole lines or single comma-separated fields.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Each test runs the start on its own arguments and reads the line it prints for each frame.
public class ShipTests {
    /// <summary>
    /// Console.SetOut sends output for the whole process to a fresh StringWriter before the entry
    /// point runs, and empty pieces after the last newline are dropped.
    /// </summary>
    static string[] Run (params string[] args) {
        var output = new StringWriter ();
        Console.SetOut (output);
        typeof (shipcontroller).Assembly.EntryPoint.Invoke (null, new object[] { args });
        return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Expected force is 20 times throttle: 0.5 gives 10, 0.05 gives 1 and -0.5 gives -10.
    /// </summary>
    [Fact]
    public void ThrottlePushesAlongForwardAndSetsWake () => Assert.Equal (new[] {
        "0.5: throttle 0.5, force 10, torque 0, wake 2, camera 0",
        "0: throttle 0, force 0, torque 0, wake 0 1, camera 0",
        "0.05: throttle 0.05, force 1, torque 0, wake 0 1, camera 0",
        "-0.5: throttle -0.5, force -10, torque 0, wake 3, camera 0",
    }, Run ("0.5", "0", "0.05", "-0.5"));

    [Fact]
    public void TurnButtonsYawLeftFirstAndFlipAstern () => Assert.Equal (
        new[] { "torque 10.8", "torque -10.8", "torque 10.8", "torque 0", "torque 0", "torque 10.8" },
        Run ("turnRightDown", "turnleftDown", "turnleftUp", "turnRightup", "-0.5", "turnleftDown")
            .Select (line => line.Split (", ") [2]));

    /// <summary>
    /// Field 4 after splitting on ", " is the camera index.
    /// </summary>
    [Fact]
    public void CameraButtonSwitchesCameras () => Assert.Equal (
        new[] { "camera 1", "camera 0" }, Run ("camFunc", "camFunc").Select (line => line.Split (", ") [4]));

    [Fact]
    public void StopButtonPutsThrottleBackToZero () => Assert.Equal (
        "resetslidervalue: throttle 0, force 0, torque 0, wake 0 1, camera 0", Run ("0.5", "resetslidervalue") [1]);
}
