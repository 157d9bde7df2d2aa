using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The programs share two cores; one at a time keeps MT4Q5's timing undisturbed.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Runs a built program under mono, as its README start command does, and returns what it printed.
    static class Mono
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

        public static string Debug(string folder) => Path.Combine(Root, folder, "src", "bin", "Debug");

        public static (int Code, string Output) Run(string folder, string workDir = null)
        {
            string exe = Path.Combine(Debug(folder), folder.Substring(4) + ".exe");
            var info = new ProcessStartInfo("mono", exe) { WorkingDirectory = workDir ?? Debug(folder), RedirectStandardOutput = true };
            info.Environment["MONO_IOMAP"] = "all";
            using var process = Process.Start(info);
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output.Replace("\r", ""));
        }

        // Writes the files into a new temporary folder, runs the program from its sub-folder below, then removes it.
        public static (int Code, string Output) RunBelow(string folder, string below, params (string Path, string Text)[] files)
        {
            string top = Directory.CreateTempSubdirectory().FullName;
            try
            {
                foreach (var (path, text) in files)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(top, path)));
                    File.WriteAllText(Path.Combine(top, path), text);
                }
                return Run(folder, Directory.CreateDirectory(Path.Combine(top, below)).FullName);
            }
            finally
            {
                Directory.Delete(top, true);
            }
        }
    }
}
