using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace JalteZo.Tests
{
    /// <summary>
    /// Keeps the settings of the test run in a folder of its own, so the tests neither read nor
    /// change the user's settings.
    /// </summary>
    [SetUpFixture]
    public class SettingsFolder
    {
        public static string Path;

        [SetUp]
        public void Isolate()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "JalteZo.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            // Mono's settings provider keeps user.config below XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path);
        }

        [TearDown]
        public void Remove()
        {
            Directory.Delete(Path, true);
        }
    }

    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Any).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>Forgets every saved setting: the next read gives the defaults.</summary>
        public static void ResetSettings()
        {
            foreach (string dir in Directory.GetDirectories(SettingsFolder.Path)) Directory.Delete(dir, true);
            Properties.Settings.Default.Reload();
        }

        /// <summary>Writes the lines as a Shift-JIS log file and returns its path.</summary>
        public static string WriteLog(params string[] lines)
        {
            string path = Path.Combine(SettingsFolder.Path, Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>
        /// Opens the file as File > Open does after its dialog; the returned watcher has answered
        /// the boxes that opening showed.
        /// </summary>
        public static ModalWatcher OpenLog(formMain main, string path)
        {
            using (ModalWatcher boxes = new ModalWatcher(DialogResult.OK))
            {
                Call(main, "OpenLogFile", path);
                return boxes;
            }
        }

        /// <summary>A main window as the program starts it, shown and loaded.</summary>
        public static formMain ShowMain()
        {
            formMain main = new formMain();
            main.Show();
            Application.DoEvents();
            return main;
        }
    }

    /// <summary>
    /// Answers every modal window that opens while it is alive, so no test waits on one. The
    /// handler gets each new modal form once and closes it; what it saw stays in Seen.
    /// </summary>
    class ModalWatcher : IDisposable
    {
        readonly Timer m_Timer = new Timer { Interval = 50 };
        readonly Func<Form, DialogResult> m_Answer;
        public readonly List<Form> Seen = new List<Form>();
        public readonly List<string> Messages = new List<string>();

        public ModalWatcher(Func<Form, DialogResult> answer)
        {
            m_Answer = answer;
            m_Timer.Tick += Tick;
            m_Timer.Start();
        }

        public ModalWatcher(DialogResult answer) : this(f => answer)
        {
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (!f.Modal || !f.Visible || Seen.Contains(f)) continue;
                Seen.Add(f);
                // Mono's message box keeps its text in a private field.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                DialogResult answer = m_Answer(f);
                if (answer != DialogResult.None) f.DialogResult = answer;
            }
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}
