/*
 * Runs the 001_MT1Q1 program and checks its metadata lines twice: once from its own build folder,
 * and once with a single generated pkg1.2.xml placed two folders above the working directory.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class MT1Q1Tests
    {
        [Fact]
        public void PrintsALineForEachMetadataElement()
        {
            var (code, output) = Mono.Run("001_MT1Q1");
            Assert.Equal(0, code);
            Assert.Contains(@"
  name: Pkg1.2
  desc: Demo package for the metadata readers
  status: open
  RI: Hartley
  file: Pkg1.2.cs
  deps: Pkg2.1Pkg3.4".Replace("\r", ""), output);
        }

        [Fact]
        public void SkipsNestedAndMissingElements()
        {
            var (code, output) = Mono.RunBelow("001_MT1Q1", "bin/Debug",
                ("pkg1.2.xml", "<package><name>P</name><deps><status>nested</status></deps></package>"));
            Assert.Equal(0, code);
            // Only indented lines with ": " count. The deps element yields its nested text
            // "nested", while the nested status and any absent elements get no line of their own.
            var lines = output.Split('\n').Where(l => l.StartsWith("  ") && l.Contains(": ")).ToList();
            Assert.Equal(new[] { "  name: P", "  deps: nested" }, lines);
        }
    }
}
