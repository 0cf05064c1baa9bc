using System;
using System.Collections.Generic;
using System.IO;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// A text model file (.e2k) split into its blocks. Each block starts at a line beginning with
    /// "$"; the lines up to the next such line, trimmed and not empty, are its body. A block is
    /// named by its header without the "$", or by the short name the readers look it up by;
    /// blocks that share a short name (line and area connectivities, slab, deck and wall
    /// properties) are read as one.
    /// </summary>
    public class E2k
    {
        private static readonly Dictionary<string, string> ShortNames = new Dictionary<string, string>
        {
            { "CONTROLS", "HEADER" },
            { "STORIES - IN SEQUENCE FROM TOP", "STORIES" },
            { "POINT COORDINATES", "POINT" },
            { "LINE CONNECTIVITIES", "CONNECTIVITY" },
            { "AREA CONNECTIVITIES", "CONNECTIVITY" },
            { "POINT ASSIGNS", "POINTASSIGN" },
            { "SHELL PROPERTIES", "AREASECTION" },
            { "SLAB PROPERTIES", "AREASECTION" },
            { "DECK PROPERTIES", "AREASECTION" },
            { "WALL PROPERTIES", "AREASECTION" },
            { "WALL/SLAB/DECK PROPERTIES", "AREASECTION" },
            { "LOAD COMBINATIONS", "COMBO" },
        };

        private readonly List<E2kBlock> _blocks = new List<E2kBlock>();

        public List<E2kBlock> Blocks => _blocks;

        public E2k(string path)
        {
            E2kBlock block = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("$"))
                {
                    string name = NameOf(line.Substring(1).Trim());
                    block = _blocks.Find(b => b.Name == name);
                    if (block == null)
                    {
                        block = new E2kBlock();
                        block.Header = line;
                        block.Name = name;
                        _blocks.Add(block);
                    }
                    continue;
                }
                if (block != null)
                    block.Body.Add(line);
            }
        }

        private static string NameOf(string title)
        {
            return ShortNames.TryGetValue(title, out string name) ? name : title;
        }

        /// <summary>
        /// First line of the block with this title or name whose keyword value equals value;
        /// empty when the block or the line is missing.
        /// </summary>
        public string FindLineFromBlock<T>(string blockTitle, string keyword, T value)
        {
            string name = NameOf(blockTitle);
            E2kBlock block = _blocks.Find(b => b.Name == name);
            if (block == null)
                return "";
            foreach (string line in block.Body)
            {
                E2kParameterValue<T> found = Ops.GetE2kValue<T>(line, keyword);
                if (found.Found && EqualityComparer<T>.Default.Equals(found.FirstValue, value))
                    return line;
            }
            return "";
        }
    }
}
