/*
 * Runs 006_MT4Q1 and expects the whole package XML with two-space indentation, the two depends
 * elements in the order they were added.
 */
using Xunit;

namespace Tests
{
    public class MT4Q1Tests
    {
        [Fact]
        public void PrintsThePackageTreeWithDependenciesInCallOrder()
        {
            var (code, output) = Mono.Run("006_MT4Q1");
            Assert.Equal(0, code);
            Assert.Contains(@"<package>
  <name>Pkg1.2</name>
  <RI>Hartley</RI>
  <status>open</status>
  <Keywords>Demo, C#, CSE681</Keywords>
  <file>Pkg1.2.cs</file>
  <depends>Pkg2.1</depends>
  <depends>Pkg3.4</depends>
</package>".Replace("\r", ""), output);
        }
    }
}
