/*
 * Writes one Error entry carrying a unique text and checks that the log grew by exactly one line
 * ending in the tab-separated type and text.
 */
using System;
using MelviRix.Log;
using Xunit;

namespace MelviRix.LibWTDevice.Tests
{
    public class LogWriterTests
    {
        [Fact]
        public void WriteToLog_AppendsOneLineWithTypeAndText()
        {
            int before = Beside.LogLines().Length;
            string text = "log test " + Guid.NewGuid();

            LogWriter.Instance.WriteToLog(EventLogEntryType.Error, text);

            string[] lines = Beside.LogLines();
            Assert.Equal(before + 1, lines.Length);
            Assert.EndsWith("\tError\t" + text, lines[lines.Length - 1]);
        }
    }
}
