/*
 * Recursively walks a directory tree, collecting into Selectedfiles the path of each file that
 * matches a name pattern and has a line containing a given text, then prints the list. Main
 * searches "*.cs" files three levels above the working directory for "class".
 */
namespace MT2Q7
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  class MT2Q7
  {
    public List<string> Selectedfiles { get; set; }
    private MT2Q7()
    {
      Selectedfiles = new List<string>();
    }
    /// <summary>
    /// Files in path are checked before subdirectories, and reading stops at the first matching
    /// line, so each file is added at most once.
    /// </summary>
    private void Search(string path, string pattern, string text)
    {
      string[] files = Directory.GetFiles(path, pattern);
      foreach (var file in files)
      {
        StreamReader reader = new StreamReader(file);
        while (true)
        {
          string line = reader.ReadLine();
          if (line != null)
          {
            if (line.Contains(text))
            {
              Selectedfiles.Add(file);
              break;
            }
          }
          else
            break;
        }
        reader.Close();
      }
      string[] dirs = Directory.GetDirectories(path);
      foreach (var dir in dirs)
        Search(dir, pattern, text);
    }
    static void Main(string[] args)
    {
      string text = "class";
      Console.Write("\n  Files with text \"{0}\"", text);
      MT2Q7 findFiles = new MT2Q7();
      findFiles.Search("..\\..\\..", "*.cs", text);
      foreach (var file in findFiles.Selectedfiles)
        Console.Write("\n  {0}", file);
      Console.Write("\n\n");
    }
  }
}
