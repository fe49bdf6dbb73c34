/*
 * Renders result rows into a landscape PDF table, then saves and opens it. printSummary draws a
 * dated title and a bold eight-column header. It then draws one bordered row per inner list,
 * moving to a new page when a row would cross the bottom margin.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace VelveMex
{
    class SummaryPrinter
    {
        public void printSummary(List<List<string>> resultsList, string filePath)
        {

            PdfDocument document = new PdfDocument();
            document.Info.Title = "Печать разведения образцов.";
            PdfPage page = document.AddPage();
            page.Orientation = PdfSharp.PageOrientation.Landscape;
            
            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont fontTitle = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont fontMut = new XFont("Times New Roman", 8);
            XFont fontMutB = new XFont("Times New Roman", 8, XFontStyleEx.Bold);
            // The date is today's, written as the day without a leading zero, a two-digit month
            // and a four-digit year.
            gfx.DrawString("Дата обсчета результатов исследования: " + DateTime.Now.ToString("d.MM.yyyy"),
                fontTitle, XBrushes.Black,
                new XRect(31, 30, (double)page.Width / 2, (int)(fontMutB.Height * 1.5)),
                XStringFormats.CenterLeft);

            int drawnTop = 30 + (fontTitle.Height * 2);
            // Eight equal columns share the width left after a 31-point left margin and a 48-point
            // right margin, so each cell's left edge is at 31 + column × cellWidth.
            int cellWidth = (int)(((double)page.Width - 31 - 48) / 8);
            int cellHeight = fontMutB.Height * 2;

            List<string> headingsList = new List<string>
                {
                    "Образец",
                    "G12C",
                    "G12S",
                    "G12R",
                    "G12V",
                    "G12D",
                    "G12A",
                    "G13D"
                };

            for (int i = 0; i<headingsList.Count(); i++)
            {
                XRect rect = new XRect(31 + i * cellWidth, drawnTop, cellWidth, cellHeight);
                gfx.DrawRectangle(new XPen(XColors.Black, 0.5), rect);
                gfx.DrawString(headingsList[i], fontMutB, XBrushes.Black, rect, XStringFormats.Center);
            }

            // Row 0 is the header, so data rows start at row 1, and each row is drawn at drawnTop
            // + row × cellHeight.
            int row = 1;

            foreach(List<string> list in resultsList)
            {
                // A row that would pass the bottom margin, as wide as the top one, goes on to a new
                // page, from its top margin.
                if (drawnTop + ((row + 1) * cellHeight) > (double)page.Height - 30)
                {
                    // Continuation pages get no header row, and drawing restarts at row 0 from the
                    // 30-point top edge.
                    page = document.AddPage();
                    page.Orientation = PdfSharp.PageOrientation.Landscape;
                    gfx = XGraphics.FromPdfPage(page);
                    drawnTop = 30;
                    row = 0;
                }

                // Each string fills the next column from the left, so a list shorter than eight
                // leaves its right-hand cells undrawn.
                for( int i = 0; i < list.Count(); i++)
                {
                    XRect rect = new XRect(31 + i * cellWidth, drawnTop + (row*cellHeight), cellWidth, cellHeight);
                    gfx.DrawRectangle(new XPen(XColors.Black, 0.5), rect);
                    gfx.DrawString(list[i], fontMut, XBrushes.Black, rect, XStringFormats.Center);
                }
                row++;
            }

            try
            {

                document.Save(filePath);

                Process.Start(filePath);
            }
            catch(Exception ex)
            {
                // A failure to save or open the file is shown as a message box and is not
                // rethrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
