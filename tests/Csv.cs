using System.IO;
using Xunit;

// The checks keep the schedule name's TIN and the WHT rate list in static fields, as the
// program does for its one user, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScheduleFileVerifier.Tests
{
    static class Csv
    {
        /// <summary>
        /// Writes the lines under the given file name in a folder of its own and returns the path.
        /// </summary>
        public static string Write(string fileName, params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, fileName);
            File.WriteAllLines(path, lines);
            return path;
        }
    }
}
