/*
 * Checks the conversion window's startup defaults and its controls that need no conversion. The
 * first test starts the program's entry point and closes the window from a timer so that the call
 * returns. The other tests show a ConvertForm through FormDriver, which reads private fields and
 * calls private methods by reflection and types queued names into file dialogs.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace isotowbfs.Tests
{
    public class ConvertFormTests
    {
        [Fact]
        public void Start_OpensWindowWithIconAndDefaults()
        {
            ConvertForm shown = null;
            // The tick can only fire while Main pumps messages, so the window is found and closed
            // from inside that loop. Stopping the timer first keeps it to one tick.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                shown = Application.OpenForms.OfType<ConvertForm>().Single();
                shown.Close();
            };
            timer.Start();
            typeof(ConvertForm).Assembly.GetType("isotowbfs.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            // The closed form is read back: the 16x16 icon has a fully transparent pixel at its
            // centre (8, 8). The defaults are all partitions, split 0 and no copy, with Stop
            // disabled and Convert enabled.
            Assert.Equal("ISO to WBFS", shown.Text);
            Assert.Equal(new Size(16, 16), shown.Icon.Size);
            Assert.Equal(0, shown.Icon.ToBitmap().GetPixel(8, 8).A);
            Assert.True(FormDriver.Get<RadioButton>(shown, "allRadioButton").Checked);
            Assert.True(FormDriver.Get<RadioButton>(shown, "split0RadioButton").Checked);
            Assert.False(FormDriver.Get<CheckBox>(shown, "copyCheckBox").Checked);
            Assert.False(FormDriver.Get<Button>(shown, "stopButton").Enabled);
            Assert.True(FormDriver.Get<Button>(shown, "convertButton").Enabled);
        }

        [Fact]
        public void BrowseIso_FillsIsoBoxProposesWbfsBesideAndResetsProgress()
        {
            string iso = Path.Combine(WiiImage.Folder, "browse.iso");
            File.WriteAllText(iso, "");
            using (FormDriver driver = new FormDriver())
            {
                // Setting the bar to 40 makes the reset to 0 observable. The empty file exists so
                // that the open dialog is given an existing name.
                driver.Get<ProgressBar>("progressBar").Value = 40;
                driver.Get<OpenFileDialog>("openFileDialog").InitialDirectory = WiiImage.Folder;
                // The driver types the path into the dialog and presses Open. The expected WBFS
                // name keeps the folder and base name but takes the .wbfs extension, so browse.iso
                // gives browse.wbfs.
                driver.Click("isoButton", iso);

                Assert.Equal(iso, driver.Get<TextBox>("isoTextBox").Text);
                Assert.Equal(Path.Combine(WiiImage.Folder, "browse.wbfs"), driver.Get<TextBox>("wbfsTextBox").Text);
                Assert.Equal(0, driver.Get<ProgressBar>("progressBar").Value);
            }
        }

        [Fact]
        public void SaveAs_SetsWbfsBox()
        {
            string wbfs = Path.Combine(WiiImage.Folder, "saved.wbfs");
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<SaveFileDialog>("saveFileDialog").InitialDirectory = WiiImage.Folder;
                // The name is typed into the save dialog, so saved.wbfs need not exist beforehand.
                driver.Click("wbfsButton", wbfs);

                Assert.Equal(wbfs, driver.Get<TextBox>("wbfsTextBox").Text);
            }
        }

        [Fact]
        public void GetOptions_MapsPartitionCopyAndSplitChoices()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The partition choice gives -a for all or -g for game only, and -1 appears only
                // while copy is ticked. The split choice adds its digit, so game only with copy
                // and split 4 gives " -g -1 -4".
                Assert.Equal(" -a -0", driver.Call("getOptions"));
                driver.Get<RadioButton>("onlyRadioButton").Checked = true;
                driver.Get<CheckBox>("copyCheckBox").Checked = true;
                driver.Get<RadioButton>("split4RadioButton").Checked = true;
                Assert.Equal(" -g -1 -4", driver.Call("getOptions"));
                driver.Get<RadioButton>("allRadioButton").Checked = true;
                driver.Get<CheckBox>("copyCheckBox").Checked = false;
                driver.Get<RadioButton>("split2RadioButton").Checked = true;
                Assert.Equal(" -a -2", driver.Call("getOptions"));
            }
        }

        [Fact]
        public void EnableControls_KeepsStopTheInverseOfTheRest()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Enabling comes last, which leaves the form usable. In both states Stop must be
                // the opposite of every listed control.
                foreach (bool enabled in new[] { false, true })
                {
                    driver.Form.enableControls(enabled);
                    Assert.Equal(!enabled, driver.Get<Button>("stopButton").Enabled);
                    foreach (string name in new[] { "isoTextBox", "isoButton", "wbfsTextBox", "wbfsButton",
                        "convertButton", "closeButton", "onlyRadioButton", "copyCheckBox", "split2RadioButton" })
                        Assert.Equal(enabled, driver.Get<Control>(name).Enabled);
                }
            }
        }

        [Fact]
        public void Close_ClosesWindow()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Close disposes the form, and the driver's Dispose skips a form that is already
                // disposed.
                driver.Click("closeButton");

                Assert.True(driver.Form.IsDisposed);
            }
        }
    }
}
