/*
 * Drives MainForm through its pictures, number boxes, radio buttons, check box and menus, reaching
 * private fields by reflection through TestUtil, and checks the resulting matrices, picture sizes,
 * status text and saved files. A click goes to the centre of a plan cell. Modal dialogs are
 * answered by a timer, and that timer must be started before the menu click, because the click
 * blocks until its dialog closes. File tests work in fresh temporary folders.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using static ReinforcedWeave.Tests.TestUtil;

namespace ReinforcedWeave.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Each row is the one above shifted right by one with wrap-around, giving a 4x4 twill.
        /// </summary>
        const string Twill = "1100|0110|0011|1001";

        static string Status(MainForm form)
        {
            return Get<StatusStrip>(form, "statusBar").Items["statusText"].Text;
        }

        [Fact]
        public void StartShowsTheBlank4x4Draft()
        {
            using (MainForm form = ShowMainForm())
            {
                Assert.Equal("ReinforcedWeave", form.Text);
                Assert.Equal(4, Get<NumericUpDown>(form, "numericWeftRow").Value);
                Assert.Equal(4, Get<NumericUpDown>(form, "numericWarpCol").Value);
                Assert.Equal("0000|0000|0000|0000", Str(Data(form).matrixW1));
            }
        }

        [Fact]
        public void StartDrawsThePlansAndTheStatusOfTheDraft()
        {
            using (MainForm form = ShowMainForm())
            {
                // With every cell clear, all columns are alike and all rows are alike, so there is
                // one shaft and one treadle: the 1x4 threading is 41 by 11 pixels, the 4x1
                // treadling 11 by 41, and the 1x1 peg plan 11 by 11.
                Assert.Equal(new Size(41, 41), Get<PictureBox>(form, "PicDrawdown").Image.Size);
                Assert.Equal(new Size(41, 11), Get<PictureBox>(form, "PicThreading").Image.Size);
                Assert.Equal(new Size(11, 11), Get<PictureBox>(form, "PicPegTie").Image.Size);
                Assert.Equal(new Size(11, 41), Get<PictureBox>(form, "PicTreadling").Image.Size);
                Assert.Equal("Weave draft IS NOT OK", Status(form));
            }
        }

        [Fact]
        public void TieUpPictureTakesTheSizeOfItsOwnBitmap()
        {
            using (MainForm form = ShowMainForm())
            {
                Get<NumericUpDown>(form, "numericWeftRow").Value = 8;
                // 4 warps, 8 wefts with 7 different rows: 4 shafts, 7 treadles
                ClickCells(form, "PicDrawdown", "1000|0100|0010|0001|1100|0110|0011|1000");
                Get<RadioButton>(form, "radioTieUp").Checked = true;
                Assert.Equal(7, Data(form).matrixP1.Columns);
                PictureBox tieUp = Get<PictureBox>(form, "PicPegTie");
                // The tie-up has 4 shaft rows and 7 treadle columns, so its box is 7*10+1 = 71
                // wide and 4*10+1 = 41 high.
                Assert.Equal(new Size(71, 41), tieUp.Size);
            }
        }

        [Fact]
        public void OpenKeepsTheSavedReinforcementCount()
        {
            string file = Path.Combine(NewFolder(), "twill.rwf");
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                Get<NumericUpDown>(form, "numericThick").Value = 2;
                Get<CheckBox>(form, "checkThick").Checked = true;
                // an edit of the reinforced peg plan is saved with the pattern
                ClickCell(form, "PicPegTie", 0, 0);
                // With the reinforced view on, a click on the peg-plan picture edits matrixP2.
                Assert.True(Data(form).matrixP2.GetElement(0, 0));
                // With a name set and marked as chosen, Save writes straight to the file without
                // showing its dialog.
                Set(form, "nameForSave", file);
                Set(form, "hasNameForSave", true);
                Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
                Get<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
                // New resets the count to 1, so the 2 seen after Open must come from the file.
                Assert.Equal(1, Get<NumericUpDown>(form, "numericThick").Value);

                Get<OpenFileDialog>(form, "dialogOpen").FileName = file;
                // The timer is started before the click, because Open blocks in its modal file
                // dialog until the timer presses the default button.
                AcceptNextDialog(form);
                Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
                Assert.Equal(2, Get<NumericUpDown>(form, "numericThick").Value);
                Assert.True(Get<CheckBox>(form, "checkThick").Checked);
                Assert.True(Data(form).matrixP2.GetElement(0, 0));
                // The extra peg at (0,0) fills the gap in row 0: the thickness-2 band alone gives
                // 1110, so 1111 shows that the edited plan was loaded, not a rebuilt band.
                Assert.Equal("1111|0111|1011|1101", Str(Data(form).matrixW2));
            }
        }

        /// <summary>
        /// A serializable type other than WeavePattern whose deserialization callback sets a static
        /// flag, so the test can see whether Open built the stored object.
        /// </summary>
        [Serializable]
        public class NotAPattern
        {
            public static bool Built;

            [System.Runtime.Serialization.OnDeserialized]
            void Deserialized(System.Runtime.Serialization.StreamingContext context)
            {
                Built = true;
            }
        }

        [Fact]
        public void OpenRefusesAFileThatHoldsNoPattern()
        {
            string file = Path.Combine(NewFolder(), "other.rwf");
            using (Stream stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, new NotAPattern());
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                // The clicks marked the draft as modified; clearing the flag keeps the dialogs to
                // the two counted below, with no prompt about unsaved changes.
                Set(form, "hasBeenModified", false);
                Get<OpenFileDialog>(form, "dialogOpen").FileName = file;
                // the file dialog, then the message box
                AcceptNextDialog(form, 2);
                Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
                // The callback never ran, so Open refused the file without materialising the
                // stored object.
                Assert.False(NotAPattern.Built);
                Assert.Equal(Twill, Str(Data(form).matrixW1));
                Assert.Equal("", Get<string>(form, "nameForSave"));
            }
        }

        [Fact]
        public void DrawdownClickTogglesACellAndRecomputesThePlans()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCell(form, "PicDrawdown", 0, 0);
                Assert.True(Data(form).matrixW1.GetElement(0, 0));
                // Column 0 now differs from the three blank columns, so there are two shafts:
                // column 0 on the first and columns 1 to 3 on the second.
                Assert.Equal("1000|0111", Str(Data(form).matrixH1));
                Assert.Equal("Weave draft IS NOT OK", Status(form));

                // Cell (0,0) is already set, so only the other three diagonal cells are clicked,
                // which leaves the identity.
                ClickCells(form, "PicDrawdown", "0000|0100|0010|0001");
                // With identity threading and the anti-diagonal peg plan, the anti-diagonal
                // treadling rebuilds the identity, because the anti-diagonal times itself is the
                // identity.
                Assert.Equal("0001|0010|0100|1000", Str(Data(form).matrixP1));
                Assert.Equal("0001|0010|0100|1000", Str(Data(form).matrixL1));
                // Every row and column now has both a set and a clear cell, so the status reads
                // OK.
                Assert.Equal("OK", Status(form));

                ClickCell(form, "PicDrawdown", 0, 0);
                Assert.False(Data(form).matrixW1.GetElement(0, 0));
            }
        }

        [Fact]
        public void PegPlanClickRecomputesTheDrawdownFromThePlans()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", "1000|0100|0010|0001");
                ClickCell(form, "PicPegTie", 0, 0);
                // The click adds a peg to row 0 of the anti-diagonal peg plan.
                Assert.Equal("1001|0010|0100|1000", Str(Data(form).matrixP1));
                // Weft 3 uses treadling row 1000, which picks peg row 0, now 1001; through the
                // identity threading that row becomes 1001, and the other wefts are unchanged.
                Assert.Equal("1000|0100|0010|1001", Str(Data(form).matrixW1));
            }
        }

        [Fact]
        public void WeftAndWarpCountsResizeTheDraftAndItsPlans()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", "1000|0100|0010|0001");
                // after an edit of the plans the draft still follows the counts
                ClickCell(form, "PicPegTie", 0, 0);
                Get<NumericUpDown>(form, "numericWeftRow").Value = 6;
                Get<NumericUpDown>(form, "numericWarpCol").Value = 5;
                WeavePattern data = Data(form);
                // The rebuilt row 3, 1001, gains a clear fifth warp, and the two new wefts start
                // clear.
                Assert.Equal("10000|01000|00100|10010|00000|00000", Str(data.matrixW1));
                Assert.Equal(5, data.matrixH1.Columns);
                Assert.Equal(6, data.matrixL1.Rows);
                // With 5 warps and 6 wefts the drawdown is 5*10+1 by 6*10+1 pixels.
                Assert.Equal(new Size(51, 61), Get<PictureBox>(form, "PicDrawdown").Image.Size);
            }
        }

        [Fact]
        public void ModeRadiosSwitchBetweenTieUpAndPegPlan()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", "1100|0100|0010|0001");
                Get<RadioButton>(form, "radioTieUp").Checked = true;
                Assert.False(Data(form).UsePegplan);
                // one shaft a warp and one treadle a weft: the tie-up is the transposed draft
                Assert.Equal("1000|1100|0010|0001", Str(Data(form).matrixP1));

                Get<RadioButton>(form, "radioPegplan").Checked = true;
                Assert.True(Data(form).UsePegplan);
                // Back in peg-plan mode, the peg plan is again the 4x4 anti-diagonal rather than
                // the tie-up.
                Assert.Equal("0001|0010|0100|1000", Str(Data(form).matrixP1));
            }
        }

        [Fact]
        public void ShowReinforcedDrawsTheReinforcedDraftWithPinkCells()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                Get<NumericUpDown>(form, "numericThick").Value = 2;
                Get<CheckBox>(form, "checkThick").Checked = true;
                // Thickness 2 widens the peg-plan band by one diagonal, so each twill row gains
                // one more set cell.
                Assert.Equal("1110|0111|1011|1101", Str(Data(form).matrixW2));
                Bitmap drawdown = (Bitmap)Get<PictureBox>(form, "PicDrawdown").Image;
                // x=25 falls in column 2 (pixels 21 to 29), which is set in the reinforced row
                // 1110 but clear in the twill row 1100, so it is pink; x=5 is column 0, set in
                // both.
                Assert.Equal(Color.HotPink.ToArgb(), drawdown.GetPixel(25, 5).ToArgb());
                Assert.Equal(Color.DarkBlue.ToArgb(), drawdown.GetPixel(5, 5).ToArgb());
            }
        }

        [Fact]
        public void NewResetsToTheBlank4x4Draft()
        {
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                Get<NumericUpDown>(form, "numericWeftRow").Value = 6;
                Get<CheckBox>(form, "checkThick").Checked = true;
                // Clearing the flag lets New reset without asking to save.
                Set(form, "hasBeenModified", false);
                Get<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
                Assert.Equal("0000|0000|0000|0000", Str(Data(form).matrixW1));
                Assert.Equal(4, Get<NumericUpDown>(form, "numericWeftRow").Value);
                Assert.False(Get<CheckBox>(form, "checkThick").Checked);
            }
        }

        [Fact]
        public void SaveWritesThePatternToItsFile()
        {
            string file = Path.Combine(NewFolder(), "twill.rwf");
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                Set(form, "nameForSave", file);
                Set(form, "hasNameForSave", true);
                Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
            }
            // The form is disposed by now, so the file must already hold the pattern, readable by
            // BinaryFormatter as a WeavePattern.
            using (Stream stream = File.OpenRead(file))
            {
                WeavePattern saved = (WeavePattern)new BinaryFormatter().Deserialize(stream);
                Assert.Equal(Twill, Str(saved.matrixW1));
            }
        }

        [Fact]
        public void CancelledSaveDialogWritesNothingAndKeepsTheDraft()
        {
            string folder = NewFolder();
            string file = Path.Combine(folder, "twill.rwf");
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                Get<SaveFileDialog>(form, "dialogSave").InitialDirectory = folder;
                // New asks to save the changes: Yes, then the save dialog is cancelled
                AcceptNextDialog(form, 2, true);
                Get<ToolStripMenuItem>(form, "newToolStripMenuItem").PerformClick();
                // Cancelling the save dialog abandons New, so the twill stays.
                Assert.Equal(Twill, Str(Data(form).matrixW1));

                Set(form, "nameForSave", file);
                Set(form, "hasNameForSave", true);
                // Save As shows its dialog even with a name set, and that single dialog is
                // cancelled.
                AcceptNextDialog(form, 1, true);
                Get<ToolStripMenuItem>(form, "saveAsToolStripMenuItem").PerformClick();
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void ExportedPictureImportsAsTheSameDraft()
        {
            string file = Path.Combine(NewFolder(), "twill.bmp");
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                WeavePattern data = Data(form);
                // what File > Export and File > Import run beneath their dialogs
                (data.matrixW2.DrawMatrixAsPixels(data.matrixW1)).Save(file);
                // Cells set in both matrices are drawn dark blue and clear cells white, so the
                // import reads the twill back cell for cell.
                BinaryMatrix imported = new BinaryMatrix((Bitmap)Image.FromFile(file), 300, 300);
                Assert.Equal(Twill, Str(imported));
            }
            // With the same 300 and 300, a picture 301 pixels wide is refused, while the 4x4 one
            // passed.
            Assert.ThrowsAny<Exception>(() => new BinaryMatrix(new Bitmap(301, 4), 300, 300));
        }

        [Fact]
        public void ImportOfATooSmallPictureIsRefusedAndTheDraftStays()
        {
            // no picture extension: Mono's file dialog stalls on a folder that holds pictures
            string file = Path.Combine(NewFolder(), "dot.bin");
            new Bitmap(1, 1).Save(file, System.Drawing.Imaging.ImageFormat.Png);
            using (MainForm form = ShowMainForm())
            {
                ClickCells(form, "PicDrawdown", Twill);
                // Clearing the flag keeps the sequence to the file dialog and the refusal message.
                Set(form, "hasBeenModified", false);
                Get<OpenFileDialog>(form, "dialogImport").FileName = file;
                // the file dialog, then the message box
                AcceptNextDialog(form, 2);
                Get<ToolStripMenuItem>(form, "importToolStripMenuItem").PerformClick();
                Assert.False(form.IsDisposed);
                Assert.Equal(Twill, Str(Data(form).matrixW1));
            }
        }
    }
}
