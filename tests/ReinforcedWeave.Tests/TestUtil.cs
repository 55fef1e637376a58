using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The window tests share one display and one message queue per thread: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReinforcedWeave.Tests
{
    static class TestUtil
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // "10|01" is a 2x2 matrix with its rows separated by '|'
        public static BinaryMatrix M(string text)
        {
            string[] rows = text.Split('|');
            BinaryMatrix _result = new BinaryMatrix(rows.Length, rows[0].Length);
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++)
                    _result.SetElement(i, j, rows[i][j] == '1');
            return _result;
        }

        public static string Str(BinaryMatrix m)
        {
            StringBuilder _text = new StringBuilder();
            for (int i = 0; i < m.Rows; i++)
            {
                if (i > 0)
                    _text.Append('|');
                for (int j = 0; j < m.Columns; j++)
                    _text.Append(m.GetElement(i, j) ? '1' : '0');
            }
            return _text.ToString();
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Hidden).SetValue(owner, value);
        }

        // MainForm shown as the program shows it, so its Load handler runs
        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static WeavePattern Data(MainForm form)
        {
            return Get<WeavePattern>(form, "data");
        }

        // A click on a cell of a plan picture, raised on the picture box itself
        public static void ClickCell(MainForm form, string picture, int row, int column)
        {
            PictureBox box = Get<PictureBox>(form, picture);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, column * 10 + 5, row * 10 + 5, 0);
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", Hidden);
            MethodInfo up = typeof(Control).GetMethod("OnMouseUp", Hidden);
            down.Invoke(box, new object[] { e });
            up.Invoke(box, new object[] { e });
        }

        public static void ClickCells(MainForm form, string picture, string cells)
        {
            BinaryMatrix m = M(cells);
            for (int i = 0; i < m.Rows; i++)
                for (int j = 0; j < m.Columns; j++)
                    if (m.GetElement(i, j))
                        ClickCell(form, picture, i, j);
        }

        // Presses the default button of each of the next count modal dialogs, once its loop runs;
        // with cancelLast, the last of them is cancelled instead
        public static void AcceptNextDialog(Form owner, int count = 1, bool cancelLast = false)
        {
            Form accepted = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != owner && f != accepted && f.AcceptButton != null)
                    {
                        if (--count == 0)
                            timer.Stop();
                        accepted = f;
                        if (count == 0 && cancelLast)
                            f.CancelButton.PerformClick();
                        else
                            f.AcceptButton.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
