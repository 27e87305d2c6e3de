/*
 * Drives frmMain through its own controls and checks results mostly in the log text box. The radio
 * tests start a Python stub whose first stdout line names the port to open. They expect the stub
 * to answer each sent frame with a delivered report and to send the message back as if from the
 * same address. Because the tests run on the UI thread, they pump messages themselves so that
 * timer ticks happen.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace XBeeApp2.Tests
{
    public class frmMainTests
    {
        [Fact]
        public void AboutItemOpensAboutBoxAndOkClosesIt()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                frmAbout shown = null;
                bool modal = false;
                string version = null;
                // ShowDialog blocks PerformClick until the About box closes, so this timer, pumped
                // by the modal loop, finds the box, records its state and presses OK.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.OfType<frmAbout>().FirstOrDefault();
                    if (shown == null)
                        return;
                    timer.Stop();
                    modal = shown.Modal;
                    version = shown.Controls.OfType<Label>().Single(l => l.Name == "labelVersionNumber").Text;
                    shown.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                timer.Start();
                form.aboutToolStripMenuItem.PerformClick();
                Assert.NotNull(shown);
                Assert.True(modal);
                Assert.Equal("1.0.1", version);
                // The about box is disposed because frmMain shows it inside a using block.
                Assert.True(shown.IsDisposed);
            }
        }

        [Fact]
        public void RowsAndPortShowAgainAfterTheWindowCloses()
        {
            // TickCount makes the values unique, so leftovers saved by an earlier run cannot pass
            // the test.
            string port = "/dev/ttyUSB" + Environment.TickCount, barn = "Barn " + Environment.TickCount;
            frmMain first = new frmMain();
            first.Show();
            first.comboBoxPort.Text = port;
            first.dataGridViewAddresses.Rows[0].SetValues(barn, "0013A20040A1B2C3");
            first.dataGridViewAddresses.Rows[9].SetValues("Gate", "0013A20040D4E5F6");
            // Close raises FormClosed, which saves the settings.
            first.Close();
            // Reload rereads the saved settings, so the second form reads what was written and not
            // values cached in memory.
            Properties.Settings.Default.Reload();
            using (frmMain second = new frmMain())
            {
                Assert.Equal(port, second.comboBoxPort.Text);
                Assert.Equal(barn, second.dataGridViewAddresses.Rows[0].Cells[0].Value);
                Assert.Equal("0013A20040D4E5F6", second.dataGridViewAddresses.Rows[9].Cells[1].Value);
            }
        }

        [Fact]
        public void OpenOnAMissingDeviceLogsWhyAndStaysClosed()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                // A path with no device makes Open throw, and the catch logs the reason.
                form.comboBoxPort.Text = "/dev/no-such-xbee";
                form.buttonOpen.PerformClick();
                Assert.False(form.serialPort1.IsOpen);
                Assert.Equal("Open", form.buttonOpen.Text);
                Assert.Contains("Cannot open port \"/dev/no-such-xbee\": ", form.textBoxLog.Text);
            }
        }

        [Fact]
        public void MessagesToTwoRowsComeBackDeliveredAndEchoed()
        {
            using (frmMain form = new frmMain())
            using (Process radio = OpenRadio(form))
            {
                form.dataGridViewAddresses.Rows[0].SetValues("Barn", "0013A20040A1B2C3");
                form.dataGridViewAddresses.Rows[1].SetValues("Gate", "0013a20040d4e5f6");
                Send(form, 0, "hello barn");
                Send(form, 1, "hi gate");
                // Waits only for the last echo and then checks the earlier lines. Frames 1 and 2
                // follow from the new form's counter starting at 0.
                WaitFor(form, "From 0013A20040D4E5F6: hi gate");
                Assert.Contains("Frame 1: delivered", form.textBoxLog.Text);
                Assert.Contains("Frame 2: delivered", form.textBoxLog.Text);
                Assert.Contains("From 0013A20040A1B2C3: hello barn", form.textBoxLog.Text);
                radio.Kill();
            }
        }

        [Fact]
        public void FramesAreReadWholeAndCheckedAndBadAddressesAreNotSent()
        {
            using (frmMain form = new frmMain())
            using (Process radio = OpenRadio(form))
            {
                byte[] frame = { 0x7E, 0x00, 0x0E, 0x90, 0x00, 0x13, 0xA2, 0x00, 0x40, 0xA1, 0xB2, 0xC3, 0xFF, 0xFE, 0x01, 0x68, 0x69, 0x95 };
                // Five bytes are less than a whole frame, so Receive must keep them and log
                // nothing.
                form.Receive(frame, 5);
                Assert.DoesNotContain("From", form.textBoxLog.Text);
                form.Receive(frame.Skip(5).ToArray(), frame.Length - 5);
                Assert.Single(Regex.Matches(form.textBoxLog.Text, "From 0013A20040A1B2C3: hi"));
                // Changing the last byte, the checksum, makes the frame fail the check, so the
                // count of "From" lines stays at one.
                frame[17] = 0x96;
                form.Receive(frame, frame.Length);
                Assert.Single(Regex.Matches(form.textBoxLog.Text, "From"));

                form.dataGridViewAddresses.Rows[0].SetValues("Short", "0013A20040A1B2");
                form.dataGridViewAddresses.Rows[1].SetValues("Gate", "0013A20040D4E5F6");
                // The 14-digit address fails the hex check before a frame number is used, so only
                // the next send is sent and delivered.
                Send(form, 0, "lost");
                Assert.Contains("is not 16 hex digits", form.textBoxLog.Text);
                Send(form, 1, "kept");
                WaitFor(form, "From 0013A20040D4E5F6: kept");
                Assert.Single(Regex.Matches(form.textBoxLog.Text, "delivered"));
                Assert.DoesNotContain("lost", form.textBoxLog.Text);
                radio.Kill();
            }
        }

        private static Process OpenRadio(frmMain form)
        {
            // The stub's path is found by going four folders up from the test output directory.
            string radioPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/xbee_radio.py");
            Process radio = Process.Start(new ProcessStartInfo("python3", radioPath) { UseShellExecute = false, RedirectStandardOutput = true });
            form.Show();
            form.comboBoxPort.Text = radio.StandardOutput.ReadLine();
            form.buttonOpen.PerformClick();
            // The log text is passed as the failure message, so a failed open shows its reason.
            Assert.True(form.serialPort1.IsOpen, form.textBoxLog.Text);
            return radio;
        }

        private static void Send(frmMain form, int row, string message)
        {
            form.dataGridViewAddresses.CurrentCell = form.dataGridViewAddresses.Rows[row].Cells[0];
            form.textBoxMessage.Text = message;
            form.buttonSend.PerformClick();
        }

        private static void WaitFor(frmMain form, string text)
        {
            // Polls up to 500 times at 10 ms, about five seconds, and DoEvents lets the form's
            // port timer tick between checks.
            for (int i = 0; i < 500 && !form.textBoxLog.Text.Contains(text); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Contains(text, form.textBoxLog.Text);
        }
    }
}
