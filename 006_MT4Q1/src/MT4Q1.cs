using System;
using System.Xml.Linq;

namespace MT4Q1
{
    class MT4Q1
    {
        private XDocument _doc;
        public XDocument doc
        {
            get { return this._doc; }
            set { this._doc = value; }
        }

        //constructor
        private MT4Q1()
        {
            doc = new XDocument();
        }
        /// <summary>
        /// An XDocument accepts only one root element, so calling this a second time on the same
        /// instance throws; run it once per object.
        /// </summary>
        private void BuildMetaData(string name, string RI, string keys)
        {
            // building your <package> element tree using XLinq and assign each element to doc

            // the <package> element
            XElement packageElem = new XElement("package");

            // the <name> element and append to the <package> element
            XElement pnameElem = new XElement("name", name);
            packageElem.Add(pnameElem);

            // the <RI> element and append to the <package> element
            XElement RIElem = new XElement("RI", RI);
            packageElem.Add(RIElem);

            // the <status> element and append to the <package> element
            XElement statusElem = new XElement("status", "open");
            packageElem.Add(statusElem);

            // the <Keywords> element and append to the <package> element
            XElement KeyElem = new XElement("Keywords", keys);
            packageElem.Add(KeyElem);

            // the <file> element and append to the <package> element
            XElement fileElem = new XElement("file", name + ".cs");
            // The file name is derived from the package name, e.g. "Pkg1.2" gives "Pkg1.2.cs".
            packageElem.Add(fileElem);

            // add the <package> tree to the document, doc
            doc.Add(packageElem);
        }

        /// <summary>
        /// Each call appends one more &lt;depends&gt; element after the existing children, so
        /// dependencies appear in call order and duplicates are kept.
        /// </summary>
        private void AddMetaDependencies(string name)
        {
            XElement depElem = new XElement("depends", name);
            // Takes the first node as the <package> element, so BuildMetaData must run before any
            // call here. If the document has no nodes, this gives null and the Add below throws.
            XElement packageElem = doc.FirstNode as XElement;
            packageElem.Add(depElem);
        }

        static void Main(string[] args)
        {
            Console.Write("\n Building Metadata with LINQ\n");
            MT4Q1 bmd = new MT4Q1();
            
            // create a string for the keys
            string keys = "Demo, C#, CSE681";

            // build the Pkg1.2 tree within bmd
            bmd.BuildMetaData("Pkg1.2", "Hartley", keys);

            // to the tree, append dependencies
            bmd.AddMetaDependencies("Pkg2.1");
            bmd.AddMetaDependencies("Pkg3.4");


            Console.Write("\n{0}\n\n", bmd.doc.ToString());
        }

    }
}
