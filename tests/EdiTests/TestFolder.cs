using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EdiTests
{
    /// <summary>
    /// The programs work in their working folder (settings.xml, *.key, ../logs, ../base): every
    /// test runs in one fresh such folder, made before EdiLogic is first used.
    /// </summary>
    public static class TestFolder
    {
        public static readonly string Bin;
        public static readonly string Logs;

        static TestFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "EdiTests_" + Guid.NewGuid().ToString("N"));
            Bin = Path.Combine(root, "bin");
            Logs = Path.Combine(root, "logs");
            Directory.CreateDirectory(Bin);
            Directory.SetCurrentDirectory(Bin);
        }

        public static string EventsLog()
        {
            string path = Path.Combine(Logs, "events.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static string Combine(params string[] parts)
        {
            return Path.Combine(Bin, Path.Combine(parts));
        }
    }
}
