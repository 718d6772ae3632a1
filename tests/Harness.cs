using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FavWonder.Tests
{
    /// <summary>
    /// Runs the program's forms in the test process as a user would drive them. The program keeps
    /// Users\ and settings.xml beside its executable, here the test host's folder: they are removed
    /// before and after each test. Modal dialogs are answered by queued actions, message boxes are
    /// recorded and closed, and the stand-in browser (stubs/) logs every address it is given.
    /// </summary>
    public class Harness : IDisposable
    {
        public static readonly string Dir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        public static readonly string Browser = Path.Combine(Stubs, "browser.sh");
        public readonly List<string> Messages = new List<string>();
        public readonly string BrowserLog = Path.Combine(Path.GetTempPath(), "favwonder-test-" + Guid.NewGuid() + ".log");
        private readonly Dictionary<string, Queue<Action<Form>>> answers = new Dictionary<string, Queue<Action<Form>>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool answering;
        private int unanswered;
        private readonly HashSet<Form> closed = new HashSet<Form>();

        static Harness()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Stubs, "bin") + ":" + path);
        }

        public Harness()
        {
            Clean();
            Environment.SetEnvironmentVariable("FAVWONDER_BROWSER_LOG", BrowserLog);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Dispose();
            }
            Clean();
            File.Delete(BrowserLog);
        }

        private static void Clean()
        {
            if (Directory.Exists(Path.Combine(Dir, "Users")))
            {
                Directory.Delete(Path.Combine(Dir, "Users"), true);
            }
            File.Delete(Path.Combine(Dir, "settings.xml"));
        }

        public static string UserFile(string user)
        {
            return Path.Combine(Dir, "Users", user + ".xml");
        }

        /// <summary>Queues what to do with the next modal form of this type.</summary>
        public void Answer(string form, Action<Form> action)
        {
            if (!answers.ContainsKey(form))
            {
                answers[form] = new Queue<Action<Form>>();
            }
            answers[form].Enqueue(action);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                string name = f.GetType().Name;
                if (name == "MessageBoxForm" && f.Visible && closed.Add(f))
                {
                    Messages.Add((string)Get(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (!answering && f.Modal && f.Visible && answers.ContainsKey(name) && answers[name].Count > 0)
                {
                    // Run outside the tick: the timer does not tick again while its handler runs,
                    // and the answer may open a message box of its own.
                    Action<Form> answer = answers[name].Dequeue();
                    answering = true;
                    f.BeginInvoke((MethodInvoker)delegate { answering = false; answer(f); });
                }
                else if (!answering && f.Modal && f.Visible && ++unanswered > 60)
                {
                    // A dialog that no answer was queued for fails the test instead of hanging it.
                    unanswered = 0;
                    Messages.Add("unanswered " + name);
                    f.Close();
                }
            }
        }

        private static FieldInfo FieldOf(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static object Get(object o, string field) { return FieldOf(o.GetType(), field).GetValue(o); }
        public static T Get<T>(object o, string field) { return (T)Get(o, field); }
        public static void Set(object o, string field, object value) { FieldOf(o.GetType(), field).SetValue(o, value); }

        /// <summary>Calls a method of the form by name, the overload taking this many arguments.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler as the control's event would.</summary>
        public static void Click(object o, string handler)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(x => x.Name == handler && x.GetParameters().Length == 2);
            Type args = m.GetParameters()[1].ParameterType;
            Call(o, handler, null, args == typeof(MouseEventArgs) ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : EventArgs.Empty);
        }

        /// <summary>Settings tab: Custom Browser, with this program's path typed in its dialog.</summary>
        public void ChooseCustom(Form1 form, string program)
        {
            Answer("CustomBrowser", f => { Get<TextBox>(f, "Path_textBox").Text = program; Get<Button>(f, "Ok_butt").PerformClick(); });
            Get<RadioButton>(form, "radioButtonCustom").PerformClick();
        }

        public static void Rename(Form dialog, string name)
        {
            Get<TextBox>(dialog, "name_textBox3").Text = name;
            Get<Button>(dialog, "RenameConfirm_btn").PerformClick();
        }

        /// <summary>Lets the window system answer for a moment, as it does between two user actions.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }
        }

        public Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>First start: the Create New User dialog is answered with this name.</summary>
        public Form1 StartNew(string user)
        {
            Answer("NewUser", f => { Get<TextBox>(f, "NewUserTextBox").Text = user; Get<Button>(f, "NUOK_butt").PerformClick(); });
            return Start();
        }

        /// <summary>
        /// Picks an item from a combo as a user does: SelectedIndexChanged follows by itself, the
        /// user combo's DropDown and SelectionChangeCommitted are raised here.
        /// </summary>
        public static void Pick(Form1 form, string combo, string item)
        {
            if (combo == "UsercomboBox") Click(form, "UsercomboBox_DropDown");
            Get<ComboBox>(form, combo).SelectedItem = item;
            if (combo == "UsercomboBox" || combo == "catcombobox1") Click(form, combo + "_SelectionChangeCommitted");
        }

        public static string[] Items(Form1 form, string combo)
        {
            return Get<ComboBox>(form, combo).Items.Cast<object>().Select(x => x.ToString()).ToArray();
        }

        public static string[] Texts(Menu menu)
        {
            return menu.MenuItems.Cast<MenuItem>().Select(x => x.Text).ToArray();
        }

        /// <summary>An Opera bookmark folder: its name, then pairs of site name and address.</summary>
        public static string Folder(string name, params string[] sites)
        {
            string text = "#FOLDER\n\tID=1\n\tNAME=" + name + "\n";
            for (int i = 0; i < sites.Length; i += 2)
            {
                text += "#URL\n\tID=2\n\tNAME=" + sites[i] + "\n\tURL=" + sites[i + 1] + "\n";
            }
            return text + "-\n";
        }

        /// <summary>Imports Opera bookmark folders the way Import Bookmarks &gt; Opera does.</summary>
        public static void Import(Form1 form, params string[] folders)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Opera Hotlist version 2.0\n\n" + string.Concat(folders));
            form.Opera_Load_Bookmarks(file);
            File.Delete(file);
        }

        public static Global_CatList Saved(string user)
        {
            return new Global_CatList(user).Load_Global_List(null);
        }

        /// <summary>The addresses the stand-in browser got, waiting until there are count of them.</summary>
        public string[] Opened(int count)
        {
            for (int i = 0; i < 100; i++)
            {
                string[] lines = File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog) : new string[0];
                if (lines.Length >= count) return lines;
                Thread.Sleep(100);
            }
            return File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog) : new string[0];
        }
    }

    /// <summary>A web server on this machine's loopback address: /name answers a page titled name.</summary>
    public class PageServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Address;

        public PageServer()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "127.0.0.1:" + port + "/";
            listener.Prefixes.Add("http://" + Address);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    string title = Uri.UnescapeDataString(c.Request.Url.AbsolutePath.Substring(1));
                    byte[] page = System.Text.Encoding.UTF8.GetBytes("<html><head><title>" + WebUtility.HtmlEncode(title) + "</title></head><body></body></html>");
                    c.Response.ContentType = "text/html; charset=utf-8";
                    c.Response.OutputStream.Write(page, 0, page.Length);
                    c.Response.Close();
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
