/*
 * Builds a temporary tree, runs 004_MT2Q7 from w/bin/Debug and expects exactly two listed lines
 * starting with "..": Two.cs first, then a/Deep.cs from the sub-folder.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class MT2Q7Tests
    {
        [Fact]
        public void ListsEachMatchingCsFileOnceTopFolderFirst()
        {
            var (code, output) = Mono.RunBelow("004_MT2Q7", "w/bin/Debug",
                ("a/Deep.cs", "class Deep { }\n"),
                ("Two.cs", "class One { }\nclass Two { }\n"),
                ("None.cs", "struct None { }\n"),
                ("Notes.txt", "class Notes\n"));
            Assert.Equal(0, code);
            // None.cs holds only a struct and Notes.txt is not a .cs file, so neither may be
            // listed, and Two.cs appears once despite declaring two classes.
            var listed = output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("..")).ToList();
            Assert.Equal(2, listed.Count);
            Assert.EndsWith("Two.cs", listed[0]);
            Assert.EndsWith("Deep.cs", listed[1]);
        }
    }
}
