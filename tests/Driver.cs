using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ecoserversetupcs.Tests
{
    // A copy of stubs/server in a temp folder, and the program's window on it, driven through its
    // controls as a user would.
    sealed class Driver : IDisposable
    {
        public static readonly string Stubs = FindStubs();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "aemod-" + Guid.NewGuid().ToString("N"));
        public Form1 Form = new Form1();
        // The text of every message box shown, in order.
        public readonly List<string> Messages = new List<string>();

        public Driver(bool withServer = true)
        {
            Directory.CreateDirectory(Folder);
            if (withServer)
            {
                foreach (var dir in Directory.GetDirectories(Stubs, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dir.Replace(Stubs, Folder));
                foreach (var file in Directory.GetFiles(Stubs, "*", SearchOption.AllDirectories))
                    File.Copy(file, file.Replace(Stubs, Folder));
            }
            Form.Show();
            Choose(Folder);
        }

        // Closes the window and starts a new one on the same folder, as a user would the next day.
        public void Restart()
        {
            Form.Dispose();
            Form = new Form1();
            Form.Show();
            Choose(Folder);
        }

        static string FindStubs()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "server")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "stubs", "server");
        }

        // Picks the server folder through button2's folder dialog.
        public void Choose(string folder)
        {
            var dialog = (FolderBrowserDialog)typeof(Form1).GetField("folderBrowserDialog1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            dialog.SelectedPath = folder;
            Click("button2");
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        // Ticks the check boxes captioned with these option keys.
        public Driver Tick(params string[] keys)
        {
            foreach (var key in keys)
                Form.Controls.OfType<CheckBox>().Single(box => box.Text == key).Checked = true;
            return this;
        }

        // Clicks a button; every dialog it opens is answered with OK.
        public void Click(string button)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open == Form)
                        continue;
                    var text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                        Messages.Add((string)text.GetValue(open));
                    var ok = AllControls(open).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.Text == "OK");
                    if (ok != null)
                        ok.PerformClick();
                    else
                        open.Close();
                }
            };
            timer.Start();
            try
            {
                Control<Button>(button).PerformClick();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandchild in AllControls(child))
                    yield return grandchild;
            }
        }

        public string Full(string relative)
        {
            return Path.Combine(Folder, relative.Replace('\\', '/'));
        }

        public string[] Lines(string relative)
        {
            return File.ReadAllLines(Full(relative));
        }

        public string Text(string relative)
        {
            return File.ReadAllText(Full(relative));
        }

        // The entries of a list under Mods\AEmod, as paths relative to the server folder, or
        // null where the list does not exist.
        public string[] List(string name)
        {
            var file = Full(@"Mods\AEmod\" + name);
            if (!File.Exists(file))
                return null;
            return File.ReadAllLines(file).Select(l => l.Replace('\\', '/').Substring(Folder.Length + 1)).ToArray();
        }

        // Puts a file back to its stand-in original, as a game update does.
        public void PutBack(string relative)
        {
            File.Copy(Path.Combine(Stubs, relative.Replace('\\', '/')), Full(relative), true);
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
