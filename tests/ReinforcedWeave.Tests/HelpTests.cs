/*
 * Checks the Help menu's resources: the About dialog shows the name and a version beginning with
 * 1.0 and is disposed by OK, and the compiled help file beside the built exe starts with the
 * expected four-byte header.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ReinforcedWeave.Tests
{
    public class HelpTests
    {
        [Fact]
        public void AboutBoxShowsTheProgramAndClosesOnOK()
        {
            AboutBox box = new AboutBox();
            box.Show();
            Assert.Contains(box.Controls.Cast<Control>(), c => c.Text == "ReinforcedWeave");
            Assert.Contains(box.Controls.Cast<Control>(), c => c.Text.StartsWith("Version 1.0"));
            box.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            // Close disposes a form shown modelessly, so IsDisposed proves that the OK handler
            // closed it.
            Assert.True(box.IsDisposed);
        }

        [Fact]
        public void CompiledHelpLiesBesideTheExe()
        {
            // the build's copy of the exe, not the test runner's shadow copy
            string exe = new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            string help = Path.Combine(Path.GetDirectoryName(exe), "reinforcedweavehelp.chm");
            byte[] start = new byte[4];
            using (Stream stream = File.OpenRead(help))
                stream.Read(start, 0, 4);
            Assert.Equal("ITSF", Encoding.ASCII.GetString(start));
        }
    }
}
