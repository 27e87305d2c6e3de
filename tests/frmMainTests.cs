using System;
using System.Linq;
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
                Assert.True(shown.IsDisposed);
            }
        }

        [Fact]
        public void RowsAndPortShowAgainAfterTheWindowCloses()
        {
            string port = "/dev/ttyUSB" + Environment.TickCount, barn = "Barn " + Environment.TickCount;
            frmMain first = new frmMain();
            first.Show();
            first.comboBoxPort.Text = port;
            first.dataGridViewAddresses.Rows[0].SetValues(barn, "0013A20040A1B2C3");
            first.dataGridViewAddresses.Rows[9].SetValues("Gate", "0013A20040D4E5F6");
            first.Close();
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
                form.comboBoxPort.Text = "/dev/no-such-xbee";
                form.buttonOpen.PerformClick();
                Assert.False(form.serialPort1.IsOpen);
                Assert.Equal("Open", form.buttonOpen.Text);
                Assert.Contains("Cannot open port \"/dev/no-such-xbee\": ", form.textBoxLog.Text);
            }
        }
    }
}
