using System.Collections.Generic;

namespace VelveMex
{
    class CSVReader
    {
        public Dictionary<string, Well> readFile(string filePath)
        {
            return new Dictionary<string, Well>();
        }
    }
}
