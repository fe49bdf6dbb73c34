using System.Collections.Generic;

namespace VelveMex
{
    class PDFMaker
    {
        public void makePDF(SortedDictionary<string, List<string>> patients, string filePath)
        {
        }
    }
}
