/*
 * Loads one XML file, prints the whole document, then for each of six tag names in a fixed order
 * prints the name and text of matching elements. Select finds them and Display writes them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MT1Q1
{
    class MT1Q1
    {
        void Display(IEnumerable<XElement> query)
        {
            foreach (var elem in query)
                Console.Write("\n  {0}: {1}", elem.Name, elem.Value);
        }
        List<XElement> Select(XDocument doc, string name)
        {


            // Only direct children of the root element are matched; deeper elements are skipped,
            // and an absent name gives an empty list.
            var query = from elem in doc.Elements().Elements(name)
                        select elem;


            return query.ToList<XElement>();
        }
        void ReadMetadata(string filename)
        {
            XDocument doc = XDocument.Load(filename);
            Console.Write("{0}\n", doc);
            Display(Select(doc, "name"));
            Display(Select(doc, "desc"));
            Display(Select(doc, "status"));
            Display(Select(doc, "RI"));
            Display(Select(doc, "file"));
            Display(Select(doc, "deps"));
        }

        static void Main(string[] args)
        {
            MT1Q1 mt1q1 = new MT1Q1();

            // The relative path resolves against the working directory; a missing file makes Load
            // throw.
            mt1q1.ReadMetadata("../../pkg1.2.xml");


            Console.Write("\n\n");
        }
    }
}
