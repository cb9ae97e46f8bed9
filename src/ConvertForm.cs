/*
 * Checks an ISO path and a WBFS output path, clears any older output files, and then runs the
 * wbfs_file.exe converter from the application's folder with switches built from the option
 * controls. The converter's standard output is read line by line on the UI thread, and each
 * percentage found in it moves the progress bar. Application.DoEvents keeps the form responsive
 * while the loop runs. enableControls switches between the idle and running states, and
 * stopButton.Enabled is the running flag that both the read loop and the result check test. After
 * the converter ends, the size of the output file decides success, and a failed run deletes every
 * output piece.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace isotowbfs
{
    public partial class ConvertForm : Form
    {
        private ProcessStartInfo psi;
        /// <summary>
        /// The running converter, so stopButton_Click can kill it; null while no conversion is
        /// running.
        /// </summary>
        private Process exeProcess;
        /// <summary>
        /// Every file a run may leave beside the chosen output name, each formed by
        /// Path.ChangeExtension: for game.wbfs these are game.wbfs, game.wbf1 to game.wbf9 and
        /// game.wbfs.tmp.
        /// </summary>
        private string[] WBFS_exts = new string[]{"wbfs", "wbf1", "wbf2", "wbf3", "wbf4", 
            "wbf5", "wbf6", "wbf7", "wbf8", "wbf9", "wbfs.tmp"};

        public ConvertForm()
        {
            InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(linkLabel.Text);
        }

        //ISO File
        private void isoButton_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current text so it opens on the previously chosen file.
            openFileDialog.FileName = isoTextBox.Text;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            isoTextBox.Text = openFileDialog.FileName;
            // Proposes an output name beside the ISO, e.g. D:\x\game.iso becomes D:\x\game.wbfs,
            // replacing any name typed earlier.
            wbfsTextBox.Text = Path.ChangeExtension(openFileDialog.FileName, "wbfs");
            if (progressBar.Value != 0) progressBar.Value = 0;
        }

        //WBFS File
        private void wbfsButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = wbfsTextBox.Text;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            wbfsTextBox.Text = saveFileDialog.FileName;
        }

        //Get Options
        private string getOptions()
        {
            // The partition switch is -a unless only the game partition is wanted (-g), -1 is
            // added for a 1:1 copy, and exactly one split switch follows because the three radio
            // buttons share a group; e.g. game partition only, copy checked and 4GB split give "
            // -g -1 -4".
            string options = " -a";
            if (onlyRadioButton.Checked) options = " -g";
            if (copyCheckBox.Checked) options += " -1";
            if (split0RadioButton.Checked) options += " -0";
            if (split4RadioButton.Checked) options += " -4";
            if (split2RadioButton.Checked) options += " -2";
            return options;
        }

        /// <summary>
        /// True gives the idle state and false the running state, with Stop always set to the
        /// opposite; the convert loop reads stopButton.Enabled, so calling this with true is what
        /// marks a run as stopped.
        /// </summary>
        public void enableControls(bool b)
        {
            isoTextBox.Enabled = b;
            isoButton.Enabled = b;
            wbfsTextBox.Enabled = b;
            wbfsButton.Enabled = b;
            convertButton.Enabled = b;
            closeButton.Enabled = b;
            stopButton.Enabled = !b;
            foreach (Control control in partitionOptionsGroupBox.Controls)
                control.Enabled = b;
            foreach (Control control in splitOptionGroupBox.Controls)
                control.Enabled = b;
        }

        //Convert
        private void convertButton_Click(object sender, EventArgs e)
        {
            string isopath = "";
            string wbfspath = "";
            progressBar.Value = 0;
            //ISO File
            isoTextBox.Text = isoTextBox.Text.Trim();
            wbfsTextBox.Text = wbfsTextBox.Text.Trim();
            if (isoTextBox.Text == "")
            {
                MessageBox.Show("Please select a ISO file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!File.Exists(isoTextBox.Text))
            {
                MessageBox.Show("The file \"" + isoTextBox.Text + "\" not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Quoted so a path with spaces reaches the converter as one argument.
            isopath = "\"" + isoTextBox.Text + "\"";
            //WBFS File
            if (wbfsTextBox.Text == "")
            {
                MessageBox.Show("Please input a WBFS file name.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string filelist = "";
            string filename = "";
            // Collects the existing output files into one list for a single prompt, e.g.
            // "game.wbfs, game.wbf1".
            foreach (string ext in WBFS_exts)
            {
                filename = Path.ChangeExtension(wbfsTextBox.Text, ext);
                if (File.Exists(filename))
                {
                    if (filelist != "") filelist += ", ";
                    filelist += Path.GetFileName(filename);
                }
            }
            if (filelist != "")
            {
                if (MessageBox.Show("The WBFS file \"" + filelist +"\" already exists, do you want to overwrite it?",
                    "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Delete failures are ignored here; the scan below catches any file that is still
                // present.
                foreach (string ext in WBFS_exts)
                {
                    filename = Path.ChangeExtension(wbfsTextBox.Text, ext);
                    if (File.Exists(filename))
                    {
                        try
                        {
                            File.Delete(filename);
                        }
                        catch { }
                    }
                }
            }
            // A second scan finds files that could not be deleted; the run is refused while any
            // remain.
            filelist = "";
            foreach (string ext in WBFS_exts)
            {
                filename = Path.ChangeExtension(wbfsTextBox.Text, ext);
                if (File.Exists(filename))
                {
                    if (filelist != "") filelist += ", ";
                    filelist += Path.GetFileName(filename);
                }
            }
            if (filelist != "")
            {
                MessageBox.Show("Cannot overwrite file \"" + filelist + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            wbfspath = "\"" + wbfsTextBox.Text + "\"";
            if (MessageBox.Show("Do you sure to start the conversion?",
                "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Controls are locked before the converter starts; the finally block unlocks them on
            // every path, including the early return when the converter is missing.
            this.enableControls(false);
            try
            {
                psi = new ProcessStartInfo();
                psi.FileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\wbfs_file.exe";
                if (!File.Exists(psi.FileName))
                {
                    MessageBox.Show(this, "Could not convert.", "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Resulting order: switches, quoted ISO path, the word convert, quoted output
                // path.
                psi.Arguments = string.Format("{0} {1} convert {2}",
                    getOptions(), isopath, wbfspath);
                psi.CreateNoWindow = true;
                psi.ErrorDialog = false;
                // Redirecting the converter's output streams requires UseShellExecute to be false.
                psi.UseShellExecute = false;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.RedirectStandardOutput = true;  //Redirect the standard output of the sub-command 
                psi.RedirectStandardInput = false;  //Do not redirect the standard input of the sub-command 
                psi.RedirectStandardError = true;   //Redirect the error output of the sub-command
                exeProcess = Process.Start(psi);
                // The error output is drained in the background, so a full pipe cannot stall the converter.
                exeProcess.BeginErrorReadLine();
                // A converter that has already ended (e.g. on input that is no Wii image) has no
                // priority to raise; its run is judged below like any other.
                try
                {
                    exeProcess.PriorityClass = ProcessPriorityClass.High;
                }
                catch { }
                StreamReader srOutput = exeProcess.StandardOutput; //To read the standard output of the sub-command. 
                string strLine = "";
                int pos = 0;
                // ReadLine blocks until the converter writes a line, and it returns null once the
                // output closes, which ends the loop.
                while ((strLine = srOutput.ReadLine()) != null)
                {
                    // Stop is disabled only after stopButton_Click ran during DoEvents, so the
                    // loop stops reading.
                    if (!stopButton.Enabled) break;
                    // A progress line has a number before "% ", and pos > 0 needs at least one
                    // character there; "37.5% ..." gives "37.5", which is parsed with the
                    // invariant culture and truncated to 37, while unparsable text is dropped by
                    // the catch.
                    pos = strLine.IndexOf("% ");
                    if (pos > 0)
                    {
                        strLine = strLine.Substring(0, pos);
                        try
                        {
                            pos = (int)(double.Parse(strLine, System.Globalization.CultureInfo.InvariantCulture));
                            // Only values inside the bar's range are set, since others would
                            // throw.
                            if (pos >= progressBar.Minimum && pos <= progressBar.Maximum &&
                                progressBar.Value != pos)
                                progressBar.Value = pos;
                        }
                        catch { }
                    }
                    // Lets the form repaint and handle the Stop click between lines, as this loop
                    // runs on the UI thread.
                    Application.DoEvents();
                }
                exeProcess.Close();
                psi = null;
                exeProcess = null;
                bool iscvt = false;
                // Success needs an output file, a run that was not stopped, and a size above 200
                // bytes.
                if (File.Exists(wbfsTextBox.Text) && stopButton.Enabled)
                {
                    //File size larger than 0.2k is ok
                    FileInfo fi = new FileInfo(wbfsTextBox.Text);
                    if (fi.Length > 200) iscvt = true;
                }
                if (iscvt)
                {
                    progressBar.Value = progressBar.Maximum;
                    MessageBox.Show("Successfully converted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    progressBar.Value = progressBar.Minimum;
                    MessageBox.Show("Falied to convert.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    foreach (string ext in WBFS_exts)
                    {
                        filename = Path.ChangeExtension(wbfsTextBox.Text, ext);
                        if (File.Exists(filename))
                        {
                            try
                            {
                                File.Delete(filename);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A run cut short here still has its converter; it is ended like a stopped one.
                if (exeProcess != null)
                {
                    try
                    {
                        exeProcess.Kill();
                    }
                    catch { }
                    exeProcess.Close();
                }
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleared on every path so a later Stop click finds no process to kill.
                psi = null;
                exeProcess = null;
                this.enableControls(true);
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Kill can throw when the converter has already exited; that is ignored, and
            // enableControls(true) disables Stop, which the read loop notices on its next line.
            if (exeProcess != null)
            {
                try
                {
                    exeProcess.Kill();
                }
                catch { }
            }
            enableControls(true);
        }

    }
}
