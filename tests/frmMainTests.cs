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
    }
}
