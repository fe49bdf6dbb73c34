/*
 * Runs a Windows Forms tool that assigns sample and control names and reaction types to the wells
 * of a 96-well plate, reads per-well ROX and FAM Ct values, judges the controls, classifies each
 * sample and builds result rows, conclusion files and PDF reports. Shared state sits in static
 * fields. plateLayout is filled by Main, loadPlatesLayout or setPlatePath and edited by the set
 * methods. processPlates combines plateLayout with plateWells into result rows for mainForm.
 * openConclusionForm turns ticked rows into patients and creates conclForm, which printPDF,
 * saveConclusion, saveConclusionForm and loadConclusion then read. Call order therefore matters:
 * layout and plate data before processing, a conclusion form before printing or saving a
 * conclusion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Collections.Specialized;

namespace VelveMex
{
    static class Program
    {
        private static CSVReader myCSVReader = new CSVReader();
        /// <summary>
        /// Conclusion data per sample name, kept in sorted key order. Each value is the nine-entry
        /// list built in openConclusionForm. saveConclusionForm replaces it with what the form
        /// holds, and loadConclusion fills it from the last section of a .ccl file.
        /// </summary>
        private static SortedDictionary<string,List<string>> patients = new SortedDictionary<string, List<string>>();
        /// <summary>
        /// Maps each well ID to a two-entry list: [0] is the sample or control name and [1] its
        /// type text. The set methods return these same list objects rather than copies, so a
        /// change made through either side shows in both.
        /// </summary>
        public static Dictionary<string, List<string>> plateLayout = new Dictionary<string, List<string>>();
        public static string platePath = "";
        /// <summary>
        /// Result rows as ';'-joined strings, cleared and rebuilt by every processPlates call and
        /// then passed to mainForm.fillResultsTable.
        /// </summary>
        private static List<string> results = new List<string>();
        /// <summary>
        /// Form field values in the fixed order built by saveConclusionForm; saveConclusion writes
        /// them between the "End of results" and "End of form" markers.
        /// </summary>
        private static List<string> conclusionSave = new List<string>();
        /// <summary>
        /// Any nonzero value selects the allele-specific branches in processPlates and
        /// setOptionForCells; openConclusionForm does nothing while it is 0.
        /// </summary>
        public static int pcrType = 0; // тип ПЦР: 0 стандарт, 1 аллельно-специфичный

        /// <summary>
        /// Wells read from the plate file by setPlatePath. processPlates indexes it with every
        /// named layout well, so each well that has a name must also be present in the plate data
        /// or the lookup throws.
        /// </summary>
        public static Dictionary<string, Well> plateWells = new Dictionary<string, Well>();

        /// <summary>
        /// Created in Main before the message loop starts; methods here that refresh or read the UI
        /// go through it.
        /// </summary>
        private static Form1 mainForm;
        
        /// <summary>
        /// Stays null until openConclusionForm shows a conclusion form; printPDF, saveConclusion,
        /// saveConclusionForm and loadConclusion all read it, so they depend on that call having
        /// happened.
        /// </summary>
        public static ConclusionForm conclForm;

        /// <summary>
        /// Highest combined ROX Ct an ОКО control may have and still pass. With 24, a combined ROX
        /// of 23.8 passes and 24.5 fails.
        /// </summary>
        public static float QCroxK = 24;
        /// <summary>
        /// Highest combined FAM Ct the ПКО control (ПКО;К in allele-specific PCR) may have and
        /// still pass. A zero Ct fails as well, since it means no signal.
        /// </summary>
        public static float QCfamK = 20;

        /// <summary>
        /// FAM Ct limit for each mutation's own ПКО, looked up by mutation name such as G12D. A
        /// mutation whose ПКО is present but whose name is not a key here makes the lookup throw
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, float> QCfamAC = new Dictionary<string, float>();


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // PDFsharp finds no system font here; its own failsafe resolver serves every PDF.
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            // Each stored collection is created empty when none was ever saved, so savePatients
            // and other readers can add to it without a null check.
            if (Properties.Settings.Default.SavedSolutions == null)
            {
                Properties.Settings.Default.SavedSolutions = new StringCollection();
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.PatientsData == null)
            {
                Properties.Settings.Default.PatientsData = new StringCollection();
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.PatientsIDs == null)
            {
                Properties.Settings.Default.PatientsIDs = new StringCollection();
                Properties.Settings.Default.Save();
            }
            // The KRAS result table is rebuilt and saved on every start, overwriting whatever was
            // stored. It holds 34 flags repeating true, false, false, true, and stops after a
            // final true, false.
            StringCollection resultsTableKRAS = new StringCollection();
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("false");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("true");
            resultsTableKRAS.Add("false");
            Properties.Settings.Default.resultsTableSettingsKRAS = resultsTableKRAS;
            Properties.Settings.Default.Save();
            // The main form is built before the default layout is assigned below; Application.Run
            // then blocks until that form closes.
            mainForm = new Form1();
            // Builds the default empty layout of 8 rows by 12 columns, 96 wells in all.
            string[] rowLetters = { "A", "B", "C", "D", "E", "F", "G", "H" };
            Dictionary<String, List<string>> layout = new Dictionary<string, List<string>>();
            foreach (string c in rowLetters)
            {
                for (int i = 1; i < 13; i++)
                {
                    // Columns below 10 are zero-padded, so IDs run A01 to H12 and every ID has
                    // three characters; each well starts with an empty name and an empty type.
                    if (i < 10) layout[c + "0" + i.ToString()] = new List<string> { "", "" };
                    else layout[c + i.ToString()] = new List<string> { "", "" };
                }
            }
            plateLayout = layout;
            Application.Run(mainForm);
        }
        /// <summary>
        /// Replaces the layout with one read from a text file of "wellId,name,type" lines. The
        /// layout is cleared first, so a file listing fewer wells leaves only those wells, and a
        /// failure part-way keeps just the lines read before it.
        /// </summary>
        public static void loadPlatesLayout(string filePath)
        {
            plateLayout.Clear();
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    while (!sr.EndOfStream)
                    {
                        // A line with fewer than three fields throws IndexOutOfRangeException, and
                        // a repeated well ID makes Add throw ArgumentException; both end the load
                        // in the catch below. Fields after the third are ignored.
                        var rowParams = sr.ReadLine().Split(',');
                        plateLayout.Add(rowParams[0], new List<string> { rowParams[1], rowParams[2] });
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a message is shown and the exception is not rethrown, so the caller
                // continues with whatever layout was loaded.
                MessageBox.Show("Не удалось загрузить шаблон " + Path.GetFileNameWithoutExtension(filePath) + ". " + ex.Message);
            }
        }
        /// <summary>
        /// Writes the layout in the "wellId,name,type" form that loadPlatesLayout reads, one well
        /// per line in dictionary order. A name or type containing a comma splits into extra fields
        /// on reload, and everything after its first comma is then lost.
        /// </summary>
        public static void savePlateLayoutToPath(string filePath)
        {
            using (StreamWriter sw = new StreamWriter(filePath))
            {
                foreach (var id in plateLayout.Keys)
                {
                    sw.WriteLine(id + "," + plateLayout[id][0] + "," + plateLayout[id][1]);
                }
            }
        }
        /// <summary>
        /// Sets the type of each listed well and returns those wells mapped to their live layout
        /// lists. Every ID must already be a layout key or the indexer throws, and an ID listed
        /// twice makes result.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<string, List<string>> setOptionForCells(string optionName, List<string> cellIds)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (var wellId in cellIds)
            {
                // Standard PCR stores the option name unchanged.
                if (pcrType == 0)
                {
                    plateLayout[wellId][1] = optionName;
                    result.Add(wellId, plateLayout[wellId]);
                }
                else // если тип ПЦР аллельно-специфичный переобозначаем типы согласно протоколу инструкции
                {
                    // Only "Контрольная", stored as К, and the seven mutation names are recognised
                    // here. Any other option leaves the type as it was, yet the well is still
                    // returned.
                    if (optionName == "Контрольная") plateLayout[wellId][1] = "К";
                    if (optionName == "G12C") plateLayout[wellId][1] = "G12C";
                    if (optionName == "G12S") plateLayout[wellId][1] = "G12S";
                    if (optionName == "G12R") plateLayout[wellId][1] = "G12R";
                    if (optionName == "G12V") plateLayout[wellId][1] = "G12V";
                    if (optionName == "G12D") plateLayout[wellId][1] = "G12D";
                    if (optionName == "G12A") plateLayout[wellId][1] = "G12A";
                    if (optionName == "G13D") plateLayout[wellId][1] = "G13D";
                    result.Add(wellId, plateLayout[wellId]);
                }
                
            }
            return result;
        }
        /// <summary>
        /// Sets the name of each listed well and returns the changed wells with their live lists,
        /// as setOptionForCells does.
        /// </summary>
        public static Dictionary<string, List<string>> setSourceForCells(string sourceName, List<string> cellIds)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (var cellId in cellIds)
            {
                plateLayout[cellId][0] = sourceName;
                // processPlates appends ";type" to any well whose type is set and then looks up
                // the bare keys ПКО and ОКО, so a standard-PCR control left with a type would be
                // reported as not found.
                if ((pcrType == 0) && ((sourceName == "ПКО") || (sourceName == "ОКО"))) plateLayout[cellId][1] = ""; // если типа ПЦР стандартный обнуляем типы у всех ПКО и ОКО
                result.Add(cellId, plateLayout[cellId]);
            }
            return result;
        }
        /// <summary>
        /// Renames every well on the plate whose name equals oldName exactly, using case-sensitive
        /// ordinal comparison, and returns only the renamed wells.
        /// </summary>
        public static Dictionary<string, List<string>> renameSource(string oldName, string newName)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (var cellId in plateLayout.Keys)
            {
                if (plateLayout[cellId][0] == oldName)
                {
                    plateLayout[cellId][0] = newName;
                    result.Add(cellId, plateLayout[cellId]);
                }
            }
            return result;
        }
        /// <summary>
        /// Clears both name and type of the listed wells; processPlates skips any well whose name
        /// is empty.
        /// </summary>
        public static Dictionary<string, List<string>> setBlankCells(List<string> cellIds)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (var cellId in cellIds)
            {
                plateLayout[cellId][0] = "";
                plateLayout[cellId][1] = "";
                result.Add(cellId, plateLayout[cellId]);
            }
            return result;
        }
        /// <summary>
        /// Loads plate data and rebuilds the layout from each well's content text, split on commas.
        /// Content "S1,1:10" gives name S1 and type 1:10, while content "ПКО" sets the name and
        /// keeps whatever type the well had. Layout wells absent from the file are blanked.
        /// </summary>
        public static void setPlatePath(string filePath)
        {
            platePath = filePath;
            CSVReader csvReader = new CSVReader();
            plateWells = csvReader.readFile(platePath);
            foreach (var cell in plateLayout.Keys)
            {
                if (plateWells.ContainsKey(cell))
                {
                    Well well = plateWells[cell];
                    string contentString = well.content;
                    string[] splittedString = contentString.Split(',');
                    plateLayout[cell][0] = splittedString[0];
                    if (splittedString.Length > 1) plateLayout[cell][1] = splittedString[1];
                }
                else
                {
                    plateLayout[cell][0] = "";
                    plateLayout[cell][1] = "";
                }
            }
            // The form is redrawn from the whole layout, not only from the wells that changed.
            mainForm.updateCellsData(plateLayout);
        }
        /// <summary>
        /// Groups named wells into replicate pairs, judges the controls, classifies each sample and
        /// passes the validity text with all rows to mainForm.fillResultsTable. Standard PCR yields
        /// a ПКО row, an ОКО row and one row per sample and type. Allele-specific PCR yields one
        /// ПКО and one ОКО row spanning К and all seven mutations, then one row per sample.
        /// </summary>
        public static void processPlates()
        {
            results.Clear();
            patients.Clear();
            // Holds the validity message together with any "not found" notes about the controls.
            string result = "";

            // Each key maps to six values: [0] and [1] are ROX and FAM of the first well, [2] and
            // [3] those of the second, and [4] and [5] the combined ROX and FAM. Slots [2] to [5]
            // stay null while only one well has been seen.
            Dictionary<string, List<float?>> compiledPlates = new Dictionary<string, List<float?>>();
            List<string> singlePlateResult = new List<string>();
            string examResult = "";
            // Combined FAM Ct of the positive control. Zero means the control was missing or gave
            // no Ct, and each check that compares against it then fails or reports that the ПКО Ct
            // is undefined.
            float currentK = 0;
            // checkCPO marks a ПКО pass and checkCPO2 an ОКО pass on both ROX and FAM; both must
            // be true for the data to count as usable.
            bool checkCPO = false;
            bool checkCPO2 = false;
            if (pcrType == 0)
            {
                foreach (string cell in plateLayout.Keys)
                {
                    string sampleName = plateLayout[cell][0];
                    string sampleDil = plateLayout[cell][1];
                    if (sampleName != "")
                    {
                        Well currentWell = plateWells[cell];
                        // Name and type join as "name;type", so name S1 with type 1:10 becomes
                        // S1;1:10; wells sharing both form the replicates of one entry.
                        if (sampleDil != "") sampleName = (sampleName + ";" + sampleDil);
                        // A third well with the same key overwrites the second well's values and
                        // is then averaged with the first.
                        if (!compiledPlates.ContainsKey(sampleName))
                            compiledPlates.Add(sampleName, new List<float?> { currentWell.rox, currentWell.fam, null, null, null, null });
                        else
                        {
                            compiledPlates[sampleName][2] = currentWell.rox;
                            // A zero Ct means no signal, so when exactly one replicate is zero the
                            // combined value is the other one; otherwise the two are averaged. ROX
                            // 22.4 and 23.0 give 22.7, 0 and 23.0 give 23.0, and two zeros give 0.
                            if ((compiledPlates[sampleName][0] == 0) ^ (compiledPlates[sampleName][2] == 0))
                                compiledPlates[sampleName][4] = compiledPlates[sampleName][0] + compiledPlates[sampleName][2];
                            else
                                compiledPlates[sampleName][4] = (compiledPlates[sampleName][0] + compiledPlates[sampleName][2]) / 2;
                            compiledPlates[sampleName][3] = currentWell.fam;
                            if ((compiledPlates[sampleName][1] == 0) ^ (compiledPlates[sampleName][3] == 0))
                                compiledPlates[sampleName][5] = compiledPlates[sampleName][1] + compiledPlates[sampleName][3];
                            else
                                compiledPlates[sampleName][5] = (compiledPlates[sampleName][1] + compiledPlates[sampleName][3]) / 2;
                        }
                    }
                }

                if (compiledPlates.ContainsKey("ПКО"))
                {
                    // The ПКО row reads "ПКО;-;FAM1[ | FAM2];combined or -;-;verdict;".
                    examResult = "ПКО;-;" + string.Format("{0:0.0}", compiledPlates["ПКО"][1]);
                    if (compiledPlates["ПКО"][3] == null)
                    {
                        examResult += ";-;-;";
                        // With a single replicate, [5] and [4] take that well's own FAM and ROX,
                        // so later code reads the same slots whether one well or two were found.
                        compiledPlates["ПКО"][5] = compiledPlates["ПКО"][1];
                        compiledPlates["ПКО"][4] = compiledPlates["ПКО"][0];
                    }
                    else
                    {
                        // When exactly one replicate is zero no combined column is written,
                        // although [5] already holds the nonzero value.
                        if ((compiledPlates["ПКО"][1] == 0) ^ (compiledPlates["ПКО"][3] == 0))
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ПКО"][3]) + ";-;-;";
                        else
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ПКО"][3]) + ";" + string.Format("{0:0.0}", compiledPlates["ПКО"][5]) + ";-;";
                    }
                    // The combined ПКО FAM Ct becomes the reference for the ОКО FAM check and for
                    // every sample's ΔCt below.
                    currentK = (float)compiledPlates["ПКО"][5];
                    // Passes only with a nonzero Ct at or below QCfamK. With the default 20, a
                    // combined Ct of 18.5 passes while 21.0 and 0 both fail.
                    if ((compiledPlates["ПКО"][5] == 0) || (compiledPlates["ПКО"][5] > QCfamK))
                    {
                        examResult += "Не прошел;";
                    }
                    else
                    {
                        examResult += "Прошел;";
                        checkCPO = true;
                    }
                    // Controls are removed so that the sample loop below sees only sample keys.
                    compiledPlates.Remove("ПКО");
                }
                else
                {
                    result += "ПКО не найден!";
                }
                if (examResult != "") results.Add(examResult);
                // Reset so that the ОКО row is built from nothing rather than appended to the ПКО
                // text.
                examResult = "";
                if (compiledPlates.ContainsKey("ОКО"))
                {
                    examResult = "ОКО;-;" + string.Format("{0:0.0}", compiledPlates["ОКО"][1]);
                    if (compiledPlates["ОКО"][3] == null)
                    {
                        examResult += ";-;-;";
                        compiledPlates["ОКО"][5] = compiledPlates["ОКО"][1];
                        compiledPlates["ОКО"][4] = compiledPlates["ОКО"][0];
                    }
                    else
                    {
                        // Here the combined column is left out whenever either replicate is zero,
                        // not only when exactly one is.
                        if ((compiledPlates["ОКО"][1] == 0) || (compiledPlates["ОКО"][3] == 0))
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО"][3]) + ";-;-;";
                        else
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО"][3]) + ";" + string.Format("{0:0.0}", compiledPlates["ОКО"][5]) + ";-;";
                    }
                    // ОКО passes ROX when its combined ROX Ct is at or below QCroxK; checkCPO2
                    // becomes true only on that pass.
                    if (compiledPlates["ОКО"][4] > QCroxK)
                    {
                        examResult += "Не прошел по ROX (CtROX=" + string.Format("{0:0.0}", compiledPlates["ОКО"][4]) + ") и ";
                    }
                    else
                    {
                        checkCPO2 = true;
                        examResult += "Прошел по ROX и ";
                    }
                    // A zero combined FAM passes outright. A nonzero one must lie at least 6 above
                    // the ПКО Ct: with ПКО at 18.0, 24.0 passes and 23.5 fails, clearing
                    // checkCPO2.
                    if (compiledPlates["ОКО"][5] == 0)
                    {
                        examResult += "прошел по FAM;";
                    }
                    else if (currentK != 0)
                    {
                        if (compiledPlates["ОКО"][5] < (currentK + 6))
                        {
                            checkCPO2 = false;
                            examResult += "не прошел по FAM;";
                        }
                        else
                        {
                            examResult += "прошел по FAM;";
                        }
                    } else
                    {
                        // Without a ПКО Ct the FAM comparison cannot run, so the ОКО counts as
                        // failed.
                        checkCPO2 = false;
                        examResult += "не проверен по FAM (Ct ПКО не определено);";
                    }
                    compiledPlates.Remove("ОКО");
                }
                else result += "ОКО не найден!";
                if (examResult != "") results.Add(examResult);
                // Usable only when ПКО passed and ОКО passed on both channels; otherwise the
                // unusable message is put in front of any "not found" notes already in result.
                if (checkCPO && checkCPO2) result += "Данные пригодны. Контроли пройдены.";
                else
                {
                    if (result != "") result = result.Insert(0, "Данные не пригодны!");
                    else result = "Данные не пригодны!";
                }

                // подготавливаем патиентов для заключения

                Dictionary<string, List<string>> uniquePatientsWithDil = new Dictionary<string, List<string>>();
                string currPatient = "";
                // Written as True or False at the end of each sample row whose DNA amount is
                // sufficient.
                bool validity = (checkCPO2 && checkCPO);
                foreach (string well in compiledPlates.Keys)
                {
                    singlePlateResult.Clear();
                    singlePlateResult.Add(well);
                    // A key without ';' is a named well with no type set, so it gets only the
                    // no-dilution row with four placeholder columns.
                    if (well.Contains(";"))
                    {
                        // Row columns so far: key, then FAM as one value or "FAM1 | FAM2", then
                        // combined FAM or "-". When exactly one replicate is zero only the first
                        // replicate's FAM is shown, followed by "-".
                        if (compiledPlates[well][3] == null)
                        {
                            singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][1]));
                            singlePlateResult.Add("-");
                            compiledPlates[well][5] = compiledPlates[well][1];
                            compiledPlates[well][4] = compiledPlates[well][0];
                        }
                        else
                        {
                            if ((compiledPlates[well][1] == 0) ^ (compiledPlates[well][3] == 0))
                                singlePlateResult.AddRange(new string[] { string.Format("{0:0.0}", compiledPlates[well][1]), "-" });
                            else
                            {
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][1]) + " | " + string.Format("{0:0.0}", compiledPlates[well][3]));
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][5]));
                            }
                        }
                        // ΔCt is combined FAM minus the ПКО Ct, and a window of 4 either side of
                        // the ПКО Ct decides the verdict. With ПКО at 18.0, a sample at 13.5 must
                        // be diluted, 22.5 has too little DNA, and 20.0 is sufficient with ΔCt
                        // 2.0.
                        if (compiledPlates[well][5] != 0)
                            if (currentK != 0)
                            {
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][5] - currentK));
                                if (compiledPlates[well][5] < currentK - 4)
                                {
                                    singlePlateResult.Add("Необходимо развести образец");
                                }
                                else
                                {
                                    if (compiledPlates[well][5] > currentK + 4) singlePlateResult.Add("Концентрация ДНК не достаточна");
                                    else
                                    {
                                        singlePlateResult.Add("Концентрация ДНК достаточна;" + validity.ToString());
                                        // The sample name is the key up to its first ';', so all
                                        // dilutions of one sample share a single candidate entry.
                                        currPatient = well.Substring(0, well.IndexOf(";"));
                                        if (!uniquePatientsWithDil.ContainsKey(currPatient))
                                        {
                                            uniquePatientsWithDil.Add(currPatient, new List<string>(singlePlateResult));
                                        }
                                        else // если уже есть пациент с таким названием, то дубликат останется только один с наименьшим Ct
                                        {
                                            // Index 3 is the ΔCt text, and the dilution with the
                                            // lower ΔCt is kept. The text was formatted with one
                                            // decimal in the current culture and float.Parse reads
                                            // it back in that same culture.
                                            if (float.Parse(uniquePatientsWithDil[currPatient][3]) > float.Parse(singlePlateResult[3]))
                                                uniquePatientsWithDil[currPatient] = new List<string>(singlePlateResult);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                singlePlateResult.Add("-");
                                singlePlateResult.Add("Нет результата (Ct ПКО не определено)");
                            }

                        else
                        {
                            singlePlateResult.Add("-");
                            // With no FAM signal, a nonzero combined ROX leads to the
                            // no-usable-human-DNA message and a zero ROX to the PCR-inhibitor
                            // message.
                            if (compiledPlates[well][4] != 0)
                                singlePlateResult.Add("Нет ДНК человека пригодной для анализа");
                            else
                                singlePlateResult.Add("Есть ингибиторы ПЦР");
                        }
                    }
                    else singlePlateResult.Add("Не указано разведение;-;-;-;-");
                    // Entries that already contain ';' add extra columns once the list is joined.
                    results.Add(string.Join(";", singlePlateResult));
                }
                // ищем дубликаты и выделяем их
                foreach (List<string> doublePatient in uniquePatientsWithDil.Values)
                {

                    // The kept entry is rejoined the same way, giving exactly the text of its row,
                    // which is then found by value and has "достаточна" replaced with "оптимальна"
                    // to mark the chosen dilution of each sample.
                    string patientStr = string.Join(";", doublePatient);
                    int patientInd = results.IndexOf(patientStr);
                    results[patientInd] = results[patientInd].Replace("достаточна", "оптимальна");
                }
                // Console output mirrors the text sent to the results table.
                Console.WriteLine(result);
                foreach (string row in results)
                {
                    Console.WriteLine(row);
                }
            }
      
            else
            {
                // тип ПЦР аллельно-специфичный
                bool checkPCR = false;
                // checkPCR2 records whether the К ОКО passed, just as checkPCR does for the К ПКО.
                bool checkPCR2 = false;
                // okoResult builds the single ОКО row and examResult the single ПКО row; every
                // mutation appends its own columns to both.
                string okoResult = "";

                compiledPlates.Clear(); // очищаем таблицу



                // сначала проверяем пригодность контролей
                foreach (string cell in plateLayout.Keys)
                {
                    string sampleName = plateLayout[cell][0];
                    string sampleDil = plateLayout[cell][1];
                    if (sampleName != "")
                    {
                        Well currentWell = plateWells[cell];
                        // Every named well needs a type here, because keys such as S1;К and
                        // S1;G12D keep apart the separate reactions of one sample.
                        if (sampleDil != "") sampleName = (sampleName + ";" + sampleDil);
                        else
                        {
                            // break leaves the whole scan, so no well after the first untyped one
                            // is collected.
                            MessageBox.Show("Найдены ячейки, в которых не указан тип ПЦР. Заполните недостающую информацию.");
                            break;
                        }
                        if (!compiledPlates.ContainsKey(sampleName))
                            compiledPlates.Add(sampleName, new List<float?> { currentWell.rox, currentWell.fam, null, null, null, null });
                        else
                        {
                            compiledPlates[sampleName][2] = currentWell.rox;
                            // вычисление среднего Cт по каналам
                            if ((compiledPlates[sampleName][0] == 0) ^ (compiledPlates[sampleName][2] == 0))
                                compiledPlates[sampleName][4] = compiledPlates[sampleName][0] + compiledPlates[sampleName][2];
                            else
                                compiledPlates[sampleName][4] = (compiledPlates[sampleName][0] + compiledPlates[sampleName][2]) / 2;
                            compiledPlates[sampleName][3] = currentWell.fam;
                            if ((compiledPlates[sampleName][1] == 0) ^ (compiledPlates[sampleName][3] == 0))
                                compiledPlates[sampleName][5] = compiledPlates[sampleName][1] + compiledPlates[sampleName][3];
                            else
                                compiledPlates[sampleName][5] = (compiledPlates[sampleName][1] + compiledPlates[sampleName][3]) / 2;
                        }
                    }
                }
                // This order sets the column order of the control rows and of each sample row.
                string[] allMutations = { "G12C", "G12S", "G12R", "G12V", "G12D", "G12A", "G13D" };
                currentK = 0;
                examResult = "ПКО;";
                // FAM Ct of each К ПКО replicate, kept apart so that each mutation's ПКО replicate
                // is compared with the matching К replicate. Zero means that replicate is
                // unavailable.
                float firstReplicateReference = 0;
                float secondReplicateReference = 0;

                if (compiledPlates.ContainsKey("ПКО;" + "К"))
                {

                    // With a single К ПКО well the second reference stays 0, and every cut-off
                    // then comes from first replicates alone.
                    firstReplicateReference = (float)compiledPlates["ПКО;" + "К"][1];

                    examResult += (string.Format("{0:0.0}", compiledPlates["ПКО;" + "К"][1]));

                    if (compiledPlates["ПКО;" + "К"][3] == null)
                    {
                        examResult += ";-;-;";
                        compiledPlates["ПКО;" + "К"][5] = compiledPlates["ПКО;" + "К"][1];
                        compiledPlates["ПКО;" + "К"][4] = compiledPlates["ПКО;" + "К"][0];
                    }
                    else
                    {
                        if ((compiledPlates["ПКО;" + "К"][1] == 0) ^ (compiledPlates["ПКО;" + "К"][3] == 0))
                        {
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ПКО;" + "К"][3]) + ";-;-;";
                            secondReplicateReference = (float)compiledPlates["ПКО;" + "К"][3];
                        }
                        else
                        {
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ПКО;" + "К"][3]) + ";" + string.Format("{0:0.0}", compiledPlates["ПКО;" + "К"][5]) + ";-;";
                            secondReplicateReference = (float)compiledPlates["ПКО;" + "К"][3];
                        }

                    }
                    // currentK is the combined К ПКО FAM Ct and serves as the reference for every
                    // ОКО FAM check and for each sample's К ΔCt.
                    currentK = (float)compiledPlates["ПКО;" + "К"][5];
                    
                    // The К ПКО passes with a nonzero Ct at or below QCfamK; each failing text
                    // also fills the note column.
                    if (currentK != 0)
                    {
                        if (currentK > QCfamK)
                        {
                            examResult += "Не прошел;возможны ошибки постановки ПЦР, наличие ингибиторов, деградация ПЦР смеси и/или деградация ПКО";
                        }
                        else
                        {
                            checkPCR = true;
                            examResult += "Прошел;";
                        }
                    } else examResult += "Не прошел;Ct ПКО не определено";
                    // Removing the control leaves only ОКО, mutation-control and sample keys for
                    // the scans that follow.
                    compiledPlates.Remove("ПКО;" + "К");
                }
                else examResult += "-;-;-;Не найден;";
                okoResult = "ОКО;";
                // addNote starts as ";" so that the note becomes a column of its own; later notes
                // join it with ", " once it already holds text.
                string addNote = ";";
                if (compiledPlates.ContainsKey("ОКО;" + "К"))
                {
                    okoResult += string.Format("{0:0.0}", compiledPlates["ОКО;" + "К"][1]);
                    if (compiledPlates["ОКО;" + "К"][3] == null)
                    {
                        okoResult += ";-;-;";
                        compiledPlates["ОКО;" + "К"][5] = compiledPlates["ОКО;" + "К"][1];
                        compiledPlates["ОКО;" + "К"][4] = compiledPlates["ОКО;" + "К"][0];
                    }
                    else
                    {
                        if ((compiledPlates["ОКО;" + "К"][1] == 0) ^ (compiledPlates["ОКО;" + "К"][3] == 0))
                            okoResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО;" + "К"][3]) + ";-;-;";
                        else
                            okoResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО;" + "К"][3]) + ";" + string.Format("{0:0.0}", compiledPlates["ОКО;" + "К"][5]) + ";-;";
                    }
                    // checkPCR2 becomes true only on a ROX pass, and the FAM checks below can
                    // clear it again.
                    if (compiledPlates["ОКО;" + "К"][4] > QCroxK)
                    {
                        okoResult += "Не прошел по ROX (CtROX=" + string.Format("{0:0.0}", compiledPlates["ОКО;" + "К"][4]) + "), ";
                        addNote += ";возможно наличие ингибиторов или ошибки постановки ПЦР";
                    }

                    else
                    {
                        checkPCR2 = true;
                        okoResult += "Прошел по ROX, ";
                    }

                    if (compiledPlates["ОКО;" + "К"][5] == 0)
                    {
                        compiledPlates.Remove("ОКО;" + "К");
                        okoResult += "прошел по FAM" + addNote;
                    }
                    else if (currentK != 0)
                    {
                        // A FAM Ct exactly 6 above the ПКО Ct fails here: with ПКО at 18.0, 24.0
                        // fails as possible contamination and 24.1 passes.
                        if (compiledPlates["ОКО;" + "К"][5] <= currentK + 6)
                        {
                            if (addNote == ";") addNote += "возможна контаминация";
                            else addNote += ", возможна контаминация";
                            okoResult += "не прошел по FAM" + addNote;
                            checkPCR2 = false;
                        }
                        else
                        {
                            okoResult += "прошел по FAM" + addNote;
                        }
                    }
                    else
                    {
                        checkPCR2 = false;
                        if (addNote == ";") addNote += "Ct ПКО не определено";
                        else addNote += ", Ct ПКО не определено";
                        okoResult += "не проверен по FAM" + addNote;
                    }
                    compiledPlates.Remove("ОКО;" + "К");
                } else
                {
                    okoResult += "-;-;-;Не найден;";
                    checkPCR2 = false;
                }
                // Maps each mutation to its ΔCt cut-off derived from that mutation's ПКО, or to
                // null when none could be derived.
                Dictionary<string, float?> cutOffs = new Dictionary<string, float?>(); // производные

                float? firstDelta = null;
                float? secondDelta = null;

                // The verdict starts from the К control result and is then narrowed by each
                // mutation's own controls.
                bool checkAllelComp = checkPCR;
                bool checkAllelComp2 = checkPCR2;
                // Each pass appends one mutation's columns to the ПКО and ОКО rows, in the fixed
                // mutation order, and derives that mutation's cut-off.
                for (byte j = 0; j < allMutations.Count(); j++)
                {
                    // No cut-off carries over from the mutation before. Without one of its own a
                    // mutation's cut-off stays null, and no sample's ΔCt is at or below it.
                    firstDelta = null;
                    cutOffs[allMutations[j]] = null;
                    // The cut-off is the mutation ПКО FAM Ct minus the К ПКО FAM Ct, per
                    // replicate. К at 18.0 | 18.4 and G12D at 21.0 | 21.6 give 3.0 and 3.2,
                    // averaged to 3.1; if only one replicate yields a delta, that delta alone is
                    // the cut-off.
                    if (compiledPlates.ContainsKey("ПКО;" + allMutations[j]))
                    {
                        string addNote2 = "";
                        examResult += ";" + string.Format("{0:0.0}", compiledPlates["ПКО;" + allMutations[j]][1]);

                        // With a single mutation ПКО well, the cut-off is its FAM against the
                        // first К replicate, provided both are nonzero.
                        if (compiledPlates["ПКО;" + allMutations[j]][3] == null)
                        {
                            compiledPlates["ПКО;" + allMutations[j]][5] = compiledPlates["ПКО;" + allMutations[j]][1];
                            compiledPlates["ПКО;" + allMutations[j]][4] = compiledPlates["ПКО;" + allMutations[j]][0];
                            examResult += ";";
                            if ((compiledPlates["ПКО;" + allMutations[j]][1] != 0) && (firstReplicateReference != 0))
                            {
                                cutOffs[allMutations[j]] = compiledPlates["ПКО;" + allMutations[j]][1] - firstReplicateReference;
                                examResult += string.Format("{0:0.0}", cutOffs[allMutations[j]]);
                            }
                            else examResult += "-";
                        }
                        else
                        {
                            examResult += " | " + string.Format("{0:0.0}", compiledPlates["ПКО;" + allMutations[j]][3]) + ";";
                            if ((firstReplicateReference != 0) && (compiledPlates["ПКО;" + allMutations[j]][1] != 0))
                            {
                                firstDelta = compiledPlates["ПКО;" + allMutations[j]][1] - firstReplicateReference;
                                examResult += string.Format("{0:0.0}", firstDelta);
                            }
                            else addNote2 = "-";
                            if ((secondReplicateReference != 0) && (compiledPlates["ПКО;" + allMutations[j]][3] != 0))
                            {
                                secondDelta = compiledPlates["ПКО;" + allMutations[j]][3] - secondReplicateReference;
                                if (addNote2 == "")
                                {
                                    examResult += " | " + string.Format("{0:0.0}", secondDelta);
                                    cutOffs[allMutations[j]] = (firstDelta + secondDelta) / 2;
                                }
                                else
                                {
                                    examResult += string.Format("{0:0.0}", secondDelta);
                                    cutOffs[allMutations[j]] = secondDelta;
                                }
                            }
                            else
                            {
                                examResult += addNote2;
                                if (firstDelta != null) cutOffs[allMutations[j]] = firstDelta;
                            }
                        }
                        examResult += ";";

                        // The mutation ПКО passes with a nonzero combined FAM at or below its own
                        // QCfamAC limit; a failure, or a missing ПКО, clears checkAllelComp for
                        // the whole plate.
                        if (compiledPlates["ПКО;" + allMutations[j]][5] == 0)
                        {
                            examResult += "Не прошел;Ct ПКО не определено";
                            checkAllelComp = false;
                        }
                        else if (compiledPlates["ПКО;" + allMutations[j]][5] > QCfamAC[allMutations[j]])
                        {
                            examResult += "Не прошел;возможны ошибки постановки ПЦР, наличие ингибиторов, деградация ПЦР смеси и/или деградация ПКО";
                            checkAllelComp = false;
                        }
                        else
                        {
                            examResult += "Прошел;";
                        }
                        compiledPlates.Remove("ПКО;" + allMutations[j]);
                    } else
                    {
                        examResult += ";-;-;Не найден;";
                        checkAllelComp = false;
                    }
                    // addNote is reset so that one mutation's ОКО note does not carry into the
                    // next.
                    addNote = ";";
                    if (compiledPlates.ContainsKey("ОКО;" + allMutations[j]))
                    {
                        okoResult += ";" + string.Format("{0:0.0}", compiledPlates["ОКО;" + allMutations[j]][1]);
                        if (compiledPlates["ОКО;" + allMutations[j]][3] == null)
                        {
                            compiledPlates["ОКО;" + allMutations[j]][5] = compiledPlates["ОКО;" + allMutations[j]][1];
                            compiledPlates["ОКО;" + allMutations[j]][4] = compiledPlates["ОКО;" + allMutations[j]][0];
                            okoResult += ";-;"; 
                        }
                        else
                        {
                            if ((compiledPlates["ОКО;" + allMutations[j]][1] == 0) ^ (compiledPlates["ОКО;" + allMutations[j]][3] == 0))
                                okoResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО;" + allMutations[j]][3]) + ";-;";
                            else
                                okoResult += " | " + string.Format("{0:0.0}", compiledPlates["ОКО;" + allMutations[j]][3]) + ";" + string.Format("{0:0.0}", compiledPlates["ОКО;" + allMutations[j]][5]) + ";";
                        }
                        // Each mutation's ОКО is judged like the К ОКО, against QCroxK and the К
                        // ПКО Ct; a ROX or FAM failure, or a missing ОКО, clears checkAllelComp2.
                        if (compiledPlates["ОКО;" + allMutations[j]][4] > QCroxK)
                        {
                            okoResult += "Не прошел по ROX (CtROX=" + string.Format("{0:0.0}", compiledPlates["ОКО;" + allMutations[j]][4]) + "), ";
                            addNote = ";возможно наличие ингибиторов или ошибки постановки ПЦР";
                            checkAllelComp2 = false;
                        }
                        else
                        {
                            okoResult += "Прошел по ROX, ";
                        }
                        if (compiledPlates["ОКО;" + allMutations[j]][5] == 0)
                        {
                            okoResult += "прошел по FAM" + addNote;
                        }

                        else if (currentK != 0)
                        {
                            if (compiledPlates["ОКО;" + allMutations[j]][5] <= currentK + 6)
                            {
                                okoResult += "не прошел по FAM";
                                if (addNote == ";")
                                {
                                    okoResult += addNote + "возможна контаминация";
                                } else okoResult += addNote + ", возможна контаминация";
                                checkAllelComp2 = false;
                            }
                            else
                            {
                                okoResult += "прошел по FAM" + addNote;
                            }
                        }
                        else okoResult += "не проверен по FAM" + addNote + "Ct ПКО не определено)";

                        compiledPlates.Remove("ОКО;" + allMutations[j]);
                    }
                    else
                    {
                        okoResult += ";-;-;Не найден;";
                        checkAllelComp2 = false;
                    }
                }
                // Both control rows are always added, since each starts with its label.
                if (examResult != "") results.Add(examResult);
                if (okoResult != "") results.Add(okoResult);
                // Usable only when the К controls and every mutation's controls all passed.
                if (checkAllelComp && checkAllelComp2) result += "Данные пригодны.";
                else
                {
                    if (result != "") result = result.Insert(0, "Данные не пригодны!");
                    else result = "Данные не пригодны!";
                }
                Console.WriteLine(result);
                // формируем образцы для заключения
                Dictionary<string, string> dataForPatientsConcl = new Dictionary<string, string>();
                singlePlateResult.Clear();
                List<string> singlePatData = new List<string>();
                string currPatient = "";

                // Records per sample whether its К reaction showed a sufficient DNA amount.
                Dictionary<string, bool> checkControls = new Dictionary<string, bool>();
                foreach (string well in compiledPlates.Keys)
                {
                    singlePlateResult.Clear();
                    // Keys containing ";К" are the samples' К reactions; the sample name is the
                    // text before the first ';'.
                    if (well.Contains(";К"))
                    {
                        currPatient = well.Substring(0, well.IndexOf(";"));
                        checkControls.Add(currPatient, false);
                        if (compiledPlates[well][3] == null)
                        {
                            singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][1]));
                            compiledPlates[well][5] = compiledPlates[well][1];
                            compiledPlates[well][4] = compiledPlates[well][0];
                            singlePlateResult.Add("-");
                        }
                        else
                        {
                            if ((compiledPlates[well][1] == 0) ^ (compiledPlates[well][3] == 0))
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][1]) + " | " + string.Format("{0:0.0}", compiledPlates[well][3]) + ";-");
                            else
                            {
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][1]) + " | " + string.Format("{0:0.0}", compiledPlates[well][3]));
                                singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][5]));
                            }
                        }
                        // The same window of 4 around the К ПКО Ct as in the standard branch
                        // applies. Only "sufficient" sets checkControls, so a sample with too much
                        // or too little DNA gets no mutation calls.
                        if ((compiledPlates[well][5] != 0) && (currentK != 0))
                        {
                            singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[well][5] - currentK));
                            if (compiledPlates[well][5] < currentK - 4)
                            {
                                singlePlateResult.Add("Необходимо развести образец;");
                            }
                            else
                            {
                                if (compiledPlates[well][5] > currentK + 4) singlePlateResult.Add("Концентрация ДНК не достаточна;" +
                                    "необходимо провести повторный анализ, начиная с этапа выделения ДНК из срезов FFPE опухолевой ткани");
                                else
                                {
                                    singlePlateResult.Add("Концентрация ДНК достаточна;");
                                    checkControls[currPatient] = true;
                                }
                            }
                        }
                        else
                        {
                            singlePlateResult.Add("-");
                            singlePlateResult.Add("Нет результата;Ct или Ct ПКО не определено");
                        }
                        // The К columns end with ';' so the mutation columns follow directly. Each
                        // verdict entry carries its own ';' note part, so in the rows built here
                        // every К group spans five columns and every mutation group four.
                        dataForPatientsConcl.Add(currPatient, (string.Join(";", singlePlateResult) + ";"));
                    }
                }
                // добавляем результат по мутациям к образцу(ам)
                foreach (string patientName in dataForPatientsConcl.Keys)
                {
                    singlePlateResult.Clear();
                    for (byte j = 0; j < allMutations.Count(); j++)
                    {
                        firstDelta = null;
                        secondDelta = null;
                        if (compiledPlates.ContainsKey(patientName + ";" + allMutations[j]))
                        {
                            // Calls are made only when the sample's К reaction showed a sufficient
                            // DNA amount.
                            if (checkControls[patientName])
                            {
                                if (compiledPlates[patientName + ";" + allMutations[j]][3] == null)
                                {
                                    singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][1]));
                                    // ΔCt is the mutation FAM Ct minus the same sample's К FAM Ct.
                                    // К at 25.0 and G12D at 27.5 give 2.5, which is positive
                                    // against a cut-off of 3.1, and negative when that
                                    // mutation's ПКО gave no cut-off.
                                    firstDelta = compiledPlates[patientName + ";" + allMutations[j]][1] - compiledPlates[patientName + ";К"][1];
                                    if ((compiledPlates[patientName + ";" + allMutations[j]][1] != 0) && (firstDelta <= cutOffs[allMutations[j]]))
                                    {
                                        singlePlateResult.Add(string.Format("{0:0.0}", firstDelta));
                                        singlePlateResult.Add("Положительный;");
                                    }
                                    else
                                    {
                                        if (compiledPlates[patientName + ";" + allMutations[j]][1] == 0)
                                        {
                                            singlePlateResult.Add("-");
                                            singlePlateResult.Add("Отрицательный; не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                        }
                                        else
                                        {
                                            singlePlateResult.Add(string.Format("{0:0.0}", firstDelta));
                                            singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                        }
                                    }
                                }
                                else
                                {
                                    singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][1])
                                        + " | " + string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][3]));
                                    // Both mutation replicates have a Ct. With one К replicate
                                    // both are judged by the first-replicate delta; with two, each
                                    // replicate is compared with its own К replicate.
                                    if ((compiledPlates[patientName + ";" + allMutations[j]][1] != 0) && (compiledPlates[patientName + ";" + allMutations[j]][3] != 0))
                                    {
                                        if (compiledPlates[patientName + ";" + "К"][3] == null)
                                        {
                                            if (compiledPlates[patientName + ";" + "К"][1] != 0)
                                            {
                                                firstDelta = compiledPlates[patientName + ";" + allMutations[j]][1] - compiledPlates[patientName + ";" + "К"][1];
                                                singlePlateResult.Add(string.Format("{0:0.0}", firstDelta));
                                                if (firstDelta <= cutOffs[allMutations[j]])
                                                    singlePlateResult.Add("Положительный;");
                                                else singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                            }
                                            else
                                            {
                                                singlePlateResult.Add("-");
                                                singlePlateResult.Add("Нет результата;Ct не определено");
                                            }
                                        }
                                        else
                                        {
                                            if (compiledPlates[patientName + ";" + "К"][1] != 0) firstDelta = compiledPlates[patientName + ";" + allMutations[j]][1] - compiledPlates[patientName + ";" + "К"][1];
                                            if (compiledPlates[patientName + ";" + "К"][3] != 0) secondDelta = compiledPlates[patientName + ";" + allMutations[j]][3] - compiledPlates[patientName + ";" + "К"][3];
                                            if (firstDelta != null && secondDelta != null)
                                            {
                                                singlePlateResult.Add(string.Format("{0:0.0}", firstDelta) + " | " + string.Format("{0:0.0}", secondDelta));
                                                // Both deltas at or below the cut-off give positive,
                                                // exactly one gives "Сомнительный", and neither
                                                // gives negative. With a cut-off of 3.1, deltas 2.5
                                                // and 3.0 are positive, while 2.5 and 3.4 are
                                                // doubtful.
                                                if (firstDelta <= cutOffs[allMutations[j]] && secondDelta <= cutOffs[allMutations[j]])
                                                    singlePlateResult.Add("Положительный;");
                                                else if (firstDelta <= cutOffs[allMutations[j]] ^ secondDelta <= cutOffs[allMutations[j]]) singlePlateResult.Add("Сомнительный;");
                                                else singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                            }
                                            else if (firstDelta != null && secondDelta == null)
                                            {
                                                singlePlateResult.Add(string.Format("{0:0.0}", firstDelta));
                                                if (firstDelta <= cutOffs[allMutations[j]])
                                                    singlePlateResult.Add("Положительный;");
                                                else singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                            }
                                            else if (firstDelta == null && secondDelta != null)
                                            {
                                                singlePlateResult.Add(string.Format("{0:0.0}", secondDelta));
                                                if (secondDelta <= cutOffs[allMutations[j]])
                                                    singlePlateResult.Add("Положительный;");
                                                else singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                            }
                                            else
                                            {
                                                singlePlateResult.Add("-");
                                                singlePlateResult.Add("Нет результата; Ct не определено");
                                            }
                                        }
                                    }
                                    else if ((compiledPlates[patientName + ";" + allMutations[j]][1] == 0) ^ (compiledPlates[patientName + ";" + allMutations[j]][3] == 0))
                                    {
                                        if ((compiledPlates[patientName + ";" + allMutations[j]][1] != 0))
                                        {
                                            if (compiledPlates[patientName + ";" + "К"][1] != 0)
                                            {
                                                firstDelta = compiledPlates[patientName + ";" + allMutations[j]][1] - compiledPlates[patientName + ";" + "К"][1];
                                            }
                                            else if ((compiledPlates[patientName + ";" + "К"][3] != null) && compiledPlates[patientName + ";" + "К"][3] != 0)
                                            {
                                                firstDelta = compiledPlates[patientName + ";" + allMutations[j]][1] - compiledPlates[patientName + ";" + "К"][3];
                                            }
                                        }
                                        else
                                        {
                                            if ((compiledPlates[patientName + ";" + "К"][3] != null) && compiledPlates[patientName + ";" + "К"][3] != 0)
                                            {
                                                firstDelta = compiledPlates[patientName + ";" + allMutations[j]][3] - compiledPlates[patientName + ";" + "К"][3];
                                            }
                                            else if (compiledPlates[patientName + ";" + "К"][1] != 0)
                                            {
                                                firstDelta = compiledPlates[patientName + ";" + allMutations[j]][3] - compiledPlates[patientName + ";" + "К"][1];
                                            }
                                        }
                                        singlePlateResult.Add(string.Format("{0:0.0}", firstDelta));
                                        if (firstDelta <= cutOffs[allMutations[j]])
                                            singlePlateResult.Add("Сомнительный;");
                                        else singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                    }
                                    else
                                    {
                                        // Neither mutation replicate has a Ct, so the sample is
                                        // reported negative for this mutation.
                                        singlePlateResult.Add("-");
                                        singlePlateResult.Add("Отрицательный;не содержит мутацию или концентрация мутантного аллеля менее предела обнаружения");
                                    }
                                }
                            }
                            else
                            {
                                // With an unusable К DNA amount the Ct values are shown but no
                                // call is made.
                                if (compiledPlates[patientName + ";" + allMutations[j]][3] != null)
                                    singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][1])
                                    + " | " + string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][3]));
                                else
                                    singlePlateResult.Add(string.Format("{0:0.0}", compiledPlates[patientName + ";" + allMutations[j]][1]));

                                singlePlateResult.Add("-;Нет результата;В контрольной ПЦР непригодная концентрация ДНК");
                            }

                            // Handled reactions are removed, so whatever remains afterwards
                            // belongs to samples without a К reaction.
                            compiledPlates.Remove(patientName + ";" + allMutations[j]);
                        }
                        else singlePlateResult.Add("-;-;Не найден;Проверьте верно ли указан ли тип ПЦР для этого образца");
                    }
                    // One row per sample: the name, the К group, then the seven mutation groups.
                    results.Add(patientName + ";" + dataForPatientsConcl[patientName] + string.Join(";", singlePlateResult));
                    // The К key is removed last, after all its mutations have been read against
                    // it.
                    compiledPlates.Remove(patientName + ";К");
                }
                // добавляем результат мутаций к образцам без контроля
                string resultadd = "";
                List<string> samplesName = new List<string>();
                foreach (string possPatient in compiledPlates.Keys)
                {
                    // Collects the distinct sample names in the order first seen.
                    currPatient = possPatient.Substring(0, possPatient.IndexOf(";"));
                    if (!samplesName.Contains(currPatient)) samplesName.Add(currPatient);
                }
                foreach (string nameSample in samplesName)
                {
                    resultadd = nameSample + ";-;-;-;Не найден;Проверьте верно ли указан тип ПЦР (К) для этого образца";
                    for (byte j = 0; j < allMutations.Count(); j++)
                    {
                        // Each mutation group starts its own column after the previous one.
                        resultadd += ";";
                        if (compiledPlates.ContainsKey(nameSample + ";" + allMutations[j]))
                        {
                            if (compiledPlates[nameSample + ";" + allMutations[j]][3] == null)
                                resultadd += string.Format("{0:0.0}", compiledPlates[nameSample + ";" + allMutations[j]][1]);
                            else
                                resultadd += string.Format("{0:0.0}", compiledPlates[nameSample + ";" + allMutations[j]][1])
                                    + " | " + string.Format("{0:0.0}", compiledPlates[nameSample + ";" + allMutations[j]][3]);

                            // Ct values are shown, but with no К reaction there is nothing to
                            // compare them against.
                            resultadd += ";-;Нет результата;Образец не найден в контрольной ПЦР";
                        }
                        else resultadd += "-;-;Не найден;Проверьте верно ли указан тип ПЦР для этого образца";

                        compiledPlates.Remove(nameSample + ";" + allMutations[j]);

                    }
                    results.Add(resultadd);
                }
            }

            // Both branches end here; result is the validity text shown alongside the rows.
            mainForm.fillResultsTable(result, results);
        }
        /// <summary>
        /// Builds the sample list for the conclusion form from ticked result rows, keeps data
        /// already entered for known samples, lets the user narrow the list when it holds more than
        /// one sample, and shows the form modally.
        /// </summary>
        public static void openConclusionForm()
        {
            // диалоговое окно с заключением открываем только для аллельно-специфичного типа ПЦР
            if (pcrType != 0)
            {
                // Only rows ticked in the "Печать" checkbox column, other than ПКО and ОКО,
                // become samples for the conclusion.
                Dictionary<string, List<string>> samples = new Dictionary<string, List<string>>();
                foreach (DataGridViewRow rowResult in mainForm.resultsDataGridView.Rows)
                {
                    // Cells[0] holds the row's name, so the control rows are skipped; every row
                    // must have a value in its first cell for ToString to succeed.
                    if ((rowResult.Cells[0].Value.ToString() != "ПКО") && (rowResult.Cells[0].Value.ToString() != "ОКО"))
                    {
                        // The "Печать" column is read by name, and a checkbox with no value counts
                        // as unticked.
                        var cell = (DataGridViewCheckBoxCell)rowResult.Cells["Печать"];
                        if (cell.Value != null)
                        {
                            if (Convert.ToBoolean(cell.Value))
                            {
                                if (!samples.Keys.Contains(rowResult.Cells[0].Value.ToString()))
                                {
                                    // A new sample gets nine entries: entries 4 and 6 preset to
                                    // specimen descriptions, entry 8 copied from the row's cell 9,
                                    // and the rest empty.
                                    samples.Add(rowResult.Cells[0].Value.ToString(), new List<string> { "", "", "", "", "фиксированная формалином и залитая парафином ткань опухоли", "", "Блок ткани в парафине", "", rowResult.Cells[9].Value.ToString() });
                                }
                            }


                        }
                    }
                }
                // для уже известных образцов сохраняем ранее введённые данные
                List<string> keys = new List<string>(samples.Keys);
                foreach (var key in keys)
                {
                    // A sample already in patients keeps its earlier nine entries, including the
                    // cell 9 value taken when it was first added.
                    if (patients.Keys.Contains(key)) samples[key] = new List<string>(patients[key]);
                }
                // Samples not ticked this time are dropped from patients.
                patients = new SortedDictionary<string, List<string>>(samples);
                if (patients.Count > 1)
                {
                    // With more than one sample the user picks which to include. Unticked ones are
                    // removed by matching their checkbox text against the sample names, and
                    // cancelling shows no conclusion form at all.
                    ChoosePatientsForm checkBoxChoose = new ChoosePatientsForm(patients);

                    if (checkBoxChoose.ShowDialog() == DialogResult.OK)
                    {


                        foreach (CheckBox c in checkBoxChoose.checkBoxList)
                        {
                            if (!c.Checked)
                            {
                                patients.Remove(c.Text);
                            }

                        }
                        conclForm = new ConclusionForm(patients, conclusionSave);
                        conclForm.ShowDialog();
                    }
                }
                else
                {
                    // With one sample, or none, the form opens directly.
                    conclForm = new ConclusionForm(patients, conclusionSave);
                    conclForm.ShowDialog();
                }     
            }
        }
        /// <summary>
        /// Requires a conclusion form created by openConclusionForm. Form fields and samples are
        /// captured first, optionally written to the .ccl file, new samples are stored in settings,
        /// the form's saved list is refreshed, and finally the PDF is built from patients.
        /// </summary>
        public static void printPDF(string filePath)
        {
            saveConclusionForm();
            // Written after saveConclusionForm, so the .ccl holds what the form holds now.
            if (conclForm.saveCclCB.Checked)
            {
                saveConclusion();
            }
            // savePatients reads patients as just replaced by saveConclusionForm.
            savePatients();
            conclForm.updateSavedPatients();
            PDFMaker myPDFMaker = new PDFMaker();
            myPDFMaker.makePDF(patients, filePath);
        }
        /// <summary>
        /// Writes a .ccl file to conclForm.cclPath in the three sections loadConclusion reads: the
        /// validity label and one line per result row, "End of results", the form fields, "End of
        /// form", then one "name^entry|entry|..." line per sample.
        /// </summary>
        public static void saveConclusion ()
        {
            using (StreamWriter sw = new StreamWriter(conclForm.cclPath))
            {
                sw.WriteLine(mainForm.returnResultsValidityLabelText());

                foreach (DataGridViewRow resultRow in mainForm.resultsDataGridView.Rows)
                {
                    string resultStr = "";
                    // Every cell except the last is written followed by ";", then the last, the
                    // "Печать" checkbox, as "true" or "false".
                    for (int i = 0; i < resultRow.Cells.Count - 1; i++) resultStr = resultStr + resultRow.Cells[i].Value.ToString() + ";";
                    var cell = (DataGridViewCheckBoxCell)resultRow.Cells["Печать"];
                    if (cell.Value != null)
                    {
                        if (Convert.ToBoolean(cell.Value))
                            resultStr += "true";
                        else resultStr += "false";
                    }
                    else resultStr += "false";
                    sw.WriteLine(resultStr);
                }
                sw.WriteLine("End of results");
                foreach (string info in conclusionSave)
                    sw.WriteLine(info);
                sw.WriteLine("End of form");
                foreach (string pat in patients.Keys)
                {
                    // A '^' in a name or a '|' in an entry would be misread on load, because
                    // loadConclusion splits on the first '^' and on every '|'.
                    sw.WriteLine(pat +"^" + string.Join("|", patients[pat]));
                }
            }
        }
        /// <summary>
        /// Rebuilds conclusionSave from the form as 21 lines in a fixed order: six organisation
        /// fields, the logo file name or an empty line, the date as d.MM.yyyy, three more fields,
        /// nine doctor fields (a name and two position lines each) and the disclaimer.
        /// </summary>
        public static void saveConclusionForm()
        {
            conclusionSave.Clear();
            conclusionSave.AddRange(new string[] { conclForm.companyNameTB.Text, conclForm.companyAdressTB.Text, conclForm.companyTelTB.Text, conclForm.companyMailTB.Text, conclForm.companySiteTB.Text, conclForm.companyLicenceTB.Text });
            // The logo is kept by file name only, after copying it into the Resources folder under
            // the program directory; a file of the same name already there is used as it is.
            if (System.IO.File.Exists(conclForm.compLogoPath))
            {
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\Resources\" + System.IO.Path.GetFileName(conclForm.compLogoPath)))
                {
                    conclusionSave.Add(System.IO.Path.GetFileName(conclForm.compLogoPath));
                }
                else
                {
                    try
                    {
                        System.IO.File.Copy(conclForm.compLogoPath, AppDomain.CurrentDomain.BaseDirectory + @"\Resources\" + System.IO.Path.GetFileName(conclForm.compLogoPath));
                        conclusionSave.Add(System.IO.Path.GetFileName(conclForm.compLogoPath));
                    }
                    catch (System.IO.IOException)
                    {
                        // After a failed copy no name is stored, and the line below fills the logo
                        // slot with an empty string.
                        MessageBox.Show("Не удалось скопировать файл логотипа в директорию программы для сохранения шаблона");
                    }
                }
                
            }
            // Keeps the logo slot at index 6 when no logo name was added, so every later field
            // keeps its position.
            if (conclusionSave.Count < 7) conclusionSave.Add("");
            conclusionSave.AddRange(new string[] {conclForm.todayDTP.Value.ToString("d.MM.yyyy"),conclForm.LPUTB.Text, conclForm.equipmentTB.Text, conclForm.testSystemTB.Text });
            conclusionSave.AddRange(new string[] {conclForm.doc1NameTB.Text , conclForm.doc1PosTB1.Text, conclForm.doc1PosTB2.Text, conclForm.doc2NameTB.Text, conclForm.doc2PosTB1.Text, conclForm.doc2PosTB2.Text , conclForm.doc3NameTB.Text, conclForm.doc3PosTB1.Text ,conclForm.doc3PosTB2.Text});
            conclusionSave.Add(conclForm.disclaimerTB.Text);
            // patients is replaced by the samples as currently entered in the form.
            patients = conclForm.returnSamplesDict();
        }
        /// <summary>
        /// Restores a .ccl file: mainForm loads the result rows from it, then this pass reads the
        /// form fields and samples and hands them to conclForm, which must already exist.
        /// </summary>
        public static void loadConclusion (string filePath)
        {
            patients.Clear();
            // The same file is read separately by mainForm before this method opens it again.
            mainForm.loadResults(filePath);
            using (StreamReader sr = new StreamReader(filePath))
            {
                // Three sections in order: result rows until "End of results", form fields until
                // "End of form", then sample lines. The marker tests run after each line is
                // handled, so "End of results" is never stored as a field; "End of form" is
                // skipped by name.
                bool isResults = true;
                bool isConclusion = false;
                conclusionSave.Clear();
                while (!sr.EndOfStream)
                {
                    var line = sr.ReadLine();
                    if (!isResults)
                    {
                        if (!isConclusion)
                        {
                            // Each sample line must contain '^'. The name is the text before the
                            // first one, the entries after it are split on '|', and a repeated
                            // name makes Add throw ArgumentException.
                            var patientKey = line.Substring(0, line.IndexOf("^"));
                            var patientValues = line.Substring(line.IndexOf("^") + 1).Split('|');
                            patients.Add(patientKey, new List<string>(patientValues));
                        }
                        else if (line != "End of form") conclusionSave.Add(line);                          
                    }
                    if (line == "End of results")
                    {
                        isResults = false;
                        isConclusion = true;
                    }
                    if (line == "End of form") isConclusion = false;                    
                }
                // Form data are passed on only when the file held any lines between the markers.
                if (conclusionSave.Count > 0)conclForm.loadData(conclusionSave);
                conclForm.loadSamples(patients);
            }


        }
        /// <summary>
        /// Appends each new sample to the stored patient lists in settings, keyed by the first word
        /// of entry 0 plus the last four characters of entry 1. Entry 0 "Doe J." with entry 1
        /// ending in 1234 gives the ID "Doe 1234".
        /// </summary>
        public static void savePatients()
        {
            StringCollection oldPIDs = Properties.Settings.Default.PatientsIDs;
            StringCollection oldPats = Properties.Settings.Default.PatientsData;
            foreach (string patient in patients.Keys)
            {
                // Samples with an empty entry 0 are skipped. Entry 1 needs at least four
                // characters, or Substring throws ArgumentOutOfRangeException.
                if (patients[patient][0] != "")
                {
                    string lastName = patients[patient][0].Split(' ')[0];
                    string lastFourDigits = patients[patient][1].Substring(patients[patient][1].Length - 4);
                    string pID = lastName + " " + lastFourDigits;
                    // An ID already stored is not updated, and an entry 0 starting with a space
                    // yields an empty last name and is skipped. IDs and data are appended
                    // together, so they stay at matching positions.
                    if (!oldPIDs.Contains(pID) && lastName != "")
                    {
                        oldPIDs.Add(pID);
                        oldPats.Add(String.Join("|", patients[patient]));
                    }
                }
               
            }
            // The extended collections are assigned back before saving, so the settings persist
            // both lists.
            Properties.Settings.Default.PatientsIDs = oldPIDs;
            Properties.Settings.Default.PatientsData = oldPats;

            Properties.Settings.Default.Save();

        }
        /// <summary>
        /// Hands the current layout to LayoutPrinter for printing.
        /// </summary>
        public static void printPlatesLayout()
        {
            LayoutPrinter printer = new LayoutPrinter();
            printer.printLayout(plateLayout);            
        }
    }
}
