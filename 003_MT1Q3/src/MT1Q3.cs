/*
 * Prints two text files to the console in turn, the service contract source and an XML message
 * body, reading each whole and closing it before opening the next.
 */
using System;

namespace MT1Q3
{
    class MT1Q3
    {
        static void Main(string[] args)
        {
            // Both paths are relative to the working directory, so the program finds these files
            // only when it starts two folders below them.
            System.IO.StreamReader reader = new System.IO.StreamReader("../../ICommService.cs");
            string readFiles = reader.ReadToEnd();
            reader.Close();
            Console.Write("\n{0}\n", readFiles);
            reader = new System.IO.StreamReader("../../MessageBody.xml");
            readFiles = reader.ReadToEnd();
            reader.Close();
            Console.Write("\n{0}\n\n", readFiles);
        }
    }
}
