using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Xunit;

namespace GTS2D.Tests
{
    /// <summary>Drives a modal dialog: while open() shows it, act() works on it as a user would, then it closes.</summary>
    internal static class Driver
    {
        public static void WhileOpen<T>(Action open, Action<T> act) where T : Form
        {
            Exception error = null;
            System.Runtime.ExceptionServices.ExceptionDispatchInfo trace = null;
            bool seen = false;
            int ticks = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        // Something else is modal (a message box or another dialog): close it and fail.
                        if (++ticks < 100) return;
                        timer.Stop();
                        error = new InvalidOperationException(typeof(T).Name + " did not open; open: " +
                            string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                        return;
                    }
                    timer.Stop();
                    seen = true;
                    try { act(form); } catch (Exception x) { error = x; trace = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x); } finally { form.Close(); }
                };
                timer.Start();
                open();
            }
            trace?.Throw();
            if (error != null) throw error;
            if (!seen) throw new InvalidOperationException(typeof(T).Name + " did not open");
        }
    }

    /// <summary>The small steps the tests share: finding controls, typing, answering message boxes, reading the model.</summary>
    internal static class Ui
    {
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c))).ToArray();
        }

        public static T ByText<T>(Control parent, string ids) where T : Control
        {
            return All<T>(parent).Single(c => c.Text == TM._LS(ids));
        }

        // The code-built dialogs name none of their controls: buttons are found by text, the rest by kind.
        public static Button ButtonByText(Control form, string ids) { return ByText<Button>(form, ids); }

        // The list dialogs name none of their controls: the name is the form's own text box.
        public static void TypeName(Form dlg, string name) { dlg.Controls.OfType<TextBox>().First().Text = name; }

        public static void TypeCell(MIDASGridComponent grid, int row, int col, string text)
        {
            Assert.True(grid.CurrentCell.MoveTo(row, col));
            grid.CurrentCell.BeginEdit();
            grid.CurrentCell.Renderer.ControlText = text;
            Assert.True(grid.CurrentCell.EndEdit());
        }

        public static void TypeCell(MIDASGridPreComponent grid, int row, string column, string text)
        {
            TypeCell(grid, row, grid.GridManager.ColNameToColIndex(column), text);
        }

        /// <summary>Opens a fresh model of the module and a main window, and works on the modal dialog the tag opens.</summary>
        public static void Run<T>(string module, string tag, Action<T> act) where T : Form
        {
            Assert.True(Program.OpenProject(module));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<T>(() => main.ExecuteCommand(tag), act);
            }
        }

        /// <summary>Opens a modeless dialog by its tag.</summary>
        public static Form Open(MainWindow main, string tag)
        {
            main.ExecuteCommand(tag);
            Form dlg = MFormBase.FindFormByName(tag);
            Assert.NotNull(dlg);
            return dlg;
        }

        /// <summary>Opens a modeless dialog by its tag and checks which form the module chose.</summary>
        public static T Open<T>(MainWindow main, string tag) where T : Form { return Assert.IsType<T>(Open(main, tag)); }

        /// <summary>Presses a dialog's button that must hide the dialog, then closes the dialog.</summary>
        public static void Accept(Button ok)
        {
            Form dlg = ok.FindForm();
            ok.PerformClick();
            Assert.False(dlg.Visible);
            dlg.Close();
        }

        /// <summary>Presses a button that must answer with a message box; closes it; false when none came.</summary>
        public static bool PressExpectingMessage(Button button) { return ExpectingMessage(button.PerformClick); }

        /// <summary>Does what may answer with a message box; closes and disposes it (a box left undisposed may crash
        /// Mono's GDI+ at exit); false when none came.</summary>
        public static bool ExpectingMessage(Action act)
        {
            Form seen = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    seen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (seen == null) return;
                    timer.Stop();
                    seen.Close();
                };
                timer.Start();
                act();
                timer.Stop();
            }
            seen?.Dispose();
            return seen != null;
        }

        /// <summary>Runs act while a timer answers each window it opens (answer: true when handled); a window nobody
        /// answers: the modal ones are closed after 10 s so the test fails instead of hanging.</summary>
        public static void Answering(Func<Form, bool> answer, Action act)
        {
            var done = new HashSet<Form>();
            int ticks = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (++ticks > 200) foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToList())
                        if (answer(f)) done.Add(f);
                };
                timer.Start();
                act();
                timer.Stop();
            }
        }

        /// <summary>Runs act; every message box it raises is closed and disposed, other windows go to answer;
        /// returns how many boxes came.</summary>
        public static int CountingMessages(Action act, Func<Form, bool> answer = null)
        {
            var boxes = new List<Form>();
            Answering(f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return answer != null && answer(f);
                boxes.Add(f);
                f.Close();
                return true;
            }, act);
            boxes.ForEach(f => f.Dispose());
            return boxes.Count;
        }

        // An import's windows: the folder picker (a plain form whose accept button is enabled) and the unit system.
        public static bool AnswerImport(Form f)
        {
            if (f.GetType() == typeof(Form) && f.AcceptButton is Button && ((Button)f.AcceptButton).Enabled) { ((Button)f.AcceptButton).PerformClick(); return true; }
            if (f is CymeVio.UnitSystemImport) { Find<Button>(f, "btnApply").PerformClick(); return true; }
            return false;
        }

        // A key the job must have stored (0 is none).
        public static uint Stored(uint key)
        {
            Assert.NotEqual(0u, key);
            return key;
        }

        public static uint LoadSetKey(DBAdapter db, string name)
        {
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            return (sets ?? new uint[0]).FirstOrDefault(k => { var s = new T_LSET_CS(); return db.loadAdapter.GetLset(k, s) && s.strName == name; });
        }

        public static uint BndrSetKey(DBAdapter db, string name)
        {
            uint[] sets;
            db.bndrAdapter.GetBsetKeyList(out sets);
            return (sets ?? new uint[0]).FirstOrDefault(k => { var s = new T_BSET_CS(); return db.bndrAdapter.GetBset(k, s) && s.strName == name; });
        }

        // The model's only load set, which must bear the name; its key.
        public static uint OnlyLoadSet(DBAdapter db, string name)
        {
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            var l = new T_LSET_CS();
            Assert.True(db.loadAdapter.GetLset(sets.Single(), l));
            Assert.Equal(name, l.strName);
            return sets[0];
        }

        // The model's only boundary set, which must bear the name; its key.
        public static uint OnlyBndrSet(DBAdapter db, string name)
        {
            uint[] sets;
            db.bndrAdapter.GetBsetKeyList(out sets);
            var b = new T_BSET_CS();
            Assert.True(db.bndrAdapter.GetBset(sets.Single(), b));
            Assert.Equal(name, b.strName);
            return sets[0];
        }

        public static uint[] NodeKeys(DBAdapter db)
        {
            uint[] keys;
            db.meshAdapter.GetNodeKeyList(out keys);
            return keys ?? new uint[0];
        }

        public static uint[] ElemKeys(DBAdapter db)
        {
            uint[] keys;
            db.meshAdapter.GetElemKeyList(out keys);
            return keys ?? new uint[0];
        }

        /// <summary>The elements, of the given type only when one is given.</summary>
        public static T_ELEM_CS[] Elems(DBAdapter db, int type = -1)
        {
            return ElemKeys(db).Select(k => { var e = new T_ELEM_CS(); Assert.True(db.meshAdapter.GetElem(k, e)); return e; })
                .Where(e => type < 0 || e.nType == type).ToArray();
        }

        /// <summary>Draws a polyline with LINE on the command line (the "x,z" points, then an empty line); returns its new curves.</summary>
        public static uint[] Line(MainWindow main, params string[] points)
        {
            uint[] before, after;
            DBAdapter.GetDocPoint().geomAdapter.GetCurvKeyList(out before);
            foreach (string line in new[] { "LINE" }.Concat(points).Concat(new[] { "" })) main.CommandLine.Execute(line);
            DBAdapter.GetDocPoint().geomAdapter.GetCurvKeyList(out after);
            return after.Except(before).ToArray();
        }

        /// <summary>Draws a closed polygon with LINE and makes the surface bounded by its curves with SURFACE.</summary>
        public static void Surface(MainWindow main, params string[] corners)
        {
            uint[] curves = Line(main, corners.Concat(new[] { corners[0] }).ToArray());
            Form dlg = Open(main, "SURFACE");
            Find<SelectButton>(dlg, "btnSelectEdges").Checked = true;
            main.CommandLine.Execute(string.Join(" ", curves));
            Find<Button>(dlg, "btnApply").PerformClick();
            dlg.Close();
        }

        public static T_MESH_CS MeshNamed(DBAdapter db, string name)
        {
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            return (keys ?? new uint[0]).Select(k => { var m = new T_MESH_CS(); db.meshAdapter.GetMesh(k, m); return m; }).FirstOrDefault(m => m.strName == name);
        }
    }
}
