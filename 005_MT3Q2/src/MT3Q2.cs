/*
 * Loads an XML file, prints it whole, then prints the root's direct children named endpoint,
 * msgType and text. Each one shows its value, then its attributes on indented lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MT3Q2
{
    class MT3Q2
    {
        // - display elements and their attributes
        void Display(IEnumerable<XElement> query)
        {
            foreach (var elem in query)
            {
              // Value joins all descendant text, so a nested element prints its children's text
              // run together.
              Console.Write("\n  {0}: {1}", elem.Name, elem.Value);
              DisplayAttributes(elem);
            }
        }
        void DisplayAttributes(XElement elem)
        {
          IEnumerable<XAttribute> attribs = elem.Attributes();
          foreach (var attrib in attribs)
            Console.Write("\n    {0}, {1}", attrib.Name, attrib.Value);
        }
        // - get elements
        List<XElement> SelectElements(XDocument doc, string name)
        {
            var query =
              from elem in doc.Elements().Elements(name)
              select elem;
            return query.ToList();
        }
        void ReadMetadata(string filename)
        {
          // Throws if the file is missing or isn't well-formed XML, and nothing here catches it.
          XDocument doc = XDocument.Load(filename);
          Console.Write("{0}\n",doc.ToString());
          
          Display(SelectElements(doc, "endpoint"));
          Display(SelectElements(doc, "msgType"));
          Display(SelectElements(doc,"text"));
        }
        static void Main(string[] args)
        {
          MT3Q2 app = new MT3Q2();
          // The relative path is resolved against the working directory.
          app.ReadMetadata("../../SampleMessage.xml");
          Console.Write("\n\n");
         }
    }
}
