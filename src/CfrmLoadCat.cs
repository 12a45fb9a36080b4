/*
 * Lets the user pick a catalogue file, counts its lines and passes the path and count to
 * CfrmConfigureTable. A load must come first, because the designer leaves the Import button
 * disabled and only a finished load enables it. The fields sCatName and iLines carry that state
 * between the two click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace AutoCal
{
        public partial class CfrmLoadCat : Form
            {
            int iLines = 0;
            string sCatName;
            StreamReader f;

            public CfrmLoadCat()
                {
                InitializeComponent();
                this.Size = PreferredSize;
                }


            private void btnLoad_Click(object sender, EventArgs e)
                {                                                                //Load catalogue. 
                dlgOpenCat.InitialDirectory = Application.StartupPath;
                dlgOpenCat.FileName = "";


                if (dlgOpenCat.ShowDialog() == DialogResult.OK)
                    {
                    Cursor.Current = Cursors.WaitCursor;                          //Purely cosmetic.

                    txtCatName.Text = dlgOpenCat.SafeFileName;
                    sCatName = dlgOpenCat.FileName;
                    txtCatName.Size = txtCatName.PreferredSize;

                    // The reader is used only for counting here and is closed once the labels are
                    // updated.
                    f = new StreamReader(sCatName);

                    // Reset before counting so that reloading does not add to the last count; an
                    // empty file gives 0 lines.
                    iLines = 0;
                    while(!f.EndOfStream)
                        {
                        f.ReadLine();                                             //Count how many catalogue lines in file.
                        iLines++;
                        }

                    btnImport.Enabled = true;
                    lblLoaded.Text = "Catalogue loaded";
                    lblCatInfo.Text="Catalogue contains " + iLines.ToString()+" lines";
                    Cursor.Current = Cursors.Default;
                    f.Close();
                    }

                }

            private void btnImport_Click(object sender, EventArgs e)
                {

                // Gets the path and count from the most recent load.
                CfrmConfigureTable cfmCatImport = new CfrmConfigureTable(sCatName,iLines);
                cfmCatImport.Show();                                                        //Gives user the chance to specify catalogue format

                }
        }
}
