using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class MT2Q7Tests
    {
        [Fact]
        public void ListsEachMatchingCsFileOnceTopFolderFirst()
        {
            string top = Directory.CreateTempSubdirectory().FullName;
            string work = Directory.CreateDirectory(Path.Combine(top, "w", "bin", "Debug")).FullName;
            Directory.CreateDirectory(Path.Combine(top, "a"));
            File.WriteAllText(Path.Combine(top, "a", "Deep.cs"), "class Deep { }\n");
            File.WriteAllText(Path.Combine(top, "Two.cs"), "class One { }\nclass Two { }\n");
            File.WriteAllText(Path.Combine(top, "None.cs"), "struct None { }\n");
            File.WriteAllText(Path.Combine(top, "Notes.txt"), "class Notes\n");
            try
            {
                var (code, output) = Mono.Run("004_MT2Q7", work);
                Assert.Equal(0, code);
                var listed = output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("..")).ToList();
                Assert.Equal(2, listed.Count);
                Assert.EndsWith("Two.cs", listed[0]);
                Assert.EndsWith("Deep.cs", listed[1]);
            }
            finally
            {
                Directory.Delete(top, true);
            }
        }
    }
}
