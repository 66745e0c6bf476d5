using System.Diagnostics;
using System.IO;
using Xunit;

// The tests read and replace the files beside the test executable, so none run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelviRix.LibWTDevice.Tests
{
    /// <summary>Paths of the files beside the running executable, where the library looks.</summary>
    static class Beside
    {
        public static string File(string name)
        {
            return Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), name);
        }

        public static string[] LogLines()
        {
            string log = File("MelviRix.log");
            return System.IO.File.Exists(log) ? System.IO.File.ReadAllLines(log) : new string[0];
        }
    }
}
