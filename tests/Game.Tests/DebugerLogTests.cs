/*
 * Checks that DebugerLog.LogError passes each message and level to ErrorLogAction while
 * UNITY_DEBUG_BUILD is "0", with a call that gives no level arriving as Messsage. It also checks
 * that at "1" the action receives nothing more.
 */
using System;
using System.Collections.Generic;
using alvatro;
using Xunit;

// The settings are process-wide, so tests that change them run one at a time.
[CollectionDefinition("settings", DisableParallelization = true)]
public class SettingsCollection { }

[Collection("settings")]
public class DebugerLogTests
{
    [Fact]
    public void ReleaseBuildHandsErrorsToTheActionAndDebugBuildLogsThem()
    {
        var got = new List<(string, DebugerLog.ErrorLevel)>();
        DebugerLog.ErrorLogAction = (m, l) => got.Add((m, l));
        try
        {
            Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", "0");
            DebugerLog.LogError("boom", DebugerLog.ErrorLevel.Notice);
            DebugerLog.LogError("plain");
            Assert.Equal(new[] { ("boom", DebugerLog.ErrorLevel.Notice), ("plain", DebugerLog.ErrorLevel.Messsage) }, got);

            Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", "1");
            DebugerLog.LogError("logged");
            // Still two entries, so the call made at "1" never reached the action.
            Assert.Equal(2, got.Count);
        }
        finally
        {
            // Reset even on failure, so later tests in the collection start without this handler
            // or variable.
            DebugerLog.ErrorLogAction = null;
            Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", null);
        }
    }
}
