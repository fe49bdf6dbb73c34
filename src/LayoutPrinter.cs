using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace VelveMex
{
    class LayoutPrinter
    {
        /// <summary>
        /// Asks for a .pdf path and writes one landscape page: the title, the date and the plate as
        /// a table of rows A-H and columns 01-12. Each used well shows its id, sample name and type
        /// or dilution on three lines; unused wells stay empty. Cancel writes nothing.
        /// </summary>
        public void printLayout(Dictionary<string, List<string>> plateLayout)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Документы PDF |*.pdf";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

            PdfDocument document = new PdfDocument();
            document.Info.Title = "Печать раскладки планшета.";
            PdfPage page = document.AddPage();
            page.Orientation = PdfSharp.PageOrientation.Landscape;

            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont fontTitle = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont fontWell = new XFont("Times New Roman", 8);
            XFont fontWellB = new XFont("Times New Roman", 8, XFontStyleEx.Bold);
            gfx.DrawString("Раскладка планшета. Дата печати: " + DateTime.Now.ToString("d.MM.yyyy"),
                fontTitle, XBrushes.Black,
                new XRect(31, 30, (double)page.Width / 2, (int)(fontWellB.Height * 1.5)),
                XStringFormats.CenterLeft);

            // One narrow label column and twelve well columns fill the width between a 31 left and
            // 48 right margin; the heading row and eight plate rows fill the height down to 30
            // from the bottom.
            int drawnTop = 30 + (fontTitle.Height * 2);
            int labelWidth = 20;
            int cellWidth = (int)(((double)page.Width - 31 - 48 - labelWidth) / 12);
            int cellHeight = (int)(((double)page.Height - drawnTop - 30 - fontWellB.Height * 2) / 8);
            int lineHeight = cellHeight / 3;
            XPen pen = new XPen(XColors.Black, 0.5);
            string rows = "ABCDEFGH";

            for (int col = 0; col < 12; col++)
            {
                XRect rect = new XRect(31 + labelWidth + col * cellWidth, drawnTop, cellWidth, fontWellB.Height * 2);
                gfx.DrawRectangle(pen, rect);
                gfx.DrawString((col + 1).ToString("00"), fontWellB, XBrushes.Black, rect, XStringFormats.Center);
            }
            int plateTop = drawnTop + fontWellB.Height * 2;
            for (int row = 0; row < 8; row++)
            {
                XRect rect = new XRect(31, plateTop + row * cellHeight, labelWidth, cellHeight);
                gfx.DrawRectangle(pen, rect);
                gfx.DrawString(rows[row].ToString(), fontWellB, XBrushes.Black, rect, XStringFormats.Center);
                for (int col = 0; col < 12; col++)
                    gfx.DrawRectangle(pen, new XRect(31 + labelWidth + col * cellWidth, plateTop + row * cellHeight, cellWidth, cellHeight));
            }

            // Each well is placed by its id ("B07" is row B, column 7), so a layout missing some
            // wells still prints the others in their places.
            foreach (KeyValuePair<string, List<string>> well in plateLayout)
            {
                if (well.Value[0] == "" && well.Value[1] == "") continue;
                double x = 31 + labelWidth + (int.Parse(well.Key.Substring(1)) - 1) * cellWidth;
                double y = plateTop + rows.IndexOf(well.Key[0]) * cellHeight;
                gfx.DrawString(well.Key, fontWellB, XBrushes.Black, new XRect(x, y, cellWidth, lineHeight), XStringFormats.Center);
                gfx.DrawString(well.Value[0], fontWell, XBrushes.Black, new XRect(x, y + lineHeight, cellWidth, lineHeight), XStringFormats.Center);
                gfx.DrawString(well.Value[1], fontWell, XBrushes.Black, new XRect(x, y + 2 * lineHeight, cellWidth, lineHeight), XStringFormats.Center);
            }

            // A save or open failure is shown to the user rather than thrown to the caller.
            try
            {
                document.Save(saveFileDialog.FileName);

                Process.Start(saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
