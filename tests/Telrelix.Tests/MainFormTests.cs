/*
 * Drives a real MainForm through FormHelper, checking the fixed-size start, the saved centre and
 * size, the border hit-testing and the single-instance check. Page messages arrive through
 * standard input, which the form's WebView2 starts reading during Load.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telrelix.Launcher;
using Telrelix.Launcher.Helpers;
using Telrelix.Launcher.Properties;
using Xunit;

namespace Telrelix.Tests;

public class MainFormTests
{
    public MainFormTests()
    {
        // user.config outlives a run.
        Settings.Default.Reset();
    }

    // Shows the launcher's main form with the given lines as the page's messages.
    internal static MainForm ShowMainForm(string pageMessages = "")
    {
        // Must come before Show: Load calls EnsureCoreWebView2Async, which captures Console.In
        // then and reads it on a background thread until the string ends.
        Console.SetIn(new StringReader(pageMessages));
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    internal static void PumpUntil(Func<bool> condition)
    {
        // Gives up quietly after five seconds and leaves the failure to the caller's assertions;
        // messages read from input are handled through BeginInvoke, so they run only during these
        // DoEvents calls.
        var watch = Stopwatch.StartNew();
        while (!condition() && watch.ElapsedMilliseconds < 5000) Application.DoEvents();
    }

    /// <summary>
    /// Integer halves: a 615-wide form at Left 100 has its centre x at 407.
    /// </summary>
    private static Point Center(Form form) => new(form.Left + form.Width / 2, form.Top + form.Height / 2);

    [Fact]
    public void StartsFixedSizeAtTheScreenCenterAndStoresItOnClose()
    {
        using var form = ShowMainForm();
        var workingArea = Screen.FromControl(form).WorkingArea;
        var screenCenter = new Point(workingArea.Width / 2, workingArea.Height / 2);
        Assert.Equal(new Size(615, 760), form.Size);
        Assert.Equal(form.Size, form.MinimumSize);
        Assert.Equal(form.Size, form.MaximumSize);
        Assert.False(form.MaximizeBox);
        Assert.Equal(screenCenter, Center(form));

        // Closing saves the form's real state, so this true becomes false, and the saved Location
        // is the centre, not the top-left corner.
        Settings.Default.Maximized = true;
        form.Close();
        Assert.Equal(screenCenter, Settings.Default.Location);
        Assert.False(Settings.Default.Maximized);
    }

    [Fact]
    public void StartsAtTheSavedCenter()
    {
        Settings.Default.Location = new Point(700, 500);
        using var form = ShowMainForm();
        Assert.Equal(new Point(700, 500), Center(form));
    }

    [Fact]
    public void ResizableBorderStripsHitTestAsEdgesAndCorners()
    {
        using var form = ShowMainForm();
        var helper = form.FormHelper;
        // A fixed-size form returns 0, so MainForm keeps the base hit-test result.
        Assert.Equal((nint)0, helper.GetMessageResult(new Point(0, 0)));

        helper.SetSizeAndLocation(true);
        // The last pixel row and column lie in the border strips; each edge and corner gives its
        // Windows hit-test code, and the middle gives 0.
        int right = form.ClientSize.Width - 1, bottom = form.ClientSize.Height - 1;
        int middleX = right / 2, middleY = bottom / 2;
        Assert.Equal((nint)13, helper.GetMessageResult(new Point(0, 0)));
        Assert.Equal((nint)14, helper.GetMessageResult(new Point(right, 0)));
        Assert.Equal((nint)16, helper.GetMessageResult(new Point(0, bottom)));
        Assert.Equal((nint)17, helper.GetMessageResult(new Point(right, bottom)));
        Assert.Equal((nint)12, helper.GetMessageResult(new Point(middleX, 0)));
        Assert.Equal((nint)10, helper.GetMessageResult(new Point(0, middleY)));
        Assert.Equal((nint)11, helper.GetMessageResult(new Point(right, middleY)));
        Assert.Equal((nint)15, helper.GetMessageResult(new Point(middleX, bottom)));
        Assert.Equal((nint)0, helper.GetMessageResult(new Point(middleX, middleY)));
    }

    // Mono under Xvfb cannot show a maximized window (no window manager, and Mono reads the
    // state back wrongly on 64-bit), so the saved Maximized is not checked here.
    [Fact]
    public void FirstResizableSwitchUsesTheSavedSizeAndCenter()
    {
        Settings.Default.Size = new Size(1100, 700);
        Settings.Default.Location = new Point(800, 500);
        using var form = ShowMainForm();
        form.FormHelper.SetSizeAndLocation(true);
        Assert.Equal(new Size(1100, 700), form.Size);
        Assert.Equal(new Point(800, 500), Center(form));
    }

    [Fact]
    public void OnlyTheFirstStartInAProcessIsTheFirstInstance()
    {
        // Program.Main reads false as a second copy and only brings the first window forward.
        Assert.True(SingleInstanceHelper.Start());
        Assert.False(SingleInstanceHelper.Start());
    }
}
