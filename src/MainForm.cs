/*
 * Keeps one WeavePattern in `data` and shows it as four grids: threading, peg plan or tie-up,
 * weave draft and treadling. The user edits it by clicking the weave-draft and peg/tie canvases
 * and by changing the option controls. Each edit sets flags on the pattern (mainly DrawFromWeave),
 * calls Calculate and then RedrawPictures, which turns the matrices into bitmaps and updates the
 * status text. New, Open, Import and closing the window all first call AskForSaveChanges, which
 * reads the shared `hasBeenModified` flag. Patterns are saved and opened with BinaryFormatter,
 * pictures can be imported into the weave draft, and the draft can be exported as an image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ReinforcedWeave
{
    /// <summary>
    /// Handlers change `data` in place, except New and Open, which replace the whole object;
    /// control values are written back from the pattern after each replacement.
    /// </summary>
    public class MainForm : Form		//main form, contains interface design
    {
        /// <summary>
        /// MainForm_Resize subtracts the spaces from panelDrawing's size and skips the layout when
        /// either result is under its minimum. Example: a 634x485 panel gives a 622x473 area.
        /// </summary>
        private const int widthSpace = 12,		//these values define how to user can be resized
                         heightSpace = 12,
                         minimalWidth = 20,
                         minimalHeight = 20;
        /// <summary>
        /// The left column gets coefWidth of the area width, cast down to an int: 622*0.6 = 373.2,
        /// so 373 px.
        /// </summary>
        private const double coefWidth = 0.6,
                             coefHeight = 0.6;
        /// <summary>
        /// The click handlers divide mouse pixels by this to find a cell, e.g. x=37 maps to column
        /// 3, so it must match the cell size DrawMatrix draws.
        /// </summary>
        private const int pointSize=10;	//pegplan point's size in pixels
        private const int pictureHeightAddon=0,	//just for window reset
                          pictureWidthAddon=0;
        /// <summary>
        /// MouseDown stores the press point and MouseUp compares the release point with it, so a
        /// press and a release close together act as one click.
        /// </summary>
        private int lastDrawdownX, lastDrawdownY, lastPegTieX, lastPegTieY; //coordinates for quasi-left-click event

        /// <summary>
        /// The one pattern that every handler reads and writes.
        /// </summary>
        WeavePattern data;
        /// <summary>
        /// Set by edits and cleared by MakeSave, New, Open and Import; AskForSaveChanges decides
        /// from it whether to prompt.
        /// </summary>
        private bool hasBeenModified;			//user modified status
        private bool hasNameForSave;			//if user try to Save, we have to check if it has name for saving
        private string nameForSave;
        /// <summary>
        /// Set by Import and offered as the default name by Export; it is null until the first
        /// import.
        /// </summary>
        private string nameForImpExp;
        private string statusMessage;	//displayed at the bottom of the window

        /// <summary>
        /// `data` is built before InitializeComponent so that handlers wired there always find a
        /// pattern; the first Calculate is left to Load.
        /// </summary>
        public MainForm()		//Init of form's components
        {
            hasBeenModified = false;
            hasNameForSave = false;
            nameForSave = "";

            BinaryMatrix w = new BinaryMatrix(4,4);
            data = new WeavePattern(w,false);

            statusMessage = "";

            InitializeComponent();

            // Lays out the group boxes once before the form is shown; the handler does not read
            // its arguments, so nulls are passed.
            MainForm_Resize(null,null);
        }

        void MainForm_Load(object sender, EventArgs e)
        {
			data.Calculate();	//draw the plans of the first pattern and its status
			RedrawPictures();
        }

        void button1_Click(object sender, EventArgs e)
        {
        }
        void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when the caller may drop the current pattern. If nothing is modified it
        /// returns true without a prompt, and No also returns true without saving. Yes saves
        /// through the Save handler, and Cancel returns false.
        /// </summary>
        bool AskForSaveChanges()			//helper function for asking for save
		{
			if(hasBeenModified)
			{
				DialogResult r = MessageBox.Show("Would you like to save changes?","Data unsaved",MessageBoxButtons.YesNoCancel);
				if(r == DialogResult.Yes)
				{
					saveToolStripMenuItem_Click(null,null);
					return !hasBeenModified;		//false when the save dialog was cancelled
				}
				else if(r == DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}

        void newToolStripMenuItem_Click(object sender, EventArgs e)		//New menu option
        {
			if(AskForSaveChanges() == false)
			{
				return ;
			}

			//reset everything
			numericWarpCol.Value = 4;
			numericWeftRow.Value = 4;
			// The new pattern takes its size from the controls just reset: rows from the weft
			// count, columns from the warp count.
			data = new WeavePattern(new BinaryMatrix(Convert.ToInt32(numericWeftRow.Value), Convert.ToInt32(numericWarpCol.Value)),false);
			data.DrawFromWeave = true;
			data.Calculate();
			// A radio button raises its CheckedChanged handler only when its state actually
			// changes, and that handler recalculates `data` again.
			radioPegplan.Checked = true;
			radioMultiTreadling.Checked = true;
			// Keeps the maximum at 1 or more, the control's minimum; P1 with 4 rows gives a
			// maximum of 3.
			if(data.matrixP1.Rows-1 <= 1)
			{
				numericThick.Maximum = 1;
			}
			else
			{
				numericThick.Maximum = data.matrixP1.Rows-1;
			}
			numericThick.Value = data.ThickCount;
			checkThick.Checked = data.MakeThick;

            RedrawPictures();

            // Cleared last because the control updates above run handlers that set the flag.
            hasBeenModified = false;
		}

        void openToolStripMenuItem_Click(object sender, EventArgs e)		//Open menu option
        {
			if(AskForSaveChanges() == false)
			{
				return;
			}
			DialogResult res = dialogOpen.ShowDialog();
			if(res != DialogResult.OK)
			{
				return ;
			}

			Stream stream = File.Open(dialogOpen.FileName, FileMode.Open);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			f.Binder = new PatternBinder();		//build no object of a type that a pattern doesn't hold

			WeavePattern opened;		//controls are set while data holds the old pattern,
			try
			{
				opened = (WeavePattern)f.Deserialize(stream);
			}
			catch		//not a pattern file: the pattern and the name to save it under stay as they were
			{
				MessageBox.Show("The file is not a ReinforcedWeave pattern.","Open",MessageBoxButtons.OK);
				return ;
			}
			finally
			{
				stream.Close();
			}
			// The file name is kept only after the file has deserialized without error.
			nameForSave = dialogOpen.FileName;
			hasNameForSave = true;
			try
			{
				// These controls accept 4 to 300. A value outside that range throws, the exception
				// is swallowed, and the control keeps its old value.
				numericWeftRow.Value = opened.matrixW1.Rows;
			}
			catch{}
			try
			{
				numericWarpCol.Value = opened.matrixW1.Columns;
			}
			catch{}
			// Raises the maximum to at least the saved count so the next assignment fits;
			// ThickCount 5 with P1 of 4 rows gives a maximum of 5.
			numericThick.Maximum = Math.Max(opened.ThickCount, opened.matrixP1.Rows-1);	//room for the saved count
			try
			{
				numericThick.Value = opened.ThickCount;
			}
			catch{}
			checkThick.Checked = opened.MakeThick;
			if(opened.UsePegplan == true)
			{
				radioPegplan.Checked = true;
			}
			else
			{
				radioTieUp.Checked = true;
			}

			data = opened;		//so their handlers leave the opened one as it was saved
			// The opened pattern is recalculated with the flags it was saved with.
			data.Calculate();
            RedrawPictures();

            hasBeenModified = false;
		}

        void saveToolStripMenuItem_Click(object sender, EventArgs e)		//Save menu option
        {										//if possible, just save changes,
			if(hasNameForSave &&  nameForSave != "")	//otherwise ask for new file name
			{
				MakeSave();
				return ;
			}

			//if not return yet, there's no name for save
			saveAsToolStripMenuItem_Click(sender, e);	//so go to SaveAs
		}

        /// <summary>
        /// If the dialog is cancelled, the name and the modified flag stay as they were;
        /// AskForSaveChanges relies on this to report a cancel.
        /// </summary>
        void saveAsToolStripMenuItem_Click(object sender, EventArgs e)	//SaveAs menu event
        {
			if(hasNameForSave)
			{
				dialogSave.FileName = nameForSave;	//if there is some old name, put it to SaveDialog as default
			}
			DialogResult res = dialogSave.ShowDialog();
			if(res == DialogResult.OK)		//if user select a file, save it
			{
				hasNameForSave = true;
				nameForSave = dialogSave.FileName;
				MakeSave();
			}
		}

        /// <summary>
        /// FileMode.Create makes a new file or empties an existing one, and the finally block
        /// closes the stream even if Serialize throws. In that case the line that clears
        /// hasBeenModified is skipped, so the pattern still counts as unsaved.
        /// </summary>
        private void MakeSave()				//saving helper function
		{
			if(nameForSave == "")
			{
				return ;
			}
			Stream stream = File.Open(nameForSave, FileMode.Create);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			try
			{
				f.Serialize(stream, data);
			}
			finally
			{
				stream.Close();
			}

			hasBeenModified = false;
		}

        void importToolStripMenuItem_Click(object sender, EventArgs e)		//Import menu event
        {
			if(AskForSaveChanges() == false)	//test for unsaved changes
			{
				return ;
			}
			DialogResult res = dialogImport.ShowDialog();		//ask for file to open
			if(res == DialogResult.OK)
			{
				nameForImpExp = dialogImport.FileName;
				Bitmap picture = (Bitmap)System.Drawing.Image.FromFile(dialogImport.FileName);
				try
				{
					// Only the weave draft is replaced; the pattern's other settings carry over
					// into the recalculation.
					data.matrixW1 = new BinaryMatrix(picture, 300, 300);
				}
				catch		//the picture's size is refused, the pattern stays as it was
				{
					MessageBox.Show("The picture must be from 2x2 to 300x300 pixels.","Import",MessageBoxButtons.OK);
					return ;
				}
				data.DrawFromWeave = true;		//update everything and redraw pictures
				data.Calculate();
				try
				{
					// A draft with fewer than 4 rows or columns is outside the control's range, so
					// the control keeps its old value.
					numericWeftRow.Value = data.matrixW1.Rows;
				}
				catch{}
				try
				{
					numericWarpCol.Value = data.matrixW1.Columns;
				}
				catch{}
				checkThick.Checked = data.MakeThick;
				numericThick.Maximum = data.matrixP1.Rows-1;
				try
				{
					numericThick.Value = data.ThickCount;
				}
				catch{}
				if(data.UsePegplan == true)
				{
					radioPegplan.Checked = true;
				}
				else
				{
					radioTieUp.Checked = true;
				}

				// The imported draft counts as unmodified; the flag is cleared before redrawing.
				hasBeenModified = false;
				RedrawPictures();
			}
        }

        /// <summary>
        /// The image is drawn from matrixW2, with matrixW1 passed in, and written to the chosen
        /// file.
        /// </summary>
        void ExportToolStripMenuItem_Click(object sender, EventArgs e)		//Export menu event
        {
			dialogExport.FileName = nameForImpExp;	//suggest the same name as was used by last import or export
			DialogResult res = dialogExport.ShowDialog();
			if(res == DialogResult.OK)
			{
				(data.matrixW2.DrawMatrixAsPixels(data.matrixW1)).Save(dialogExport.FileName);	//export the weave draft, using BinaryMatrix function
			}
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)		//Exit menu button
        {
			// Application.Exit raises FormClosing on the open form, so the unsaved-changes prompt
			// still runs there.
			Application.Exit();	//simple
        }

        void contentsToolStripMenuItem_Click(object sender, EventArgs e)	//Help -> Contents menu button
        {
			System.Diagnostics.Process help = new System.Diagnostics.Process();		//Open help .chm file
			help.EnableRaisingEvents = false;
			help.StartInfo.FileName = Path.Combine(Application.StartupPath, "reinforcedweavehelp.chm");	//beside the exe, whatever the working folder
			try
			{
				help.Start();
			}
			catch(System.ComponentModel.Win32Exception)	//no shell viewer for documents (Mono on Linux)
			{
				System.Diagnostics.Process.Start("xdg-open", help.StartInfo.FileName);
			}
        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e)		//Help -> About menu button
        {
			AboutBox box = new AboutBox();		//Open "About" dialog window
			box.ShowDialog();
        }

        /// <summary>
        /// Setting e.Cancel keeps the window open when the user cancels the prompt or the save
        /// dialog.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)	//event is generated when user click
		{																	//X - close program
			//unsaved changes?
			if(AskForSaveChanges() == false)
			{
				e.Cancel = true;
			}
		}

        /// <summary>
        /// Lays out a 2x2 grid: threading at top left, weave draft at bottom left, peg/tie at top
        /// right, treadling at bottom right. With a 622x473 area, threading is 373x189 and the
        /// draft starts at y=197 with height 284. The right column starts at x=381 and is 249 wide.
        /// Each inner panel sits 6 px in and 20 px down, and is 12 px narrower and 26 px shorter
        /// than its group.
        /// </summary>
        void MainForm_Resize(object sender, EventArgs e)
		{
			int areaWidth = panelDrawing.Width-widthSpace,		//all component size calculating: all in relation to
				areaHeight = panelDrawing.Height-heightSpace;	//	panelDrawing's size. It depends on a whole window's size

			// Below the minimum the previous layout is left as it is.
			if(areaHeight<minimalHeight || areaWidth<minimalWidth)
			{
				return ;
			}

			groupThreading.Left = 4;
			groupThreading.Top = 4;
			groupThreading.Width = (int)(areaWidth*coefWidth);
			groupThreading.Height = (int)(areaHeight*0.4);
			panelThreading.Left = 6;
			panelThreading.Top = 20;
			panelThreading.Width = groupThreading.Width-12;
			panelThreading.Height = groupThreading.Height-26;

			groupDrawdown.Left = 4;
			groupDrawdown.Top = 8+groupThreading.Height;
			groupDrawdown.Width = groupThreading.Width;
			groupDrawdown.Height = areaHeight-groupThreading.Height;
			panelDrawdown.Left = 6;
			panelDrawdown.Top = 20;
			panelDrawdown.Width = groupDrawdown.Width-12;
			panelDrawdown.Height = groupDrawdown.Height-26;

			groupPegTie.Left = 8+groupThreading.Width;
			groupPegTie.Top = 4;
			groupPegTie.Width = areaWidth-groupThreading.Width;
			groupPegTie.Height = groupThreading.Height;
			panelPegTie.Left = 6;
			panelPegTie.Top = 20;
			panelPegTie.Width = groupPegTie.Width-12;
			panelPegTie.Height = groupPegTie.Height-26;

			groupTreadling.Left = groupPegTie.Left;
			groupTreadling.Top = groupDrawdown.Top;
			groupTreadling.Width = groupPegTie.Width;
			groupTreadling.Height = groupDrawdown.Height;
			panelTreadling.Left = 6;
			panelTreadling.Top = 20;
			panelTreadling.Width = groupTreadling.Width-12;
			panelTreadling.Height = groupTreadling.Height-26;
		}

        /// <summary>
        /// Checking one radio button unchecks the other, so a single switch runs this handler and
        /// radioTieUp_CheckedChanged, each recalculating once.
        /// </summary>
        void radioPegplan_CheckedChanged(object sender, EventArgs e)
        {
			bool oldDrawFromWeave = data.DrawFromWeave;		//save old data setting (for cosmetics, may not be needed)
			// This recalculation always works from the weave draft; the saved direction is put
			// back afterwards so later recalculations keep it.
			data.DrawFromWeave = true;
			if(radioPegplan.Checked)
			{
				data.UsePegplan = true;
			}
			else
			{
				data.UsePegplan = false;
			}

			// The reinforcement count is copied from its control here, because Calculate uses it
			// for the chosen mode.
			data.ThickCount = Convert.ToInt32(numericThick.Value);

			data.Calculate();	//recalculate everything
			data.DrawFromWeave = oldDrawFromWeave;	//restore old data (for cosmetics
			hasBeenModified = true;
			RedrawPictures();	//redraw everything
        }

        void radioTieUp_CheckedChanged(object sender, EventArgs e)		//has the same function for tie-up checkbox
        {
			bool oldDrawFromWeave = data.DrawFromWeave;
			data.DrawFromWeave = true;
			if(radioTieUp.Checked)
			{
				data.UsePegplan = false;
			}
			else
			{
				data.UsePegplan = true;
			}

			data.Calculate();
			data.DrawFromWeave = oldDrawFromWeave;
			hasBeenModified = true;
			RedrawPictures();
        }

        /// <summary>
        /// Like the peg/tie pair, switching runs this handler and
        /// radioMultiTreadling_CheckedChanged; neither marks the pattern as modified.
        /// </summary>
        void radioSingleTreadling_CheckedChanged(object sender, EventArgs e)	//single treadling checkbox event
        {
			if(radioSingleTreadling.Checked)
			{
				data.UseSingleTreadling = true;
			}
			else
			{
				data.UseSingleTreadling = false;
			}

			data.Calculate();
			RedrawPictures();
        }
        void radioMultiTreadling_CheckedChanged(object sender, EventArgs e)	//Opposite of radioSingleTreadling
        {
			if(radioMultiTreadling.Checked)
			{
				data.UseSingleTreadling = false; //opposite of the previous one
			}
			else
			{
				data.UseSingleTreadling = true;
			}

			data.Calculate();
			RedrawPictures();
        }

		//Following 3 events recalculate everything, because everything depends on weave draft
		//events are defined for numeric updowns
        void numericWeftRow_ValueChanged(object sender, EventArgs e)	//Event for changing number of weft
        {
			// The weave draft drives the plans, so a size change recalculates everything.
			data.matrixW1.Rows = Convert.ToInt32(numericWeftRow.Value); //change the value an recalculate
			data.DrawFromWeave = true;		//the resized weave draft drives the plans
			hasBeenModified = true;
			data.Calculate();
			RedrawPictures();
			// The count maximum is the larger side of P1 minus one; a 4x6 P1 gives 5. Lowering
			// Maximum under the current Value makes the control lower Value too, which runs
			// numericThick_ValueChanged.
			int bigger = (data.matrixP1.Rows>data.matrixP1.Columns)? data.matrixP1.Rows : data.matrixP1.Columns;	//recalculate maximum value
			numericThick.Maximum = bigger-1;
        }
        void numericWarpCol_ValueChanged(object sender, EventArgs e)	//Event for changing number of warps
        {
			data.matrixW1.Columns = Convert.ToInt32(numericWarpCol.Value);
			data.DrawFromWeave = true;		//the resized weave draft drives the plans
			hasBeenModified = true;
			data.Calculate();
			RedrawPictures();
			int bigger = (data.matrixP1.Rows>data.matrixP1.Columns)? data.matrixP1.Rows : data.matrixP1.Columns;	//recalculate maximum value
			numericThick.Maximum = bigger-1;
        }
        void numericThick_ValueChanged(object sender, EventArgs e)	//Event for changing number of reinforcing rows
        {
			data.ThickCount = Convert.ToInt32(numericThick.Value);
			data.DrawFromWeave = true;		//set calculating from weave draft
			hasBeenModified = true;
			data.Calculate();
			RedrawPictures();
        }

        /// <summary>
        /// The count is read again so a change made while the box was unchecked takes effect now.
        /// </summary>
        void checkThick_CheckedChanged(object sender, EventArgs e)	//Changes view between reinforced and not
        {
			data.MakeThick = checkThick.Checked;
			data.ThickCount = Convert.ToInt32(numericThick.Value);

			hasBeenModified = true;
			data.Calculate();
			RedrawPictures();
        }

        void buttonMakeDrawdown_Click(object sender, EventArgs e)
        {
			// With DrawFromWeave cleared, Calculate works from the peg/tie side, not from the
			// weave draft as buttonMakePegTie does.
			data.DrawFromWeave = false;
			data.Calculate();
			RedrawPictures();
        }

        void buttonMakePegTie_Click(object sender, EventArgs e)
        {
			data.DrawFromWeave = true;
			data.Calculate();
			RedrawPictures();
        }

        /// <summary>
        /// The reinforced view is chosen from the controls, not from data.UsePegplan or
        /// data.MakeThick. Each picture box is resized to its bitmap so that its AutoScroll panel
        /// can scroll grids larger than the view.
        /// </summary>
        private void RedrawPictures()	//recalculation function
		{
			prepareStatusMessage();
			statusBar.Items["statusText"].Text = statusMessage;	//everything is new -> we can check the pattern validity

			if(radioPegplan.Checked && checkThick.Checked)		//if we are doing reinforced drawdown, we draw the reinforced version
			{
				// Here each reinforced matrix is drawn with its base matrix passed in as the
				// comparison.
				Bitmap w2 = data.matrixW2.DrawMatrix(data.matrixW1);
				PicDrawdown.Image = w2;
				PicDrawdown.Height = w2.Height;		//resize the user canvas
				PicDrawdown.Width = w2.Width;

				Bitmap h2 = data.matrixH2.DrawMatrix(null);
				PicThreading.Image = h2;			//null: no comparison matrix, no cell is marked
				PicThreading.Height = h2.Height;
				PicThreading.Width = h2.Width;

				Bitmap p2 = data.matrixP2.DrawMatrix(data.matrixP1);
				PicPegTie.Image = p2;
				PicPegTie.Height = p2.Height;
				PicPegTie.Width = p2.Width;

				Bitmap l2 = data.matrixL2.DrawMatrix(data.matrixL1);
				PicTreadling.Image = l2;
				PicTreadling.Height = l2.Height;
				PicTreadling.Width = l2.Width;
			}
			else								//normal mode, no reinforcemenet
			{
				Bitmap w1 = data.matrixW1.DrawMatrix(null);
				PicDrawdown.Image = w1;
				PicDrawdown.Height = w1.Height;		//resize the canvas
				PicDrawdown.Width = w1.Width;

				Bitmap h1 = data.matrixH1.DrawMatrix(null);
				PicThreading.Image = h1;
				PicThreading.Height = h1.Height;
				PicThreading.Width = h1.Width;

				Bitmap p1 = data.matrixP1.DrawMatrix(null);
				PicPegTie.Image = p1;
				PicPegTie.Height = p1.Height;
				PicPegTie.Width = p1.Width;

				Bitmap l1 = data.matrixL1.DrawMatrix(null);
				PicTreadling.Image = l1;
				PicTreadling.Height = l1.Height;
				PicTreadling.Width = l1.Width;
			}
		}

        private void PicDrawdown_MouseDown(object sender, MouseEventArgs e)
        {
			lastDrawdownX = e.X;				//remember last click event in canvas using coordinates
			lastDrawdownY = e.Y;
        }

        private void PicDrawdown_MouseUp(object sender, MouseEventArgs e)
		{
					// A release within 5 px of the press counts as a click. Example: press
					// (12,33), release (15,37): the distance is exactly 5, so the click is
					// accepted.
					if (Math.Sqrt(Math.Pow(lastDrawdownX-e.X, 2) + Math.Pow(lastDrawdownY-e.Y, 2)) > 5)	//if mouse has moved (distance
				return;							//measured by Pythagorean theorem, we don't generate event

			lastDrawdownX = e.X;
			lastDrawdownY = e.Y;

			// The cell comes from the release point: x=15 gives column 1 and y=37 gives row 3.
			// Rows come from Y and columns from X.
			int posX = lastDrawdownX/pointSize;	//calculate clicked point
			int posY = lastDrawdownY/pointSize;
			data.matrixW1.SetElement(posY, posX, !data.matrixW1.GetElement(posY, posX));	//modify the value and change colour
			// The toggled draft is the source, so the plans are derived again from it.
			data.DrawFromWeave = true;
			hasBeenModified = true;
			data.Calculate();
			int bigger = (data.matrixP1.Rows>data.matrixP1.Columns)? data.matrixP1.Rows : data.matrixP1.Columns;	//and change max-up-down value
			numericThick.Maximum = bigger-1;
			RedrawPictures();
        }

        private void PicPegTie_MouseDown(object sender, MouseEventArgs e)
        {
			lastPegTieX = e.X;
			lastPegTieY = e.Y;
        }

        private void PicPegTie_MouseUp(object sender, MouseEventArgs e)
        {
			if (Math.Sqrt(Math.Pow(lastPegTieX-e.X, 2) + Math.Pow(lastPegTieY-e.Y, 2)) > 5)
				return;

			lastPegTieX = e.X;
			lastPegTieY = e.Y;

			int posX = lastPegTieX/pointSize;
			int posY = lastPegTieY/pointSize;
			//differenciate between 2 peg-tie modes
			if(data.UsePegplan && data.MakeThick)
			{
				data.matrixP2.SetElement(posY, posX, !data.matrixP2.GetElement(posY, posX));
			}
			else
			{
				data.matrixP1.SetElement(posY, posX, !data.matrixP1.GetElement(posY, posX));
			}

			// Cleared so Calculate derives the other plans from the edited peg plan or tie-up.
			data.DrawFromWeave = false;
			hasBeenModified = true;
			data.Calculate();
			RedrawPictures();
		}

        /// <summary>
        /// In the reinforced view both weave drafts must be valid for the status to read OK;
        /// otherwise only matrixW1 is checked.
        /// </summary>
        private void prepareStatusMessage()		//message in status bar
        {
			if(radioPegplan.Checked && checkThick.Checked)
			{
				if(data.matrixW1.IsValidWeave == true)
				{
					if(data.matrixW2.IsValidWeave == true)
					{
						statusMessage = "OK";
					}
					else
					{
						statusMessage = "Weave draft IS NOT OK";
					}
				}
				else
				{
						statusMessage = "Weave draft IS NOT OK";
				}
			}
			else
			{
				if(data.matrixW1.IsValidWeave == true)
				{
					statusMessage = "OK";
				}
				else
				{
					statusMessage = "Weave draft IS NOT OK";
				}
			}
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.Panel panelOptions;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem ExportToolStripMenuItem;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusText;
        private Panel panelDrawing;
        private Panel panelTreadling;
        private PictureBox PicTreadling;
        private Panel panelDrawdown;
        private PictureBox PicDrawdown;
        private Panel panelPegTie;
        private PictureBox PicPegTie;
        private Panel panelThreading;
        private PictureBox PicThreading;
		private Label labelWeft;
		private Label labelWarp;
		private NumericUpDown numericWarpCol;
		private NumericUpDown numericWeftRow;
		private GroupBox groupBoxThick;
		private NumericUpDown numericThick;
		private Label labelThick;
		private GroupBox groupBoxTreadling;
		private RadioButton radioMultiTreadling;
		private RadioButton radioSingleTreadling;
		private GroupBox groupBoxChoosePegTie;
		private RadioButton radioTieUp;
		private RadioButton radioPegplan;
		private Button buttonMakePegTie;
		private Button buttonMakeDrawdown;
		private OpenFileDialog dialogOpen;
		private SaveFileDialog dialogSave;
        private CheckBox checkThick;
        private OpenFileDialog dialogImport;
        private SaveFileDialog dialogExport;
        private GroupBox groupThreading;
        private GroupBox groupPegTie;
        private GroupBox groupDrawdown;
        private GroupBox groupTreadling;

        /// <summary>
        /// Every handler is attached after its control's initial Value or Checked is set, so
        /// building the form runs none of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.buttonMakePegTie = new System.Windows.Forms.Button();
            this.buttonMakeDrawdown = new System.Windows.Forms.Button();
            this.groupBoxTreadling = new System.Windows.Forms.GroupBox();
            this.radioMultiTreadling = new System.Windows.Forms.RadioButton();
            this.radioSingleTreadling = new System.Windows.Forms.RadioButton();
            this.groupBoxChoosePegTie = new System.Windows.Forms.GroupBox();
            this.radioTieUp = new System.Windows.Forms.RadioButton();
            this.radioPegplan = new System.Windows.Forms.RadioButton();
            this.numericWarpCol = new System.Windows.Forms.NumericUpDown();
            this.numericWeftRow = new System.Windows.Forms.NumericUpDown();
            this.groupBoxThick = new System.Windows.Forms.GroupBox();
            this.checkThick = new System.Windows.Forms.CheckBox();
            this.numericThick = new System.Windows.Forms.NumericUpDown();
            this.labelThick = new System.Windows.Forms.Label();
            this.labelWarp = new System.Windows.Forms.Label();
            this.labelWeft = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDrawing = new System.Windows.Forms.Panel();
            this.panelTreadling = new System.Windows.Forms.Panel();
            this.PicTreadling = new System.Windows.Forms.PictureBox();
            this.panelDrawdown = new System.Windows.Forms.Panel();
            this.PicDrawdown = new System.Windows.Forms.PictureBox();
            this.panelPegTie = new System.Windows.Forms.Panel();
            this.PicPegTie = new System.Windows.Forms.PictureBox();
            this.panelThreading = new System.Windows.Forms.Panel();
            this.PicThreading = new System.Windows.Forms.PictureBox();
            this.dialogOpen = new System.Windows.Forms.OpenFileDialog();
            this.dialogSave = new System.Windows.Forms.SaveFileDialog();
            this.dialogImport = new System.Windows.Forms.OpenFileDialog();
            this.dialogExport = new System.Windows.Forms.SaveFileDialog();
            this.groupThreading = new System.Windows.Forms.GroupBox();
            this.groupPegTie = new System.Windows.Forms.GroupBox();
            this.groupDrawdown = new System.Windows.Forms.GroupBox();
            this.groupTreadling = new System.Windows.Forms.GroupBox();
            this.mainMenuStrip.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.groupBoxTreadling.SuspendLayout();
            this.groupBoxChoosePegTie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericWarpCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeftRow)).BeginInit();
            this.groupBoxThick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericThick)).BeginInit();
            this.statusBar.SuspendLayout();
            this.panelDrawing.SuspendLayout();
            this.panelTreadling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTreadling)).BeginInit();
            this.panelDrawdown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicDrawdown)).BeginInit();
            this.panelPegTie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPegTie)).BeginInit();
            this.panelThreading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicThreading)).BeginInit();
            this.groupThreading.SuspendLayout();
            this.groupPegTie.SuspendLayout();
            this.groupDrawdown.SuspendLayout();
            this.groupTreadling.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(916, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.importToolStripMenuItem,
            this.ExportToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.newToolStripMenuItem.Text = "New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveAsToolStripMenuItem.Text = "Save As ...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            this.ExportToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.ExportToolStripMenuItem.Text = "Export";
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(136, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(126, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.buttonMakePegTie);
            this.panelOptions.Controls.Add(this.buttonMakeDrawdown);
            this.panelOptions.Controls.Add(this.groupBoxTreadling);
            this.panelOptions.Controls.Add(this.groupBoxChoosePegTie);
            this.panelOptions.Controls.Add(this.numericWarpCol);
            this.panelOptions.Controls.Add(this.numericWeftRow);
            this.panelOptions.Controls.Add(this.groupBoxThick);
            this.panelOptions.Controls.Add(this.labelWarp);
            this.panelOptions.Controls.Add(this.labelWeft);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOptions.Location = new System.Drawing.Point(634, 24);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(282, 485);
            this.panelOptions.TabIndex = 19;
            // 
            // buttonMakePegTie
            // 
            this.buttonMakePegTie.Location = new System.Drawing.Point(26, 386);
            this.buttonMakePegTie.Name = "buttonMakePegTie";
            this.buttonMakePegTie.Size = new System.Drawing.Size(226, 23);
            this.buttonMakePegTie.TabIndex = 28;
            this.buttonMakePegTie.Text = "Make pegplan/tie-up";
            this.buttonMakePegTie.UseVisualStyleBackColor = true;
            this.buttonMakePegTie.Visible = false;
            this.buttonMakePegTie.Click += new System.EventHandler(this.buttonMakePegTie_Click);
            // 
            // buttonMakeDrawdown
            // 
            this.buttonMakeDrawdown.Location = new System.Drawing.Point(26, 419);
            this.buttonMakeDrawdown.Name = "buttonMakeDrawdown";
            this.buttonMakeDrawdown.Size = new System.Drawing.Size(226, 23);
            this.buttonMakeDrawdown.TabIndex = 27;
            this.buttonMakeDrawdown.Text = "Make drawdown";
            this.buttonMakeDrawdown.UseVisualStyleBackColor = true;
            this.buttonMakeDrawdown.Visible = false;
            this.buttonMakeDrawdown.Click += new System.EventHandler(this.buttonMakeDrawdown_Click);
            // 
            // groupBoxTreadling
            // 
            this.groupBoxTreadling.Controls.Add(this.radioMultiTreadling);
            this.groupBoxTreadling.Controls.Add(this.radioSingleTreadling);
            this.groupBoxTreadling.Location = new System.Drawing.Point(26, 279);
            this.groupBoxTreadling.Name = "groupBoxTreadling";
            this.groupBoxTreadling.Size = new System.Drawing.Size(226, 92);
            this.groupBoxTreadling.TabIndex = 26;
            this.groupBoxTreadling.TabStop = false;
            this.groupBoxTreadling.Text = "Treadling";
            this.groupBoxTreadling.Visible = false;
            // 
            // radioMultiTreadling
            // 
            this.radioMultiTreadling.AutoSize = true;
            this.radioMultiTreadling.Checked = true;
            this.radioMultiTreadling.Location = new System.Drawing.Point(20, 60);
            this.radioMultiTreadling.Name = "radioMultiTreadling";
            this.radioMultiTreadling.Size = new System.Drawing.Size(47, 17);
            this.radioMultiTreadling.TabIndex = 1;
            this.radioMultiTreadling.TabStop = true;
            this.radioMultiTreadling.Text = "Multi";
            this.radioMultiTreadling.UseVisualStyleBackColor = true;
            this.radioMultiTreadling.CheckedChanged += new System.EventHandler(this.radioMultiTreadling_CheckedChanged);
            // 
            // radioSingleTreadling
            // 
            this.radioSingleTreadling.AutoSize = true;
            this.radioSingleTreadling.Location = new System.Drawing.Point(20, 31);
            this.radioSingleTreadling.Name = "radioSingleTreadling";
            this.radioSingleTreadling.Size = new System.Drawing.Size(54, 17);
            this.radioSingleTreadling.TabIndex = 0;
            this.radioSingleTreadling.Text = "Single";
            this.radioSingleTreadling.UseVisualStyleBackColor = true;
            this.radioSingleTreadling.CheckedChanged += new System.EventHandler(this.radioSingleTreadling_CheckedChanged);
            // 
            // groupBoxChoosePegTie
            // 
            this.groupBoxChoosePegTie.Controls.Add(this.radioTieUp);
            this.groupBoxChoosePegTie.Controls.Add(this.radioPegplan);
            this.groupBoxChoosePegTie.Location = new System.Drawing.Point(26, 181);
            this.groupBoxChoosePegTie.Name = "groupBoxChoosePegTie";
            this.groupBoxChoosePegTie.Size = new System.Drawing.Size(226, 92);
            this.groupBoxChoosePegTie.TabIndex = 25;
            this.groupBoxChoosePegTie.TabStop = false;
            this.groupBoxChoosePegTie.Text = "Choose pegplan or tie-up";
            // 
            // radioTieUp
            // 
            this.radioTieUp.AutoSize = true;
            this.radioTieUp.Location = new System.Drawing.Point(20, 60);
            this.radioTieUp.Name = "radioTieUp";
            this.radioTieUp.Size = new System.Drawing.Size(64, 17);
            this.radioTieUp.TabIndex = 1;
            this.radioTieUp.Text = "Pegplan";
            this.radioTieUp.UseVisualStyleBackColor = true;
            this.radioTieUp.CheckedChanged += new System.EventHandler(this.radioTieUp_CheckedChanged);
            // 
            // radioPegplan
            // 
            this.radioPegplan.AutoSize = true;
            this.radioPegplan.Checked = true;
            this.radioPegplan.Location = new System.Drawing.Point(20, 31);
            this.radioPegplan.Name = "radioPegplan";
            this.radioPegplan.Size = new System.Drawing.Size(55, 17);
            this.radioPegplan.TabIndex = 0;
            this.radioPegplan.TabStop = true;
            this.radioPegplan.Text = "Tie-up";
            this.radioPegplan.UseVisualStyleBackColor = true;
            this.radioPegplan.CheckedChanged += new System.EventHandler(this.radioPegplan_CheckedChanged);
            // 
            // numericWarpCol
            // 
            this.numericWarpCol.Location = new System.Drawing.Point(154, 42);
            this.numericWarpCol.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericWarpCol.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericWarpCol.Name = "numericWarpCol";
            this.numericWarpCol.Size = new System.Drawing.Size(93, 20);
            this.numericWarpCol.TabIndex = 24;
            this.numericWarpCol.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericWarpCol.ValueChanged += new System.EventHandler(this.numericWarpCol_ValueChanged);
            // 
            // numericWeftRow
            // 
            this.numericWeftRow.Location = new System.Drawing.Point(154, 16);
            this.numericWeftRow.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericWeftRow.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericWeftRow.Name = "numericWeftRow";
            this.numericWeftRow.Size = new System.Drawing.Size(93, 20);
            this.numericWeftRow.TabIndex = 23;
            this.numericWeftRow.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericWeftRow.ValueChanged += new System.EventHandler(this.numericWeftRow_ValueChanged);
            // 
            // groupBoxThick
            // 
            this.groupBoxThick.Controls.Add(this.checkThick);
            this.groupBoxThick.Controls.Add(this.numericThick);
            this.groupBoxThick.Controls.Add(this.labelThick);
            this.groupBoxThick.Location = new System.Drawing.Point(26, 68);
            this.groupBoxThick.Name = "groupBoxThick";
            this.groupBoxThick.Size = new System.Drawing.Size(226, 107);
            this.groupBoxThick.TabIndex = 22;
            this.groupBoxThick.TabStop = false;
            this.groupBoxThick.Text = "Reinforcement";
            // 
            // checkThick
            // 
            this.checkThick.AutoSize = true;
            this.checkThick.Location = new System.Drawing.Point(60, 72);
            this.checkThick.Name = "checkThick";
            this.checkThick.Size = new System.Drawing.Size(103, 17);
            this.checkThick.TabIndex = 25;
            this.checkThick.Text = "Show reinforced";
            this.checkThick.UseVisualStyleBackColor = true;
            this.checkThick.CheckedChanged += new System.EventHandler(this.checkThick_CheckedChanged);
            // 
            // numericThick
            // 
            this.numericThick.Location = new System.Drawing.Point(143, 27);
            this.numericThick.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericThick.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericThick.Name = "numericThick";
            this.numericThick.Size = new System.Drawing.Size(66, 20);
            this.numericThick.TabIndex = 24;
            this.numericThick.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericThick.ValueChanged += new System.EventHandler(this.numericThick_ValueChanged);
            // 
            // labelThick
            // 
            this.labelThick.AutoSize = true;
            this.labelThick.Location = new System.Drawing.Point(6, 29);
            this.labelThick.Name = "labelThick";
            this.labelThick.Size = new System.Drawing.Size(131, 13);
            this.labelThick.TabIndex = 22;
            this.labelThick.Text = "Number of reinforcements:";
            // 
            // labelWarp
            // 
            this.labelWarp.AutoSize = true;
            this.labelWarp.Location = new System.Drawing.Point(58, 44);
            this.labelWarp.Name = "labelWarp";
            this.labelWarp.Size = new System.Drawing.Size(90, 13);
            this.labelWarp.TabIndex = 20;
            this.labelWarp.Text = "Number of warps:";
            // 
            // labelWeft
            // 
            this.labelWeft.AutoSize = true;
            this.labelWeft.Location = new System.Drawing.Point(61, 18);
            this.labelWeft.Name = "labelWeft";
            this.labelWeft.Size = new System.Drawing.Size(87, 13);
            this.labelWeft.TabIndex = 19;
            this.labelWeft.Text = "Number of wefts:";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusText});
            this.statusBar.Location = new System.Drawing.Point(0, 509);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(916, 22);
            this.statusBar.TabIndex = 20;
            this.statusBar.Text = "statusStrip1";
            // 
            // statusText
            // 
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(21, 17);
            this.statusText.Text = "OK";
            // 
            // panelDrawing
            // 
            this.panelDrawing.Controls.Add(this.groupTreadling);
            this.panelDrawing.Controls.Add(this.groupDrawdown);
            this.panelDrawing.Controls.Add(this.groupPegTie);
            this.panelDrawing.Controls.Add(this.groupThreading);
            this.panelDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDrawing.Location = new System.Drawing.Point(0, 24);
            this.panelDrawing.Name = "panelDrawing";
            this.panelDrawing.Size = new System.Drawing.Size(634, 485);
            this.panelDrawing.TabIndex = 21;
            // 
            // panelTreadling
            // 
            this.panelTreadling.AutoScroll = true;
            this.panelTreadling.Controls.Add(this.PicTreadling);
            this.panelTreadling.Location = new System.Drawing.Point(6, 20);
            this.panelTreadling.Name = "panelTreadling";
            this.panelTreadling.Size = new System.Drawing.Size(210, 234);
            this.panelTreadling.TabIndex = 22;
            // 
            // PicTreadling
            // 
            this.PicTreadling.Location = new System.Drawing.Point(4, 4);
            this.PicTreadling.Name = "PicTreadling";
            this.PicTreadling.Size = new System.Drawing.Size(174, 200);
            this.PicTreadling.TabIndex = 6;
            this.PicTreadling.TabStop = false;
            // 
            // panelDrawdown
            // 
            this.panelDrawdown.AutoScroll = true;
            this.panelDrawdown.Controls.Add(this.PicDrawdown);
            this.panelDrawdown.Location = new System.Drawing.Point(6, 20);
            this.panelDrawdown.Name = "panelDrawdown";
            this.panelDrawdown.Size = new System.Drawing.Size(384, 234);
            this.panelDrawdown.TabIndex = 21;
            // 
            // PicDrawdown
            // 
            this.PicDrawdown.Location = new System.Drawing.Point(4, 4);
            this.PicDrawdown.Name = "PicDrawdown";
            this.PicDrawdown.Size = new System.Drawing.Size(304, 200);
            this.PicDrawdown.TabIndex = 2;
            this.PicDrawdown.TabStop = false;
            this.PicDrawdown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicDrawdown_MouseDown);
            this.PicDrawdown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicDrawdown_MouseUp);
            // 
            // panelPegTie
            // 
            this.panelPegTie.AutoScroll = true;
            this.panelPegTie.Controls.Add(this.PicPegTie);
            this.panelPegTie.Location = new System.Drawing.Point(6, 20);
            this.panelPegTie.Name = "panelPegTie";
            this.panelPegTie.Size = new System.Drawing.Size(210, 160);
            this.panelPegTie.TabIndex = 20;
            // 
            // PicPegTie
            // 
            this.PicPegTie.Cursor = System.Windows.Forms.Cursors.Default;
            this.PicPegTie.Location = new System.Drawing.Point(4, 4);
            this.PicPegTie.Name = "PicPegTie";
            this.PicPegTie.Size = new System.Drawing.Size(174, 129);
            this.PicPegTie.TabIndex = 7;
            this.PicPegTie.TabStop = false;
            this.PicPegTie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicPegTie_MouseDown);
            this.PicPegTie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicPegTie_MouseUp);
            // 
            // panelThreading
            // 
            this.panelThreading.AutoScroll = true;
            this.panelThreading.Controls.Add(this.PicThreading);
            this.panelThreading.Location = new System.Drawing.Point(6, 20);
            this.panelThreading.Name = "panelThreading";
            this.panelThreading.Size = new System.Drawing.Size(384, 160);
            this.panelThreading.TabIndex = 19;
            // 
            // PicThreading
            // 
            this.PicThreading.Location = new System.Drawing.Point(4, 4);
            this.PicThreading.Name = "PicThreading";
            this.PicThreading.Size = new System.Drawing.Size(304, 129);
            this.PicThreading.TabIndex = 5;
            this.PicThreading.TabStop = false;
            // 
            // dialogOpen
            // 
            this.dialogOpen.DefaultExt = "rwf";
            this.dialogOpen.Filter = "ReinforcedWeave files|*.rwf|All files|*.*";
            this.dialogOpen.Title = "Open";
            // 
            // dialogSave
            // 
            this.dialogSave.DefaultExt = "rwf";
            this.dialogSave.Filter = "ReinforcedWeave files|*.rwf|All files|*.*";
            this.dialogSave.Title = "Save";
            // 
            // dialogImport
            // 
            this.dialogImport.Filter = "Pictures|*.bmp;*.jpg;*.jpeg;*.gif;*.png|All files|*.*";
            this.dialogImport.RestoreDirectory = true;
            this.dialogImport.Title = "Import picture to drawdown...";
            // 
            // dialogExport
            // 
            this.dialogExport.DefaultExt = "bmp";
            this.dialogExport.Filter = "Windows bitmaps|*.bmp|All files|*.*";
            this.dialogExport.Title = "Export drawdown as picture...";
            // 
            // groupThreading
            // 
            this.groupThreading.Controls.Add(this.panelThreading);
            this.groupThreading.Location = new System.Drawing.Point(4, 4);
            this.groupThreading.Name = "groupThreading";
            this.groupThreading.Size = new System.Drawing.Size(396, 186);
            this.groupThreading.TabIndex = 6;
            this.groupThreading.TabStop = false;
            this.groupThreading.Text = "Threading (H)";
            // 
            // groupPegTie
            // 
            this.groupPegTie.Controls.Add(this.panelPegTie);
            this.groupPegTie.Location = new System.Drawing.Point(406, 4);
            this.groupPegTie.Name = "groupPegTie";
            this.groupPegTie.Size = new System.Drawing.Size(222, 186);
            this.groupPegTie.TabIndex = 22;
            this.groupPegTie.TabStop = false;
            this.groupPegTie.Text = "Peg plan / Tie-up (E,S)";
            // 
            // groupDrawdown
            // 
            this.groupDrawdown.Controls.Add(this.panelDrawdown);
            this.groupDrawdown.Location = new System.Drawing.Point(4, 196);
            this.groupDrawdown.Name = "groupDrawdown";
            this.groupDrawdown.Size = new System.Drawing.Size(396, 260);
            this.groupDrawdown.TabIndex = 22;
            this.groupDrawdown.TabStop = false;
            this.groupDrawdown.Text = "Weave draft (W/We)";
            // 
            // groupTreadling
            // 
            this.groupTreadling.Controls.Add(this.panelTreadling);
            this.groupTreadling.Location = new System.Drawing.Point(406, 196);
            this.groupTreadling.Name = "groupTreadling";
            this.groupTreadling.Size = new System.Drawing.Size(222, 260);
            this.groupTreadling.TabIndex = 23;
            this.groupTreadling.TabStop = false;
            this.groupTreadling.Text = "Treadling (V)";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 531);
            this.Controls.Add(this.panelDrawing);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.statusBar);
            this.MainMenuStrip = this.mainMenuStrip;
            this.MinimumSize = new System.Drawing.Size(750, 500);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReinforcedWeave";
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.groupBoxTreadling.ResumeLayout(false);
            this.groupBoxTreadling.PerformLayout();
            this.groupBoxChoosePegTie.ResumeLayout(false);
            this.groupBoxChoosePegTie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericWarpCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWeftRow)).EndInit();
            this.groupBoxThick.ResumeLayout(false);
            this.groupBoxThick.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericThick)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.panelDrawing.ResumeLayout(false);
            this.panelTreadling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicTreadling)).EndInit();
            this.panelDrawdown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicDrawdown)).EndInit();
            this.panelPegTie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicPegTie)).EndInit();
            this.panelThreading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicThreading)).EndInit();
            this.groupThreading.ResumeLayout(false);
            this.groupPegTie.ResumeLayout(false);
            this.groupDrawdown.ResumeLayout(false);
            this.groupTreadling.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
