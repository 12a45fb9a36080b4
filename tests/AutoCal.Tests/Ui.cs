using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AutoCal;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AutoCal.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would, on a UI thread of each test's own.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// CErrorEstimation reads the t table beside the program that is running, which under
        /// the test host is the host's folder: the table is placed there as the build places it
        /// beside AutoCal.exe.
        /// </summary>
        static Ui()
        {
            PlaceTTable();
        }

        public static void PlaceTTable()
        {
            string sDir = Path.Combine(Application.StartupPath, "Ttables");
            Directory.CreateDirectory(sDir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ttables", "95percent.txt"), Path.Combine(sDir, "95percent.txt"), true);
        }

        public static string Data(string _sName) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", _sName);

        /// <summary>
        /// Runs a test on a new STA thread and closes every window it left open.
        /// </summary>
        public static void Run(Action _a)
        {
            Exception ex = null;
            Thread t = new Thread(() =>
            {
                try { _a(); }
                catch (Exception e) { ex = e; }
                finally { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose(); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (ex != null)
                ExceptionDispatchInfo.Capture(ex).Throw();
        }

        /// <summary>
        /// When a window with this title opens, types the text into its first text box (if any is
        /// given) and presses the named button, or its accept button.
        /// </summary>
        public static void Answer(string _sTitle, string _sText, string _sButton = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Text == _sTitle && x.Visible);
                if (f == null)
                    return;
                timer.Stop();
                timer.Dispose();
                if (_sText != null)
                    All(f).First(c => c is TextBox || (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)).Text = _sText;
                Button b = _sButton == null ? (Button)f.AcceptButton : All(f).OfType<Button>().First(x => x.Text.Replace("&", "") == _sButton);
                b.PerformClick();
            };
            timer.Start();
        }

        static IEnumerable<Control> All(Control _c)
        {
            foreach (Control c in _c.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static T Find<T>(Control _c, string _sName) where T : Control => (T)_c.Controls.Find(_sName, true)[0];

        public static void Click(Control _c, string _sName) => Find<Button>(_c, _sName).PerformClick();

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        public static object Get(object _o, string _sField) =>
            _o.GetType().GetField(_sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_o);

        public static void Call(object _o, string _sMethod, params object[] _args) =>
            _o.GetType().GetMethod(_sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_o, _args);

        public static CfrmMain LoadFits()
        {
            CfrmMain frm = new CfrmMain();
            frm.Show();
            Answer("Open", Data("field.fits"));
            Answer("Plate Scale", "1.5");
            Click(frm, "btnLoadFits");
            return frm;
        }

        public static void LoadCoordinates(CfrmMain _frm)
        {
            Answer("Open", Data("frame.coo"));
            Click(_frm, "btnLoadCoo");
        }

        /// <summary>
        /// Imports a catalogue through CfrmLoadCat and CfrmConfigureTable, with each column given
        /// as its type and magnitude name.
        /// </summary>
        public static void ImportCatalogue(CfrmMain _frm, string _sFile, int _iSeparator, params string[] _sColumns)
        {
            Click(_frm, "btnImportCat");
            CfrmLoadCat frmLoad = Open<CfrmLoadCat>();
            Answer("Open", Data(_sFile));
            Click(frmLoad, "btnLoad");
            Click(frmLoad, "btnImport");

            CfrmConfigureTable frmTable = Open<CfrmConfigureTable>();
            Find<ComboBox>(frmTable, "cboSeparator").SelectedIndex = _iSeparator;
            Find<NumericUpDown>(frmTable, "nudSkip").Value = 1;
            DataGridView dgv = Find<DataGridView>(frmTable, "dgvColumns");
            for (int i = 0; i < _sColumns.Length; i++)
            {
                string[] s = _sColumns[i].Split(' ');
                dgv.Rows[i].Cells[2].Value = s[0];
                dgv.Rows[i].Cells[3].Value = s.Length > 1 ? s[1] : "";
            }
            Click(frmTable, "btnImport");
            frmLoad.Close();
        }

        /// <summary>
        /// Clicks the image panel at the given image pixel, as CPlots maps image to panel.
        /// </summary>
        public static void ClickImage(CfrmMain _frm, double _dX, double _dY)
        {
            Panel pnl = Find<Panel>(_frm, "pnlImage");
            int x = (int)Math.Round(_dX * pnl.DisplayRectangle.Width / CfrmMain.CurrentFITS.DisplayWidth);
            int y = (int)Math.Round(pnl.DisplayRectangle.Height - _dY * pnl.DisplayRectangle.Height / CfrmMain.CurrentFITS.DisplayHeight);
            Call(_frm, "pnlImage_MouseClick", pnl, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Loads the test field, its frame list and the given comma-separated catalogue, picks
        /// frame star 1 as the target and opens the results window.
        /// </summary>
        public static CfrmResults Calibrate(string _sCatalogue)
        {
            CfrmMain frm = LoadFits();
            LoadCoordinates(frm);
            ImportCatalogue(frm, _sCatalogue, 0, "ID", "RA", "Dec", "Magnitude V", "Error V", "Magnitude B", "Error B");
            ClickImage(frm, 42.860, 22.102);
            Click(frm, "btnAutoCal");
            CfrmResults frmResults = Open<CfrmResults>();
            frmResults.Show();
            Application.DoEvents();
            return frmResults;
        }
    }
}
