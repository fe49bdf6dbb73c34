using System.Collections.Generic;

namespace VelveMex
{
    class LayoutPrinter
    {
        public void printLayout(Dictionary<string, List<string>> plateLayout)
        {
        }
    }
}
