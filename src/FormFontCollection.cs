using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace VelveMex
{
    /// <summary>
    /// The forms' font files, as a PrivateFontCollection. Under Mono, libgdiplus cannot measure a
    /// family taken from a private collection, so there the same family is taken by name from the
    /// fonts installed on the system (the README installs the files into fontconfig).
    /// </summary>
    class FormFontCollection
    {
        private PrivateFontCollection collection = new PrivateFontCollection();

        public void AddFontFile(string filename)
        {
            collection.AddFontFile(filename);
        }

        public FontFamily[] Families
        {
            get
            {
                if (Type.GetType("Mono.Runtime") == null) return collection.Families;
                return collection.Families.Select(family => new FontFamily(family.Name)).ToArray();
            }
        }
    }
}
