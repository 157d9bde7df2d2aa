using System.IO;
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
            string top = Directory.CreateTempSubdirectory().FullName;
            string work = Directory.CreateDirectory(Path.Combine(top, "bin", "Debug")).FullName;
            File.WriteAllText(Path.Combine(top, "SampleMessage.xml"), "<message><other x=\"y\">o</other><text b=\"2\" a=\"1\">t</text></message>");
            try
            {
                var (code, output) = Mono.Run("005_MT3Q2", work);
                Assert.Equal(0, code);
                var lines = output.Split('\n').Where(l => l.StartsWith("  ") && !l.Contains("<")).ToList();
                Assert.Equal(new[] { "  text: t", "    b, 2", "    a, 1" }, lines);
            }
            finally
            {
                Directory.Delete(top, true);
            }
        }
    }
}
