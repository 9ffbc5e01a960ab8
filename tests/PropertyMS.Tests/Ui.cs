using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PropertyMS.Tests
{
    /// <summary>
    /// One UI thread with a message loop for every form of the tests; actions run on it through Invoke.
    /// </summary>
    public static class Ui
    {
        private static Control invoker;
        private static int loopsEnded;

        public static void Start()
        {
            if (invoker != null) return;
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                var h = invoker.Handle;
                ready.Set();
                // the program ends a loop with Application.Exit; the next test's forms run on a new loop of the same
                // thread (Mono posts the quit of a later Exit to a window of the first UI thread)
                while (true)
                {
                    Application.Run();
                    Interlocked.Increment(ref loopsEnded);
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        /// <summary>A fixture's end: closes every form (Main's pages may show "主页面不能关闭！"), their dialogs released
        /// first; the UI thread stays for the next fixture.</summary>
        public static void Stop()
        {
            Release();
            Dialogs.Run(() => { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) { try { f.Dispose(); } catch { } } });
        }

        /// <summary>Makes the dialogs that the open forms own (closed ones too: ShowDialog leaves them undisposed), and the
        /// dialogs those own, ownerless before an owner is disposed: Mono's finalizer of an owned form lays out its disposed
        /// owner and ends the process (GDI+ InvalidParameter).</summary>
        public static void Release()
        {
            Run(() => { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) Release(f); });
        }

        private static void Release(Form owner)
        {
            foreach (var o in owner.OwnedForms) { Release(o); o.Owner = null; }
        }

        /// <summary>The number of message loops that have ended so far, for LoopEnded.</summary>
        public static int LoopsEnded { get { return Volatile.Read(ref loopsEnded); } }

        /// <summary>Whether the program ended its message loop (Application.Exit) after LoopsEnded was "before", within the time.</summary>
        public static bool LoopEnded(int before, int milliseconds)
        {
            var deadline = DateTime.Now.AddMilliseconds(milliseconds);
            while (LoopsEnded == before)
            {
                if (DateTime.Now > deadline) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Runs f on the UI thread. A modal box that f opens and nobody answers fails the call after two
        /// minutes: the box is closed (its nested message loop still runs this thread's invokes) and its text reported.</summary>
        public static T Get<T>(Func<T> f)
        {
            if (!invoker.InvokeRequired) return f();
            T result = default(T);
            Exception error = null;
            var ar = invoker.BeginInvoke((MethodInvoker)(() => { try { result = f(); } catch (Exception e) { error = e; } }));
            if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)))
            {
                var texts = new List<string>();
                invoker.BeginInvoke((MethodInvoker)(() =>
                {
                    foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible).ToList())
                    {
                        texts.Add(Dialogs.MessageText(m));
                        m.DialogResult = DialogResult.Cancel;
                    }
                })).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                throw new TimeoutException("the UI call did not return; unanswered: " + string.Join(" | ", texts));
            }
            if (error != null) throw new TargetInvocationException(error.Message, error);
            return result;
        }

        public static void Run(Action a) { Get(() => { a(); return 0; }); }

        public static IAsyncResult Begin(Action a, Action<Exception> onError)
        {
            return invoker.BeginInvoke((MethodInvoker)(() => { try { a(); } catch (Exception e) { onError(e); } }));
        }

        /// <summary>A control by name anywhere inside the form (call on the UI thread).</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            var c = parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            if (c == null) throw new ArgumentException(parent.Name + " has no " + typeof(T).Name + " " + name);
            return c;
        }

        /// <summary>A field of a form (private or not), e.g. a DataTable or an ID it keeps.</summary>
        public static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(o);
            }
            throw new ArgumentException(o.GetType().Name + " has no field " + name);
        }

        /// <summary>Sets a field of a form (private or not, also of a base class), e.g. the EditID a click would set.</summary>
        public static void SetField(object o, string name, object value)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new ArgumentException(o.GetType().Name + " has no field " + name);
        }

        /// <summary>Calls a method of a form (or of a base class) by name, as its event would (handlers take (null, EventArgs.Empty)).</summary>
        public static object Call(object o, string method, params object[] args)
        {
            var m = Types(o).SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        private static IEnumerable<Type> Types(object o)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType) yield return t;
        }

        /// <summary>Every control inside c, at any depth (call on the UI thread).</summary>
        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (var x in All(k)) yield return x;
            }
        }

        /// <summary>Opens a page of Main as its buttons do (answering the boxes it shows) and returns the hosted form.</summary>
        public static Form OpenPage(Main main, string className, string title)
        {
            Dialogs.Run(() => main.openpage(className, title, "PropertyMS.Setting." + className));
            return Get(() => (Form)Find<TabControl>(main, "tabControl1").TabPages[className].Controls[0]);
        }
    }

    /// <summary>
    /// Runs an action on the UI thread and answers the modal dialogs it opens: each dialog is given to
    /// the handler (default: a message box is answered Yes/OK and its text recorded).
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action action, Func<Form, bool> handler = null, DialogResult answer = DialogResult.None, int timeoutSeconds = 60)
        {
            var texts = new List<string>();
            Exception error = null;
            var before = Ui.Get(() => new HashSet<Form>(Application.OpenForms.Cast<Form>()));
            var handled = new HashSet<Form>();
            var ar = Ui.Begin(action, e => error = e);
            var deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!ar.IsCompleted)
            {
                if (DateTime.Now > deadline) throw new TimeoutException("dialog not answered; seen: " + string.Join(" | ", texts));
                Thread.Sleep(50);
                Ui.Run(() =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (before.Contains(f) || handled.Contains(f) || !f.Visible || !f.Modal) continue;
                        handled.Add(f);
                        if (IsMessageBox(f))
                        {
                            texts.Add(MessageText(f));
                            f.DialogResult = answer != DialogResult.None ? answer : DefaultAnswer(f);
                        }
                        else if (handler == null || !handler(f))
                        {
                            texts.Add(f.Name);
                            f.Close();
                        }
                    }
                });
            }
            if (error != null) throw new TargetInvocationException(error.Message, error);
            return texts;
        }

        /// <summary>
        /// Answers Mono's Open/Save file dialog (a CommonDialog+DialogForm) by typing the path into its file-name box
        /// and pressing its accept button; leaves the ProgressForm to close itself.
        /// </summary>
        public static Func<Form, bool> FileDialog(string path)
        {
            return f =>
            {
                if (f.Name == "ProgressForm") return true;
                if (f.GetType().Name != "DialogForm") return false;
                Ui.All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            };
        }

        private static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        internal static string MessageText(Form f)
        {
            foreach (var fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string) && fi.Name.Contains("text") && !fi.Name.Contains("caption"))
                    return (string)fi.GetValue(f);
            return f.Text;
        }

        private static DialogResult DefaultAnswer(Form f)
        {
            foreach (var fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(MessageBoxButtons))
                {
                    var b = (MessageBoxButtons)fi.GetValue(f);
                    if (b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel) return DialogResult.Yes;
                    if (b == MessageBoxButtons.RetryCancel) return DialogResult.Retry;
                    if (b == MessageBoxButtons.AbortRetryIgnore) return DialogResult.Ignore;
                }
            return DialogResult.OK;
        }
    }
}
