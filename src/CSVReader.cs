using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VelveMex
{
    /// <summary>
    /// Reads the instrument's results file into wells keyed A01 to H12: a Bio-Rad CFX export
    /// (.csv, "Quantification Cq Results") or a DNA-Technology export (.xml). A well's content is
    /// the text typed for it in the instrument's software, "name" or "name,type".
    /// </summary>
    class CSVReader
    {
        public Dictionary<string, Well> readFile(string filePath)
        {
            Dictionary<string, Well> wells = new Dictionary<string, Well>();
            try
            {
                if (Path.GetExtension(filePath).ToLower() == ".xml") readXml(filePath, wells);
                else readCsv(filePath, wells);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось прочитать файл " + Path.GetFileName(filePath) + ". " + ex.Message);
            }
            return wells;
        }

        /// <summary>
        /// One header line, then one row per well and fluorophore. The columns are found by their
        /// header names, so their order and the other columns do not matter.
        /// </summary>
        private void readCsv(string filePath, Dictionary<string, Well> wells)
        {
            string[] lines = File.ReadAllLines(filePath);
            List<string> header = splitCsvLine(lines[0]).Select(h => h.Trim()).ToList();
            int wellCol = header.IndexOf("Well"), fluorCol = header.IndexOf("Fluor"), sampleCol = header.IndexOf("Sample"), cqCol = header.IndexOf("Cq");
            if (wellCol < 0 || fluorCol < 0 || sampleCol < 0 || cqCol < 0) throw new FormatException("Нет столбцов Well, Fluor, Sample и Cq.");
            foreach (string line in lines.Skip(1))
            {
                if (line.Trim() == "") continue;
                List<string> fields = splitCsvLine(line);
                Well well = getWell(wells, fields[wellCol]);
                well.content = fields[sampleCol].Trim();
                setCt(well, fields[fluorCol], fields[cqCol]);
            }
        }

        /// <summary>
        /// The plainest form: &lt;well id="A01" name="ПКО,К"&gt; with a &lt;dye name="FAM" ct="19.5"/&gt;
        /// child per dye, anywhere in the document.
        /// </summary>
        private void readXml(string filePath, Dictionary<string, Well> wells)
        {
            foreach (XElement element in XDocument.Load(filePath).Descendants("well"))
            {
                Well well = getWell(wells, (string)element.Attribute("id"));
                well.content = ((string)element.Attribute("name") ?? "").Trim();
                foreach (XElement dye in element.Elements("dye")) setCt(well, (string)dye.Attribute("name"), (string)dye.Attribute("ct"));
            }
        }

        /// <summary>
        /// The column is padded to two digits, so "A1" and "A01" are the same well.
        /// </summary>
        private Well getWell(Dictionary<string, Well> wells, string id)
        {
            id = id.Trim().ToUpper();
            id = id.Substring(0, 1) + Int32.Parse(id.Substring(1)).ToString("00");
            if (!wells.ContainsKey(id)) wells.Add(id, new Well(id) { content = "" });
            return wells[id];
        }

        /// <summary>
        /// No Ct (empty, NaN, N/A, "-") is 0, which the processing reads as no amplification.
        /// </summary>
        private void setCt(Well well, string fluor, string ct)
        {
            float value;
            if (!float.TryParse((ct ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value) || float.IsNaN(value)) value = 0;
            fluor = (fluor ?? "").Trim().ToUpper();
            if (fluor == "FAM") well.fam = value;
            if (fluor == "ROX") well.rox = value;
        }

        /// <summary>
        /// Splits one comma-separated line; a field in quotes may hold commas and doubled quotes.
        /// </summary>
        private List<string> splitCsvLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
