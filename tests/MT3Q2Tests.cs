/*
 * Runs 005_MT3Q2 and checks that each chosen element prints as "name: text", followed by one
 * further-indented "attribute, value" line for each of its attributes.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class MT3Q2Tests
    {
        [Fact]
        public void PrintsEachElementWithItsAttributes()
        {
            var (code, output) = Mono.Run("005_MT3Q2");
            Assert.Equal(0, code);
            Assert.Contains(@"
  endpoint: http://localhost:8080/CommService
    type, reply
  msgType: request
    id, 1
  text: Send Pkg1.2.cs
    lang, en".Replace("\r", ""), output);
        }

        [Fact]
        public void ShowsOnlyItsElementsAndEveryAttributeInOrder()
        {
            var (code, output) = Mono.RunBelow("005_MT3Q2", "bin/Debug",
                ("SampleMessage.xml", "<message><other x=\"y\">o</other><text b=\"2\" a=\"1\">t</text></message>"));
            Assert.Equal(0, code);
            // Lines containing "<" are dropped so echoed XML is ignored. The expected result shows
            // that other is skipped and that attributes keep document order, b before a.
            var lines = output.Split('\n').Where(l => l.StartsWith("  ") && !l.Contains("<")).ToList();
            Assert.Equal(new[] { "  text: t", "    b, 2", "    a, 1" }, lines);
        }
    }
}
