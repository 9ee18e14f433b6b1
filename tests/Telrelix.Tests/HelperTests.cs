/*
 * Checks the launcher's helpers by their output alone: the JSON-RPC reply builders, both method
 * attributes, the string extensions and GameInfo's status names. Each reply is parsed back with
 * JObject, so only names and values are checked, not spacing or member order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Telrelix.Launcher.Entities;
using Telrelix.Launcher.Entities.Enums;
using Telrelix.Launcher.Helpers;
using Xunit;

namespace Telrelix.Tests;

public class HelperTests
{
    [Fact]
    public void RpcRepliesCarryTheEnvelopeAndWriteGamesUnderTheirDirectiveNames()
    {
        var game = new GameInfo
        {
            CoreId = 3,
            PatchURL = "http://patch",
            InstallPath = @"C:\Games",
            Components = new List<ThirdPartyComponent> { new() { OsVersions = "10", InstallPath = "dx" } }
        };
        // The reply is the JSON-RPC 2.0 envelope of id, method and result, and the game inside is
        // written under its JilDirective names, such as coreId and patchURL.
        var reply = JObject.Parse(JsonHelper.GetRpcJson("7", "getGame", game));
        Assert.Equal("2.0", (string)reply["jsonrpc"]);
        Assert.Equal("7", (string)reply["id"]);
        Assert.Equal("getGame", (string)reply["method"]);
        var result = (JObject)reply["result"];
        Assert.Equal(3, (int)result["coreId"]);
        Assert.Equal("http://patch", (string)result["patchURL"]);
        Assert.Equal("10", (string)result["components"][0]["osVersions"]);
        Assert.Equal("dx", (string)result["components"][0]["installPath"]);
        Assert.Null(result.Property("Status"));
        Assert.Null(result.Property("StatusName"));
        // Status, StatusName and InstallPath are left out of the game, yet each component still
        // writes installPath, so what is dropped depends on the member, not on the name.
        Assert.Null(result.Property("InstallPath"));

        // -32601 is JSON-RPC's method-not-found code, and an error reply carries error in place of
        // result.
        var error = JObject.Parse(JsonHelper.GetRpcErrorJson("8", "unknown", new { code = -32601 }));
        Assert.Equal("2.0", (string)error["jsonrpc"]);
        Assert.Equal("8", (string)error["id"]);
        Assert.Equal("unknown", (string)error["method"]);
        Assert.Equal(-32601, (int)error["error"]["code"]);
        Assert.Null(error.Property("result"));
    }

    /// <summary>
    /// " \0method" counts as missing because only blanks come before its NUL, as in the
    /// IsZeroOrNothing cases below.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("  ")]
    [InlineData(" \0method")]
    public void MethodAttributesRejectAMissingName(string method)
    {
        Assert.Throws<ArgumentException>(() => new Telrelix.Launcher.Attributes.MethodAttribute(method, "1.0.1"));
        Assert.Throws<ArgumentException>(() => new Telrelix.Launcher.Processor.MethodAttribute(method, "1.0.1"));
    }

    [Fact]
    public void MethodAttributesKeepANullVersion()
    {
        Assert.Null(new Telrelix.Launcher.Attributes.MethodAttribute("zoomWindow", null).Version);
        Assert.Null(new Telrelix.Launcher.Processor.MethodAttribute("zoomWindow", null).Version);
    }

    /// <summary>
    /// "a/b..." gives "a_b_": the slash becomes one underscore and the trailing dots one more,
    /// while in "a//." the slashes and dot make a single run and so a single underscore.
    /// </summary>
    [Theory]
    [InlineData("a/b...", "a_b_")]
    [InlineData("a//.", "a_")]
    [InlineData("game.exe", "game.exe")]
    public void GetValidFileNameReplacesTrailingDotsAndInvalidRuns(string name, string expected)
    {
        Assert.Equal(expected, name.GetValidFileName());
    }

    [Theory]
    [InlineData(null, true)]
    [InlineData(" ", true)]
    [InlineData(" \0a", true)]
    [InlineData(" a\0", false)]
    public void IsZeroOrNothingFlagsBlankOrNulLedText(string text, bool expected)
    {
        Assert.Equal(expected, text.IsZeroOrNothing());
    }

    [Fact]
    public void ContainsIsFalseForANullSource()
    {
        // A null source gives false instead of throwing.
        Assert.False(((string)null).Contains("a", StringComparison.Ordinal));
        Assert.True("Telrelix".Contains("RELIX", StringComparison.OrdinalIgnoreCase));
    }

    [Theory]
    [InlineData(GameStatus.NotInstalled, "NOT_INSTALLED")]
    [InlineData(GameStatus.UpdateNeeded, "UPDATE_NEEDED")]
    [InlineData(GameStatus.InProgess, "IN_PROGRESS")]
    [InlineData(GameStatus.Installed, "INSTALLED")]
    public void StatusNameIsTheDisplayName(GameStatus status, string expected)
    {
        Assert.Equal(expected, new GameInfo { Status = status }.StatusName);
    }
}
