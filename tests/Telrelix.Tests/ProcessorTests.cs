/*
 * Sends JSON-RPC requests to the main form's WindowProcessor one per input line, as the page
 * would, and reads the replies the form writes to standard output, checking ids, error codes and
 * the window's resulting state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Telrelix.Launcher;
using Telrelix.Launcher.Properties;
using Xunit;

namespace Telrelix.Tests;

public class ProcessorTests
{
    public ProcessorTests()
    {
        Settings.Default.Reset();
    }

    // Sends the requests to the main form as its page does and waits for the expected replies.
    private static (MainForm form, JObject[] replies) Exchange(int expectedReplies, params string[] requests)
    {
        var output = new StringWriter();
        // Set before the form exists so that every reply from PostWebMessageAsJson lands in this
        // writer.
        Console.SetOut(output);
        var form = MainFormTests.ShowMainForm(string.Join("\n", requests));
        string[] lines = { };
        // Replies come one per line, and any line that is not JSON makes the parse throw.
        MainFormTests.PumpUntil(() => (lines = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)).Length >= expectedReplies);
        return (form, lines.Select(JObject.Parse).ToArray());
    }

    // Mono empties MinimumSize when MaximumSize is set empty, and cannot maximize a window under
    // Xvfb, so neither the resizable minimum nor zoomWindow's toggle is checked here.
    [Fact]
    public void WindowRequestsAreHandledAndAnsweredWithTheirIds()
    {
        // The test expects the replies in request order.
        var (form, replies) = Exchange(3,
            @"{""jsonrpc"":""2.0"",""id"":""1"",""method"":""setResizable"",""version"":""1.0.1"",""params"":true}",
            @"{""jsonrpc"":""2.0"",""id"":""2"",""method"":""dragWindow"",""version"":""1.0.1""}",
            @"{""jsonrpc"":""2.0"",""id"":""3"",""method"":""zoomWindow"",""version"":""1.0.1""}");
        using (form)
        {
            Assert.Equal(new[] { "1", "2", "3" }, replies.Select(reply => (string)reply["id"]));
            Assert.All(replies, reply => Assert.Null(reply.Property("error")));
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            Assert.Equal(new Size(1285, 805), form.Size);
            Assert.True(form.MaximizeBox);
        }
    }

    [Fact]
    public void BadRequestsGetErrorRepliesWithTheirCodes()
    {
        // The unparsable first line must get no reply at all; -32602 is JSON-RPC's invalid-params
        // code, here for a string where setResizable takes a bool.
        var (form, replies) = Exchange(2,
            "not json",
            @"{""jsonrpc"":""2.0"",""id"":""u"",""method"":""openGame"",""version"":""1.0.1""}",
            @"{""jsonrpc"":""2.0"",""id"":""p"",""method"":""setResizable"",""version"":""1.0.1"",""params"":""yes""}");
        using (form)
        {
            Assert.Equal(new[] { "u", "p" }, replies.Select(reply => (string)reply["id"]));
            Assert.Equal(new[] { -32601, -32602 }, replies.Select(reply => (int)reply["error"]["code"]));
            // The rejected setResizable leaves the window at its fixed start size.
            Assert.Equal(new Size(615, 760), form.Size);
        }
    }
}
