/*
 * Stores a named block of text as one header string plus an ordered list of body lines.
 */
using System.Collections.Generic;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public class E2kBlock
    {
        public string Name {get => _name; set => _name = value;}
        public string Header {get => _header; set => _header = value;}
        public List<string> Body {get => _body; set => _body = value;}

        string _name;
        string _header;
        List<string> _body;

        public E2kBlock()
        {
            // Body starts as an empty list rather than null, while Name and Header stay null until
            // set.
            _body = new List<string>();
        }
    }
}
