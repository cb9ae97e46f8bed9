/*
 * Runs whole conversions through the form against a small Wii image composed by wit, with
 * FormDriver answering each message box in turn and recording it. The tests check the written WBFS
 * file, the progress bar and the exact message sequence. They also check that Convert is enabled
 * again afterwards. The cases cover success, each input check, the overwrite prompt, a non-Wii
 * input, a missing or noisy converter and a stop in mid-run.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace isotowbfs.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void Convert_GamePartitionOnly_WritesWbfsAndFillsBar()
        {
            string wbfs = Path.Combine(WiiImage.Folder, "game-only.wbfs");
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<TextBox>("isoTextBox").Text = WiiImage.Iso;
                driver.Get<TextBox>("wbfsTextBox").Text = wbfs;
                driver.Get<RadioButton>("onlyRadioButton").Checked = true;
                // The answers go in order: Yes to the start confirmation, then OK to the success
                // notice.
                driver.Click("convertButton", DialogResult.Yes, DialogResult.OK);

                Assert.Equal(new[] { "Confirm: Do you sure to start the conversion?",
                    "Information: Successfully converted." }, driver.Messages);
                Assert.True(new FileInfo(wbfs).Length > 200);
                Assert.Equal(100, driver.Get<ProgressBar>("progressBar").Value);
                // The composed image holds a game partition and an update partition, so a dump
                // that lists one partition shows that the update partition was left out.
                Assert.Contains("1 partition table with 1 partition:", WiiImage.Wit("dump", wbfs));
                Assert.True(driver.Get<Button>("convertButton").Enabled);
            }
        }

        [Fact]
        public void Convert_ChecksBoxesExistingOutputFailedRunsAndMissingOrNoisyConverter()
        {
            string wbfs = Path.Combine(WiiImage.Folder, "checked.wbfs");
            string part = Path.ChangeExtension(wbfs, "wbf1");
            string notWii = Path.Combine(WiiImage.Folder, "notwii.iso");
            File.WriteAllText(notWii, "not a Wii image");
            using (FormDriver driver = new FormDriver())
            {
                TextBox iso = driver.Get<TextBox>("isoTextBox"), output = driver.Get<TextBox>("wbfsTextBox");
                // The first three clicks hit the input checks in order: no ISO, an ISO path that
                // does not exist, then no WBFS name. Each check ends at one message box answered
                // OK, before any confirmation.
                driver.Click("convertButton", DialogResult.OK);
                iso.Text = notWii + ".missing";
                driver.Click("convertButton", DialogResult.OK);
                iso.Text = WiiImage.Iso;
                driver.Click("convertButton", DialogResult.OK);
                output.Text = wbfs;
                // An existing .wbfs and its .wbf1 part are both named in the overwrite prompt.
                // Answering No must leave both files untouched.
                File.WriteAllText(wbfs, "old");
                File.WriteAllText(part, "old");
                driver.Click("convertButton", DialogResult.No);
                Assert.Equal("old", File.ReadAllText(wbfs));
                Assert.True(File.Exists(part));

                // The answers are Yes to overwrite, Yes to start and OK to success. The old part
                // file is deleted and a real image replaces the old text.
                driver.Click("convertButton", DialogResult.Yes, DialogResult.Yes, DialogResult.OK);
                Assert.False(File.Exists(part));
                Assert.True(new FileInfo(wbfs).Length > 200);

                // A file that exists but is not a Wii image makes the conversion fail. Only
                // checked.wbfs is left to name in the prompt, and after the error no checked.*
                // file may remain.
                iso.Text = notWii;
                driver.Click("convertButton", DialogResult.Yes, DialogResult.Yes, DialogResult.OK);
                Assert.Empty(Directory.GetFiles(WiiImage.Folder, "checked.*"));

                string converter = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "wbfs_file.exe");
                // With the converter moved away, the form shows a Stop message instead of running,
                // and no output appears.
                File.Move(converter, converter + ".away");
                try
                {
                    iso.Text = WiiImage.Iso;
                    driver.Click("convertButton", DialogResult.Yes, DialogResult.OK);
                    Assert.False(File.Exists(wbfs));
                    // A converter whose error output outgrows the pipe still runs to the end; it is
                    // copied from the stand-in first so that it keeps its execute permission.
                    File.Copy(converter + ".away", converter);
                    // If the form never read the error stream, the writer would block until
                    // timeout ends it after 30 seconds. The script would then exit 1 without
                    // running the real converter, so the success assertion fails instead of the
                    // test hanging. Otherwise exec passes the same arguments on.
                    File.WriteAllText(converter, "#!/bin/sh\ntimeout 30 sh -c 'yes warning | head -c 200000' >&2 || exit 1\n" +
                        "exec \"$0.away\" \"$@\"\n");
                    driver.Click("convertButton", DialogResult.Yes, DialogResult.OK);
                }
                finally
                {
                    // The real converter is restored even when a click throws, so that later tests
                    // still find it.
                    File.Delete(converter);
                    File.Move(converter + ".away", converter);
                }
                Assert.True(new FileInfo(wbfs).Length > 200);
                Assert.True(driver.Get<Button>("convertButton").Enabled);

                string exists = "Confirm: The WBFS file \"checked.wbfs, checked.wbf1\" already exists, do you want to overwrite it?";
                string start = "Confirm: Do you sure to start the conversion?";
                Assert.Equal(new[] {
                    "Information: Please select a ISO file.",
                    "Error: The file \"" + notWii + ".missing\" not exists.",
                    "Information: Please input a WBFS file name.",
                    exists, exists, start, "Information: Successfully converted.",
                    exists.Replace(", checked.wbf1", ""), start, "Error: Falied to convert.",
                    start, "Stop: Could not convert.", start, "Information: Successfully converted." }, driver.Messages);
            }
        }

        [Fact]
        public void Stop_KillsConverterAndRemovesParts()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Get<TextBox>("isoTextBox").Text = WiiImage.Iso;
                driver.Get<TextBox>("wbfsTextBox").Text = Path.Combine(WiiImage.Folder, "stopped.wbfs");
                driver.Get<CheckBox>("copyCheckBox").Checked = true;
                // On the first tick where Stop is enabled and the bar has left 0, the driver's
                // timer clicks Stop. This interrupts the converter after it starts reporting
                // progress.
                driver.StopWhenRunning = true;
                driver.Click("convertButton", DialogResult.Yes, DialogResult.OK);

                // A stopped run ends with the same failure message as a failed conversion.
                Assert.Equal(new[] { "Confirm: Do you sure to start the conversion?",
                    "Error: Falied to convert." }, driver.Messages);
                // No entry named like the output and no name starting with a dot may remain in the
                // test folder. No wit process may still be running either.
                Assert.Empty(Directory.GetFileSystemEntries(WiiImage.Folder, "*stopped*")
                    .Concat(Directory.GetFileSystemEntries(WiiImage.Folder, ".*")));
                Assert.Empty(Process.GetProcessesByName("wit"));
                Assert.Equal(0, driver.Get<ProgressBar>("progressBar").Value);
                Assert.True(driver.Get<Button>("convertButton").Enabled);
            }
        }
    }
}
