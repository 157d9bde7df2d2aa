/*
 * Runs 007_MT4Q5 and checks, over trimmed non-empty lines, that no parent wait falls between the
 * child's five waits and that main's wait message comes last.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class MT4Q5Tests
    {
        [Fact]
        public void ChildSuspendsParentForItsFiveWaits()
        {
            var (code, output) = Mono.Run("007_MT4Q5");
            Assert.Equal(0, code);
            List<string> lines = output.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            List<int> child = Enumerable.Range(0, lines.Count).Where(i => lines[i] == "child waiting for 200 milliseconds").ToList();
            Assert.Equal(5, child.Count);
            Assert.DoesNotContain(lines.Skip(child[0]).Take(child[4] - child[0]), l => l.StartsWith("parent waiting"));
            Assert.Equal("main waiting for parent thread to finish", lines.Last());
        }
    }
}
