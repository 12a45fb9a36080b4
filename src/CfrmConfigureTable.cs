using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AutoCal
{
        public partial class CfrmConfigureTable : Form
            {
            string sCatName;
            string[] sLines;

            /// <summary>
            /// Shows the catalogue's first lines and its columns, for the user to describe.
            /// </summary>
            public CfrmConfigureTable(string _sCatName, int _iLines)
                {
                InitializeComponent();
                sCatName = _sCatName;
                sLines = File.ReadAllLines(sCatName);

                lblCatInfo.Text = Path.GetFileName(sCatName) + ": " + _iLines.ToString() + " lines";
                txtPreview.Lines = sLines.Take(10).ToArray();
                nudSkip.Maximum = _iLines;
                cboSeparator.SelectedIndex = 0;                                   //Shows the columns
                this.Size = PreferredSize;
                }

            /// <summary>
            /// Splits a line at the chosen separator; a run of spaces or tabs counts as one.
            /// </summary>
            string[] SplitLine(string _sLine)
                {
                char c = ",;\t "[cboSeparator.SelectedIndex];
                StringSplitOptions opt = (c == ' ' || c == '\t') ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None;
                return _sLine.Split(new char[] { c }, opt).Select(s => s.Trim()).ToArray();
                }

            /// <summary>
            /// One row a column of the first line after the header, keeping what the user has
            /// already said of each column.
            /// </summary>
            private void ShowColumns(object sender, EventArgs e)
                {
                string sFirst = sLines.Skip((int)nudSkip.Value).FirstOrDefault(s => s.Trim() != "") ?? "";
                string[] sFields = SplitLine(sFirst);

                while (dgvColumns.Rows.Count > sFields.Length)
                    dgvColumns.Rows.RemoveAt(dgvColumns.Rows.Count - 1);
                for (int i = 0; i < sFields.Length; i++)
                    {
                    if (i == dgvColumns.Rows.Count)
                        dgvColumns.Rows.Add((i + 1).ToString(), "", "None", "");
                    dgvColumns.Rows[i].Cells[1].Value = sFields[i];
                    }
                }

            /// <summary>
            /// Reads every line after the header into a star, placed on the loaded image from its
            /// RA and Dec, and hands the list to the main window.
            /// </summary>
            private void btnImport_Click(object sender, EventArgs e)
                {
                dgvColumns.EndEdit();
                List<CField> lstFields = new List<CField>();
                foreach (DataGridViewRow r in dgvColumns.Rows)
                    if ((string)r.Cells[2].Value != "None")
                        lstFields.Add(new CField(((string)r.Cells[3].Value ?? "").Trim(), (string)r.Cells[2].Value, r.Index));

                CField fID = lstFields.Find(f => f.Type == "ID");
                CField fRA = lstFields.Find(f => f.Type == "RA");
                CField fDec = lstFields.Find(f => f.Type == "Dec");
                List<CField> lstMags = lstFields.FindAll(f => f.Type == "Magnitude");
                if (fRA == null || fDec == null || lstMags.Count == 0)
                    {
                    MessageBox.Show("Please give the RA, Dec and at least one magnitude column.", "Import Catalogue");
                    return;
                    }

                // Each magnitude takes its error from the error column of the same name, or 0.
                CField[] fErrors = lstMags.Select(m => lstFields.Find(f => f.Type == "Error" && f.Name == m.Name)).ToArray();

                List<CStar> lstStars = new List<CStar>();
                foreach (string sLine in sLines.Skip((int)nudSkip.Value))
                    {
                    if (sLine.Trim() == "")
                        continue;
                    string[] sFields = SplitLine(sLine);

                    Utils.RA_DecToXY(Utils.RA_DecToSec_ArcSec(sFields[fRA.Number]), Utils.RA_DecToSec_ArcSec(sFields[fDec.Number]), out double dX, out double dY);

                    CStar.CMagnitude[] mags = new CStar.CMagnitude[lstMags.Count];
                    for (int i = 0; i < lstMags.Count; i++)
                        mags[i] = new CStar.CMagnitude(lstMags[i].Name, double.Parse(sFields[lstMags[i].Number]), fErrors[i] == null ? 0 : double.Parse(sFields[fErrors[i].Number]));

                    lstStars.Add(new CStar(dX, dY, mags, fID == null ? (lstStars.Count + 1).ToString() : sFields[fID.Number]));
                    }

                CfrmMain.CatList = new CStarList(lstStars, Path.GetFileName(sCatName), lstMags.Count);
                Close();
                }
        }
}
