using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TallyCounter.Tests
{
    /// <summary>
    /// Drives Form1 under a real message loop on an X display (xvfb-run); keys are typed with xdotool.
    /// </summary>
    public class HotKeyCounterTests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly string output = Path.Combine(Path.GetTempPath(), "tally-" + Guid.NewGuid() + ".txt");

        public HotKeyCounterTests()
        {
            form.Show();
            form.numCifres.Value = 1;
            form.cbKeyMod1.SelectedIndex = 0;
            form.cbKeyMod2.SelectedIndex = 0;
            form.txtIncrease.Tag = 116;
            form.txtDecrease.Tag = 117;
            form.txtOutputFile.Text = output;
            form.btReset.PerformClick();
        }

        public void Dispose()
        {
            form.Close();
            File.Delete(output);
        }

        /// <summary>Runs the message loop, as Application.Run does, until done() or 3 seconds.</summary>
        private static void Pump(Func<bool> done)
        {
            ApplicationContext context = new ApplicationContext();
            Stopwatch watch = Stopwatch.StartNew();
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) => { if (done() || watch.ElapsedMilliseconds > 3000) context.ExitThread(); };
                timer.Start();
                Application.Run(context);
            }
        }

        /// <summary>Types keys into the form and waits until its key monitor has caught keyDowns more.</summary>
        private void Press(string keys, int keyDowns)
        {
            string caught = "Keys caught: " + (KeysCaught() + keyDowns);
            string arguments = "search --name \"^" + form.Text + "$\" windowfocus --sync key " + keys;
            Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit();
            Pump(() => form.lblTotalKeypresses.Text == caught);
            Assert.Equal(caught, form.lblTotalKeypresses.Text);
        }

        private int KeysCaught()
        {
            string text = form.lblTotalKeypresses.Text;
            return text.StartsWith("Keys caught: ") ? int.Parse(text.Substring(13)) : 0;
        }

        /// <summary>Answers the next modal box (the Set input box) with text, then clicks its OK.</summary>
        private static void Answer(string text)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (box == null) return;
                timer.Dispose();
                Control[] controls = box.Controls.Cast<Control>().ToArray();
                controls.OfType<TextBox>().Single().Text = text;
                controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void ButtonsCountAndPadToDigits()
        {
            form.numCifres.Value = 3;
            form.btAdd.PerformClick();
            form.btAdd.PerformClick();
            form.btAdd.PerformClick();
            form.btRemove.PerformClick();
            Assert.Equal("002", form.lblCounter.Text);
            form.btReset.PerformClick();
            Assert.Equal("000", form.lblCounter.Text);
        }

        [Fact]
        public void SetTakesOnlyNumbers()
        {
            Answer("42");
            form.btSet.PerformClick();
            Assert.Equal("42", form.lblCounter.Text);
            Answer("abc");
            form.btSet.PerformClick();
            Answer("");
            form.btSet.PerformClick();
            Assert.Equal("42", form.lblCounter.Text);
        }

        [Fact]
        public void TimerWritesTheCountWithThePrefixWhileXSplitIsNotRunning()
        {
            form.btAdd.PerformClick();
            Pump(() => File.Exists(output));
            Assert.Equal("Please run XSplit - 1", File.ReadAllText(output));

            string xsplit = Path.Combine(Path.GetTempPath(), "XSplit.Core");
            File.Copy("/bin/sleep", xsplit, true);
            using (Process process = Process.Start(xsplit, "30"))
            {
                form.btAdd.PerformClick();
                Pump(() => File.ReadAllText(output) == "2");
                process.Kill();
            }
            Assert.Equal("2", File.ReadAllText(output));
        }

        [Fact]
        public void ShortOutputPathShowsAnError()
        {
            form.txtOutputFile.Text = "a.t";
            form.btAdd.PerformClick();
            Pump(() => form.lblInfo.Text != "");
            Assert.Equal("Error: Set output file", form.lblInfo.Text);
            Assert.False(File.Exists("a.t"));
        }

        [Fact]
        public void ChangingDigitsReformatsAtOnce()
        {
            form.btAdd.PerformClick();
            form.numCifres.Value = 4;
            Assert.Equal("0001", form.lblCounter.Text);
        }

        [Fact]
        public void HotKeysCountWithTheirModifiers()
        {
            Press("F5 F5 F6", 3);
            Assert.Equal("1", form.lblCounter.Text);
            form.cbKeyMod1.SelectedIndex = form.cbKeyMod1.FindString("Shift");
            Press("F5", 1);
            Assert.Equal("1", form.lblCounter.Text);
            Press("shift+F5", 2);
            Assert.Equal("2", form.lblCounter.Text);
        }

        [Fact]
        public void FocusedHotKeyFieldRecordsKeyAndModifier()
        {
            form.txtDecrease.Focus();
            Press("ctrl+F8", 2);
            Assert.Equal(119, Convert.ToInt32(form.txtDecrease.Tag));
            Assert.Equal("Control", form.cbKeyMod2.Text);
        }

        [Fact]
        public void KeyMonitorWidensAndRestartsTheHook()
        {
            form.btExpand.PerformClick();
            Assert.Equal(520, form.Width);
            Press("a", 1);

            form.btResetHook.PerformClick();
            form.tim.Tag = 120;
            Pump(() => Convert.ToInt32(form.tim.Tag) == 0);
            Assert.Equal("Keyboiard status: True", form.lblKLStatus.Text);
            Press("F5", 1);
            Assert.Equal("1", form.lblCounter.Text);

            form.btExpand.PerformClick();
            Assert.Equal(376, form.Width);
        }

        [Fact]
        public void SettingsAreRestoredAtTheNextStart()
        {
            form.numCifres.Value = 2;
            form.btAdd.PerformClick();
            form.txtIncrease.Tag = 120;
            form.cbKeyMod2.SelectedIndex = 2;
            form.Close();
            My.MySettings.Default.Reload();

            using (Form1 next = new Form1())
            {
                next.Show();
                Assert.Equal("01", next.lblCounter.Text);
                Assert.Equal(2, next.numCifres.Value);
                Assert.Equal(120, Convert.ToInt32(next.txtIncrease.Tag));
                Assert.Equal("F9", next.txtIncrease.Text);
                Assert.Equal("Alt", next.cbKeyMod2.Text);
                Assert.Equal(output, next.txtOutputFile.Text);
                next.Close();
            }
        }
    }
}
