using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Xunit.Runner.InProc.SystemConsole;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace isotowbfs.Tests
{
    public static class TestProgram
    {
        /// <summary>
        /// Runs the tests as xunit's generated entry point does, but without the watchdog that it
        /// queues on the thread pool at the end, which Mono 6.8 can crash on while exiting.
        /// </summary>
        public static int Main(string[] args)
        {
            using (ConsoleRunner runner = new ConsoleRunner(args))
                return runner.EntryPoint().GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Drives a shown ConvertForm as a user would: clicks its buttons and answers the dialogs
    /// they open, noting each message box as "Caption: text".
    /// </summary>
    public class FormDriver : IDisposable
    {
        public readonly ConvertForm Form = new ConvertForm();
        public readonly List<string> Messages = new List<string>();
        /// <summary>Clicks Stop once the running converter has moved the progress bar.</summary>
        public bool StopWhenRunning;
        private readonly Queue<object> answers = new Queue<object>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public FormDriver()
        {
            Form.Show();
            timer.Tick += Answer;
        }

        public T Get<T>(string field)
        {
            return Get<T>(Form, field);
        }

        public static T Get<T>(ConvertForm form, string field)
        {
            return (T)typeof(ConvertForm).GetField(field, Members).GetValue(form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(ConvertForm).GetMethod(method, Members).Invoke(Form, args);
        }

        /// <summary>
        /// Clicks a button; each dialog it opens takes the next answer: a DialogResult for a
        /// message box, a file name typed into a file dialog before its Open or Save button.
        /// </summary>
        public void Click(string button, params object[] dialogAnswers)
        {
            foreach (object answer in dialogAnswers) answers.Enqueue(answer);
            timer.Start();
            Get<Button>(button).PerformClick();
            timer.Stop();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (dialog == Form || !dialog.Visible) continue;
                object answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
                Button accept = Walk(dialog).OfType<Button>()
                    .FirstOrDefault(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save");
                if (accept != null)
                {
                    Walk(dialog).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)answer;
                    accept.PerformClick();
                }
                else
                {
                    Messages.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", Members).GetValue(dialog));
                    dialog.DialogResult = (DialogResult)answer;
                }
                return;
            }
            Button stop = Get<Button>("stopButton");
            if (StopWhenRunning && stop.Enabled && Get<ProgressBar>("progressBar").Value > 0) stop.PerformClick();
        }

        private static IEnumerable<Control> Walk(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Walk(child)) yield return grandchild;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            if (!Form.IsDisposed) Form.Dispose();
        }
    }

    /// <summary>A small Wii image with a game and an update partition, composed by wit.</summary>
    public static class WiiImage
    {
        public static readonly string Folder = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "isotowbfs-tests-" + Process.GetCurrentProcess().Id)).FullName;
        private static readonly Lazy<string> iso = new Lazy<string>(Compose);

        public static string Iso { get { return iso.Value; } }

        private static string Compose()
        {
            string disc = Path.Combine(Folder, "disc"), sys = Path.Combine(disc, "sys");
            Directory.CreateDirectory(sys);
            Directory.CreateDirectory(Path.Combine(disc, "files"));
            byte[] boot = new byte[0x440];
            Encoding.ASCII.GetBytes("RTEST1").CopyTo(boot, 0);
            BigEndian(boot, 0x18, 0x5D1C9EA3);
            Encoding.ASCII.GetBytes("Test").CopyTo(boot, 0x20);
            File.WriteAllBytes(Path.Combine(sys, "boot.bin"), boot);
            File.WriteAllBytes(Path.Combine(sys, "bi2.bin"), new byte[0x2000]);
            byte[] apploader = new byte[0x120];
            Encoding.ASCII.GetBytes("2026/12/13").CopyTo(apploader, 0);
            BigEndian(apploader, 0x10, 0x81200000);
            BigEndian(apploader, 0x14, 0x100);
            File.WriteAllBytes(Path.Combine(sys, "apploader.img"), apploader);
            byte[] dol = new byte[0x120];
            BigEndian(dol, 0, 0x100);
            BigEndian(dol, 0x48, 0x80004000);
            BigEndian(dol, 0x90, 0x20);
            BigEndian(dol, 0xE0, 0x80004000);
            File.WriteAllBytes(Path.Combine(sys, "main.dol"), dol);
            string single = Path.Combine(Folder, "single.iso"), game = Path.Combine(Folder, "game.iso");
            Wit("copy", disc, single);
            Wit("mix", single, single, "as", "update", "-d", game);
            return game;
        }

        private static void BigEndian(byte[] data, int offset, uint value)
        {
            for (int i = 0; i < 4; i++) data[offset + i] = (byte)(value >> (24 - 8 * i));
        }

        /// <summary>Runs wit and returns what it printed; fails the test when wit fails.</summary>
        public static string Wit(params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("wit", string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process wit = Process.Start(psi))
            {
                string output = wit.StandardOutput.ReadToEnd();
                wit.WaitForExit();
                Assert.True(wit.ExitCode == 0, "wit " + psi.Arguments + ": " + output);
                return output;
            }
        }
    }
}
