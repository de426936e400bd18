using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bitmap2Gcode;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    /// <summary>
    /// Base of the tests that drive the program's forms. Each test gets its own working folder
    /// (where config.ini, text.png and a.cnc live) and a timer that answers dialogs as a user
    /// would: it closes the activation dialog with OK, hands other dialogs to OnDialog, and
    /// closes message boxes and file dialogs, keeping the messages they showed.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public const string Config = "[setting]\nmaxsize=10\nround=0.01\nfirerate=600\nlifttop=2\notherside=0\nlineTo=1\nX=0\nY=0\n";
        protected static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "b2g-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> Messages = new List<string>();
        protected Action<Form> OnDialog;
        protected MainForm Main;
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        private Process grbl;

        protected UiTest()
        {
            Directory.CreateDirectory(Dir);
            foreach (string f in new[] { "potrace.exe", "CsPotrace.dll", "vcredist_x64.exe" })
                File.Copy(Path.Combine(Base, f), Path.Combine(Dir, f));
            Environment.CurrentDirectory = Dir;
            Environment.SetEnvironmentVariable("GRBL_PORT", Path.Combine(Dir, "tty"));
            closer.Tick += (s, e) => AnswerDialogs();
            closer.Start();
        }

        private readonly HashSet<Form> seen = new HashSet<Form>();

        // A dialog is answered on the tick after it was first seen, once its modal loop runs.
        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is MainForm || !f.Visible || seen.Add(f)) continue;
                if (f is ActivationF) f.DialogResult = DialogResult.OK;
                else if (f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages) Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    if (f.InvokeRequired) f.BeginInvoke((Action)f.Close); else f.Close();
                }
                else if (OnDialog != null) OnDialog(f);
            }
        }

        /// <summary>Starts the main window as Program.Main does, behind the activation dialog.</summary>
        protected MainForm Start(string config = Config)
        {
            File.WriteAllText("config.ini", config);
            Main = new MainForm();
            Main.Show();
            Pump(() => Main.Visible);
            return Main;
        }

        /// <summary>Lets the UI thread handle its messages until done() holds.</summary>
        protected static void Pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Pump(() => DateTime.Now > end);
        }

        protected static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        protected static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler as its control does.</summary>
        protected static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        protected string Generated
        {
            get { return Get<System.Text.StringBuilder>(Main, "strBuff").ToString(); }
        }

        /// <summary>Saves a picture that the test draws on a white ground, and returns its path.</summary>
        protected string Picture(int width, int height, Action<Bitmap> draw)
        {
            string path = Path.Combine(Dir, "pic" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                draw(bmp);
                bmp.Save(path);
            }
            return path;
        }

        /// <summary>Opens a picture as the open dialog does when the user picks it.</summary>
        protected void Open(string path)
        {
            Get<OpenFileDialog>(Main, "openFileDialog").FileName = path;
            Call(Main, "openFileDialog_FileOk", Main, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>Starts the GRBL controller stand-in as the README does.</summary>
        protected string StartGrbl()
        {
            string port = Path.Combine(Dir, "tty");
            ProcessStartInfo psi = new ProcessStartInfo("sh", "\"" + Path.Combine(Base, "grbl", "start.sh") + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["GRBL_PORT"] = port;
            psi.EnvironmentVariables["GRBL_LOG"] = Path.Combine(Dir, "grbl.log");
            grbl = Process.Start(psi);
            Pump(() => File.Exists(port));
            return port;
        }

        /// <summary>Every line that the controller received.</summary>
        protected string[] Received
        {
            get
            {
                string log = Path.Combine(Dir, "grbl.log");
                return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
            }
        }

        protected void Connect()
        {
            StartGrbl();
            Click(Main, "RefreshBu_Click");
            Click(Main, "connectBu_Click");
            Assert.True(PortOpen);
        }

        protected bool PortOpen
        {
            get
            {
                object port = Get<object>(Main, "serialPort1");
                return (bool)port.GetType().GetProperty("IsOpen").GetValue(port);
            }
        }

        public void Dispose()
        {
            if (Main != null && !Main.IsDisposed)
            {
                Set(Main, "isAutoSend", false);
                Main.Close();
                Main.Dispose();
            }
            closer.Dispose();
            if (grbl != null && !grbl.HasExited) grbl.Kill();
            Application.DoEvents();
            Environment.CurrentDirectory = Base;
            Directory.Delete(Dir, true);
        }
    }
}
