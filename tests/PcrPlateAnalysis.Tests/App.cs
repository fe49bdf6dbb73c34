using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using VelveMex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PcrPlateAnalysis.Tests
{
    /// <summary>
    /// The program as a user runs it: Program.Main on its own UI thread (under Xvfb), with its
    /// message loop. Tests run their steps on that thread and answer the dialogs that open there.
    /// </summary>
    static class App
    {
        private static Form1 form;
        private static Exception dialogError;
        private static List<System.Windows.Forms.Timer> watchers = new List<System.Windows.Forms.Timer>();

        public static string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        public static string Data(string name)
        {
            return Path.Combine(BaseDir, "Data", name);
        }

        public static Form1 Form
        {
            get
            {
                lock (typeof(App))
                {
                    if (form == null) start();
                }
                return form;
            }
        }

        private static void start()
        {
            // A program started as an .exe has its base directory ending in "/", which the paths
            // built in Form1 need; the test host's does not.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = BaseDir = BaseDir.TrimEnd('/') + "/";
            // The folders the build puts beside the program.
            foreach (string folder in new[] { "SavedPlateLayoutsControl", "SavedPlateLayoutsAllele", "SavedResultsControl", "SavedResultsAllele" })
                Directory.CreateDirectory(Path.Combine(BaseDir, folder));
            Thread ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            FieldInfo mainForm = typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static);
            Stopwatch watch = Stopwatch.StartNew();
            while (form == null || !form.IsHandleCreated || !form.Visible)
            {
                if (!ui.IsAlive || watch.Elapsed.TotalSeconds > 60) throw new Exception("The main window did not open");
                Thread.Sleep(100);
                form = (Form1)mainForm.GetValue(null);
            }
        }

        /// <summary>Runs the steps on the UI thread and rethrows what failed there.</summary>
        public static void Run(Action steps)
        {
            Exception error = null;
            IAsyncResult done = Form.BeginInvoke((MethodInvoker)(() =>
            {
                try { steps(); }
                catch (Exception ex) { error = ex; }
            }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120))) throw new TimeoutException("The UI thread did not return");
            // Watchers whose dialog never came are dropped, so they answer nothing later.
            Form.Invoke((MethodInvoker)(() =>
            {
                foreach (System.Windows.Forms.Timer timer in watchers) timer.Dispose();
                watchers.Clear();
            }));
            Exception failed = error ?? dialogError;
            dialogError = null;
            if (failed != null) ExceptionDispatchInfo.Capture(failed).Throw();
        }

        /// <summary>The results grid's rows by their first cells, "name" or "name;dilution".</summary>
        public static Dictionary<string, string[]> Rows(int keyCells = 1)
        {
            Dictionary<string, string[]> rows = new Dictionary<string, string[]>();
            foreach (DataGridViewRow row in Form.resultsDataGridView.Rows)
            {
                string[] cells = row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                rows[string.Join(";", cells.Take(keyCells))] = cells;
            }
            return rows;
        }

        public static DataGridView Grid
        {
            get { return Form.resultsDataGridView; }
        }

        /// <summary>Opens the results file on the tab, on a plate cleared first.</summary>
        public static void OpenPlate(int pcrType, string file)
        {
            Tab(pcrType);
            Program.setBlankCells(Program.plateLayout.Keys.ToList());
            Program.setPlatePath(Data(file));
        }

        /// <summary>Switches to the tab, as its button does.</summary>
        public static void Tab(int pcrType)
        {
            Click(pcrType == 0 ? "controlPCRTabButton" : "allelePCRTabButton");
        }

        public static T Find<T>(string name) where T : Control
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Reverse())
            {
                Control[] found = open.Controls.Find(name, true);
                if (found.Length > 0) return (T)found[0];
            }
            throw new Exception("No control " + name);
        }

        /// <summary>The text of a written PDF, pages parted by form feeds (pdftotext).</summary>
        public static string PdfText(string path, string options = "")
        {
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", options + " \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        /// <summary>Raises a control's protected On... event method, as a mouse or key does.</summary>
        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        public static void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        /// <summary>
        /// Answers the next visible form that matches, once it opens on the UI thread (a modal
        /// dialog runs its own loop, where the timer still ticks). Call it before the step that
        /// opens the dialog.
        /// </summary>
        public static void OnDialog(Func<Form, bool> match, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            watchers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (dialog == null) return;
                timer.Stop();
                try { answer(dialog); }
                catch (Exception ex)
                {
                    dialogError = dialogError ?? ex;
                    dialog.Close();
                }
            };
            timer.Start();
        }

        public static void OnDialog<T>(Action<T> answer) where T : Form
        {
            OnDialog(f => f is T, f => answer((T)f));
        }

        /// <summary>Reads the next message box's text into the list and presses its OK.</summary>
        public static void OnMessage(System.Collections.Generic.List<string> seen)
        {
            OnDialog(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.Controls.OfType<Button>().First().PerformClick();
            });
        }

        /// <summary>
        /// Types a full path into the next open or save dialog and confirms it. Mono's file dialog
        /// is a CommonDialog+DialogForm with unnamed controls, known by its MWFFileView. It first
        /// goes to the path's folder, as a user would: the dialog refuses any path while it shows a
        /// folder that does not exist, such as a last folder kept in ~/.mono/mwf_config.
        /// </summary>
        public static void OnFileDialog(string path)
        {
            OnDialog(f => f.GetType().Name == "DialogForm", f =>
            {
                Control view = f.Controls.OfType<Control>().SelectMany(all).First(c => c.GetType().Name == "MWFFileView");
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                ComboBox name = f.Controls.OfType<Control>().SelectMany(all).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                f.Controls.OfType<Control>().SelectMany(all).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> all(Control control)
        {
            return new[] { control }.Concat(control.Controls.OfType<Control>().SelectMany(all));
        }
    }
}
