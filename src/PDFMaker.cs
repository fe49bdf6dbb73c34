/*
 * Builds a PDF conclusion with one page per key of the sorted dictionary, in key order. Each page
 * takes its laboratory header, study fields, doctors and disclaimer from Program.conclForm, and
 * its nine sample values from that key's list. A running y coordinate moves down the page as each
 * block is drawn, and the local drawField helper advances it. Once every page is laid out, the
 * document is saved to filePath and passed to Process.Start. A failure in either step shows the
 * exception message instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace VelveMex
{
    class PDFMaker
    {
        /// <summary>
        /// One page per sample. The laboratory, the study, the doctors and the disclaimer come
        /// from Program.conclForm, the nine sample fields from the sample's record.
        /// </summary>
        public void makePDF(SortedDictionary<string, List<string>> patients, string filePath)
        {
            ConclusionForm form = Program.conclForm;
            PdfDocument document = new PdfDocument();
            document.Info.Title = "Заключение";
            XFont fontTitle = new XFont("Times New Roman", 14, XFontStyleEx.Bold);
            XFont font = new XFont("Times New Roman", 10);
            XFont fontB = new XFont("Times New Roman", 10, XFontStyleEx.Bold);
            XFont fontSmall = new XFont("Times New Roman", 8);
            // A missing logo file only drops the image; the header text still starts at x 180.
            XImage logo = File.Exists(form.compLogoPath) ? XImage.FromFile(form.compLogoPath) : null;
            // Label i is paired with value i of each patient's list, so the lists must hold these
            // nine values in this order.
            string[] sampleLabels = { "ФИО пациента:", "Дата рождения:", "Пол:", "Диагноз:", "Материал:", "Дата взятия материала:", "Вид образца:", "Номер образца:", "Результат:" };
            // Each row holds two position boxes and then the name box, which the skip test below
            // reads at index 2.
            TextBox[][] doctors = { new[] { form.doc1PosTB1, form.doc1PosTB2, form.doc1NameTB }, new[] { form.doc2PosTB1, form.doc2PosTB2, form.doc2NameTB }, new[] { form.doc3PosTB1, form.doc3PosTB2, form.doc3NameTB } };

            foreach (string patient in patients.Keys)
            {
                PdfPage page = document.AddPage();
                XGraphics gfx = XGraphics.FromPdfPage(page);
                XTextFormatter tf = new XTextFormatter(gfx);
                // Text runs between 40 pt margins; values start 160 pt right of their labels.
                double width = page.Width.Point - 80;
                double y = 30;

                // Label in bold, value wrapped to a second line when it is too long for one.
                void drawField(string label, string value)
                {
                    gfx.DrawString(label, fontB, XBrushes.Black, new XRect(40, y, 160, 14), XStringFormats.TopLeft);
                    tf.DrawString(value, font, XBrushes.Black, new XRect(200, y, width - 160, 28));
                    // On a 595 pt wide page the value column is 355 pt, so a value measuring 400
                    // pt moves y by 30 to leave room for its second line; a shorter one moves it
                    // by 16.
                    y += gfx.MeasureString(value, font).Width > width - 160 ? 30 : 16;
                }

                // The logo is 60 pt high with its pixel aspect ratio kept, so a 300×150 px image
                // is 120 pt wide and ends at x 160.
                if (logo != null) gfx.DrawImage(logo, 40, 30, 60.0 * logo.PixelWidth / logo.PixelHeight, 60);
                gfx.DrawString(form.companyNameTB.Text, fontB, XBrushes.Black, new XRect(180, y, width - 140, 14), XStringFormats.TopLeft);
                // The five contact lines sit 13 pt apart below the company name, so the name is on
                // the same line as the top of the logo.
                foreach (string line in new[] { form.companyAdressTB.Text, "Тел.: " + form.companyTelTB.Text, "E-mail: " + form.companyMailTB.Text, form.companySiteTB.Text, "Лицензия: " + form.companyLicenceTB.Text })
                {
                    y += 13;
                    gfx.DrawString(line, font, XBrushes.Black, new XRect(180, y, width - 140, 13), XStringFormats.TopLeft);
                }
                y += 22;
                gfx.DrawLine(XPens.Black, 40, y, 40 + width, y);
                y += 10;
                gfx.DrawString("Заключение молекулярно-генетического исследования", fontTitle, XBrushes.Black, new XRect(40, y, width, 20), XStringFormats.TopCenter);
                y += 30;

                drawField("ЛПУ:", form.LPUTB.Text);
                drawField("Оборудование:", form.equipmentTB.Text);
                drawField("Тест-система:", form.testSystemTB.Text);
                // The day is written without a leading zero, while the month always has two
                // digits.
                drawField("Дата исследования:", form.todayDTP.Value.ToString("d.MM.yyyy"));
                y += 10;
                for (int i = 0; i < sampleLabels.Length; i++) drawField(sampleLabels[i], patients[patient][i]);
                y += 30;

                // Each named doctor: the two position lines, a signature line and the name.
                foreach (TextBox[] doctor in doctors)
                {
                    // A doctor with an empty name is skipped even when the position lines are
                    // filled.
                    if (doctor[2].Text == "") continue;
                    gfx.DrawString(doctor[0].Text, font, XBrushes.Black, new XRect(40, y, 250, 13), XStringFormats.TopLeft);
                    gfx.DrawString(doctor[1].Text, font, XBrushes.Black, new XRect(40, y + 13, 250, 13), XStringFormats.TopLeft);
                    gfx.DrawString("____________________", font, XBrushes.Black, new XRect(300, y + 6, 110, 13), XStringFormats.TopLeft);
                    gfx.DrawString(doctor[2].Text, font, XBrushes.Black, new XRect(420, y + 6, width - 380, 13), XStringFormats.TopLeft);
                    y += 40;
                }
                // The disclaimer box stretches from just below the last block to 50 pt above the
                // page bottom.
                tf.DrawString(form.disclaimerTB.Text, fontSmall, XBrushes.Black, new XRect(40, y + 10, width, page.Height.Point - y - 50));
            }

            try
            {
                // The save comes first so that Process.Start opens a file that exists; both steps
                // share one catch.
                document.Save(filePath);

                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
