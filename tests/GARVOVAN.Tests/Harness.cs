using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARVOVAN.Tests
{
    /// <summary>
    /// Runs test code on one long-lived UI thread, so that the program's default form instances
    /// (My.Forms, per thread) and its static state stay the same from test to test. A dialog that
    /// opens while the code runs is answered with the next entry of Answers (OK when none is
    /// left), and its text is kept in Dialogs.
    /// </summary>
    public static class Ui
    {
        static Thread thread;
        static readonly AutoResetEvent ready = new AutoResetEvent(false);
        static Control marshal;
        public static readonly List<string> Dialogs = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        // File names for file dialogs, taken in turn (a file dialog is cancelled when none is left).
        public static readonly Queue<string> Files = new Queue<string>();
        /// <summary>
        /// Acts on the next dialogs as a user would (types, clicks); such a dialog is not also
        /// answered, so the action closes it.
        /// </summary>
        public static readonly Queue<Action<Form>> Actions = new Queue<Action<Form>>();

        public static void Run(Action action)
        {
            Start();
            Exception error = null;
            marshal.Invoke(new Action(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception("on the UI thread", error);
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>
        /// The program's main window, started once through the program's own start: on the Ui
        /// thread the default instance My.Forms.Frmmain is shown, so Frmmain_Load and StartLoad
        /// run on the sample die library that the build puts beside the tests (DieLib, TileLib).
        /// Every call then gives the same form back on die DEMO1 with its default values: the
        /// values stored by earlier tests (Temp\ProductStorage_*.xml) are dropped and the die is
        /// loaded again. Don't close it. Call it from a test or inside Ui.Run, e.g.
        ///     Ui.Run(() => { Frmmain main = Ui.Program(); main.LstTile.SelectedIndex = 1; ... });
        /// </summary>
        public static Frmmain Program()
        {
            return Run(() =>
            {
                Frmmain main = My.MyProject.Forms.Frmmain;
                string temp = System.IO.Path.Combine(Application.StartupPath, "Temp");
                if (!main.Visible)
                {
                    if (System.IO.Directory.Exists(temp)) System.IO.Directory.Delete(temp, true);
                    main.Show();
                }
                Globals.ProductStore = new ProductStorage();
                main.LstDie.SelectedIndex = -1;
                foreach (string f in System.IO.Directory.GetFiles(temp, "ProductStorage_*.xml")) System.IO.File.Delete(f);
                main.LstDie.SelectedItem = "DEMO1";
                return main;
            });
        }

        /// <summary>
        /// Runs action in the unlocked state that the About box's code gives, and locks again
        /// after: tests begin behind the lock and set this state themselves.
        /// </summary>
        public static void Unlocked(Action action)
        {
            Globals.glbDisplayLevel = 0;
            Globals.glb_stt_unlock = true;
            try { action(); }
            finally
            {
                Globals.glbDisplayLevel = 1;
                Globals.glb_stt_unlock = false;
            }
        }

        /// <summary>As Unlocked, with the screens that unlocking shows (the program's setGUIdisplay(0)).</summary>
        public static void Unlocked(Frmmain main, Action action)
        {
            Unlocked(() =>
            {
                try { Display(main, 0); action(); }
                finally { Display(main, 1); }
            });
        }

        /// <summary>Locks the program and shows its locked screens.</summary>
        public static void Lock(Frmmain main)
        {
            Globals.glbDisplayLevel = 1;
            Globals.glb_stt_unlock = false;
            Display(main, 1);
        }

        /// <summary>Drops the file at path on form, as a user drags it from a file manager.</summary>
        public static void Drop(Form form, string path)
        {
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(Form).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { drop });
        }

        static void Display(Frmmain main, byte level)
        {
            typeof(Frmmain).GetMethod("setGUIdisplay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { level });
            main.ToolStrip2.Enabled = true;
        }

        /// <summary>
        /// Runs body in the program started afresh in CIPS mode, as a user starts it with the shipped
        /// CipsScript\Config.xml switched to CIPS: in an application domain of its own (its own
        /// statics, window and stand-in dongles). A failure there comes back as its text.
        /// </summary>
        public static void Cips(CrossAppDomainDelegate body)
        {
            string config = System.IO.Path.Combine(Application.StartupPath, "CipsScript", "Config.xml");
            string shipped = System.IO.File.ReadAllText(config);
            System.IO.File.WriteAllText(config, shipped.Replace("<Guitype>PMU<", "<Guitype>CIPS<"));
            AppDomain cips = AppDomain.CreateDomain("CIPS", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                cips.SetData("body", body);
                cips.DoCallBack(() =>
                {
                    try { ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))(); }
                    catch (Exception ex) { AppDomain.CurrentDomain.SetData("error", ex.ToString()); }
                });
                string error = (string)cips.GetData("error");
                Assert.True(error == null, error);
            }
            finally
            {
                System.IO.File.WriteAllText(config, shipped);
                AppDomain.Unload(cips);
            }
        }

        static void Start()
        {
            if (thread != null) return;
            thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                var answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += (s, e) => AnswerDialog();
                answer.Start();
                ready.Set();
                Application.Run();
            });
            // The forms are disposed on their thread before the test domain unloads: Mono's X11
            // double buffers fail in their finalizers once X is gone, and the run then times out.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => marshal.Invoke(new Action(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                // Dialogs closed but never disposed are finalized now, while the display is there.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        static Form shown;
        static int ticks;

        static void AnswerDialog()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Modal) continue;
                if (Actions.Count > 0)
                {
                    Dialogs.Add(f.Text + ": " + Text(f));
                    Actions.Dequeue()(f);
                    return;
                }
                if (f.GetType().FullName.Contains("CommonDialog") && Files.Count > 0)
                {
                    // Mono's file dialog: the name typed into the box beside "File name:" is taken
                    // by its Open or Save button, once the dialog is in the file's folder (it starts
                    // in the Desktop folder, which a new machine may not have). It lists a folder on
                    // a worker thread, which fails when the dialog closes before the list is done;
                    // so the name is typed once the list is done, and not before half a second. The
                    // click runs after this tick, so that a message box it brings up is answered by
                    // the next ticks.
                    if (f != shown)
                    {
                        Dialogs.Add(f.Text + ": " + Text(f));
                        shown = f;
                        ticks = 0;
                    }
                    if (++ticks < 10 || Listing(f)) return;
                    object view = Field(Field(f, "owner"), "mwfFileView");
                    string folder = System.IO.Path.GetDirectoryName(Files.Peek());
                    if ((string)Field(view, "currentRealFolder") != folder)
                    {
                        // As a user picks the folder in the dialog's list.
                        view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, folder });
                        return;
                    }
                    Label label = f.Controls.OfType<Label>().First(l => l.Text == "File name:");
                    f.Controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < 10).Text = Files.Dequeue();
                    Button accept = f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
                    marshal.BeginInvoke(new Action(accept.PerformClick));
                    return;
                }
                Dialogs.Add(f.Text + ": " + Text(f));
                f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                return;
            }
        }

        // Whether the file dialog's folder list is still being made.
        static bool Listing(Form f)
        {
            return (Field(Field(Field(f, "owner"), "vfs"), "worker") as Thread)?.IsAlive ?? false;
        }

        static object Field(object o, string name)
        {
            for (Type t = o?.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (field != null) return field.GetValue(o);
            }
            return null;
        }

        static string Text(Control c)
        {
            // Mono's message box draws its text itself and keeps it in this field.
            var field = c.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (field != null) return (string)field.GetValue(c);
            string s = "";
            foreach (Control child in c.Controls) s += " " + child.Text + Text(child);
            return s.Trim();
        }
    }
}
