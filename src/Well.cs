/*
 * Stores a well's id with its parsed row and column, two float readings and its content, and
 * writes them to the console.
 */
using System;
using System.Collections.Generic;

namespace VelveMex
{
    class Well
    {

        // Instance fields
        public String wellId;
        public String rowNr;
        public Int32 colNr;

        public float fam;
        public float rox;

        public String content;

        // Constructor
        public Well(String wellid)
        {
            this.wellId = wellid;
            // An id like "B7" gives rowNr "B" and colNr 7, while an empty id or a non-integer tail
            // throws.
            rowNr = this.wellId.Substring(0, 1);
            colNr = Int32.Parse(this.wellId.Remove(0, 1));
        }



        public void printMe()
        {
            String printString = "Well print: " + this.wellId + ", " + this.rowNr + ", " + this.colNr + ", " +
                                    this.content + ", " + fam + ", " + rox + ".";
            

            Console.WriteLine(printString);
        }
    }
}
