using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using LCT.Common;
using Nova.Control.GuidGrouper;
using Nova.LCT.Communication;
using Nova.LCT.UI;
using Xunit;

// The windows share the UI thread's statics (the operator of the smart-setting steps, the remembered
// settings): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NovaLCT.Tests
{
    /// <summary>
    /// The main window as Program builds it, shown, with the message loop pumped on demand. Message
    /// boxes are answered by <see cref="Answer"/> and their texts kept in <see cref="Messages"/>.
    /// </summary>
    internal sealed class TestWindow : IDisposable
    {
        public readonly LCTServerOperator Operator;
        public readonly Form MainForm;
        public readonly UC_ConfigGuid Guid;
        public readonly List<string> Messages = new List<string>();
        /// <summary>How a message box with the given text is answered.</summary>
        public Func<string, DialogResult> Answer = text => DialogResult.OK;
        private readonly Timer _boxWatcher = new Timer();

        /// <param name="settingsFile">the simulated controllers; null: LCTServer.xml beside the tests</param>
        public TestWindow(string settingsFile = null, string lanFileName = null)
        {
            Operator = settingsFile == null ? new LCTServerOperator() : new LCTServerOperator(settingsFile);
            MainForm = Program.CreateMainForm(Operator, lanFileName);
            Guid = MainForm.Controls.OfType<UC_ConfigGuid>().Single();
            _boxWatcher.Interval = 50;
            _boxWatcher.Tick += AnswerMessageBoxes;
            _boxWatcher.Start();
            MainForm.Show();
            Pump();
        }

        public static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>The control of type T named name inside parent.</summary>
        public static T Get<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>A private field of owner (reflection).</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// LCTServer.xml beside the tests (two controllers side by side, 32x16 modules, 4x4 modules per
        /// scan board = 128x64, 2x2 boards = 256x128), its controllers changed, written to a temp file.
        /// </summary>
        public static string Settings(Action<List<XElement>> change)
        {
            XDocument doc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LCTServer.xml"));
            change(doc.Descendants("Controller").ToList());
            string file = Path.Combine(Path.GetTempPath(), "settings-" + System.Guid.NewGuid().ToString("N") + ".xml");
            doc.Save(file);
            return file;
        }

        /// <summary>LCTServer.xml with these elements of every controller set: name, value, name, value, ...</summary>
        public static string Settings(params object[] nameValues)
        {
            return Settings(cs => cs.ForEach(c => Set(c, nameValues)));
        }

        /// <summary>Sets the controller's (first) elements of these names: name, value, name, value, ...</summary>
        public static void Set(XElement controller, params object[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                controller.Descendants((string)nameValues[i]).First().Value = nameValues[i + 1].ToString();
            }
        }

        public static ChipInfo Chip(TestWindow window, int addr)
        {
            return window.Operator.LedInf.ChipInfoList[addr];
        }

        /// <summary>The step list's items of the controllers.</summary>
        public static List<GuidItem> ControllerItems(TestWindow window)
        {
            return All(window.Find<SingleGuidGrouper>("grouper_Controller")).OfType<GuidItem>().ToList();
        }

        public static List<string> RecordReplies(TestWindow window)
        {
            // Recorded before the main control handles a reply, so replies it brings about come after it.
            List<string> replies = new List<string>();
            window.Operator.ReplyReceived -= window.Guid.UpdateControl;
            window.Operator.ReplyReceived += (addr, info, res) => replies.Add(addr + ":" + info + ":" + res);
            window.Operator.ReplyReceived += window.Guid.UpdateControl;
            return replies;
        }

        /// <summary>The control of type T (and name, if given) in the main window or an open form.</summary>
        public T Find<T>(string name = null) where T : System.Windows.Forms.Control
        {
            return Application.OpenForms.Cast<Form>().SelectMany(f => new[] { f }.Concat(All(f)))
                .OfType<T>().First(c => name == null || c.Name == name);
        }

        /// <summary>Runs the message loop for the given time.</summary>
        public void Pump(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Runs the message loop until the condition holds (true) or the time is up (false).</summary>
        public bool WaitFor(Func<bool> condition, int timeoutMilliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>A click as the user gives it, then the replies it brings.</summary>
        public void Click(System.Windows.Forms.Control control)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
            Pump();
        }

        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                if (box.Tag as string == "answered")
                {
                    continue;
                }
                box.Tag = "answered";
                Messages.Add(text);
                DialogResult result = Answer(text);
                Button button = All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == result)
                    ?? All(box).OfType<Button>().First();
                button.PerformClick();
            }
        }

        public void Dispose()
        {
            _boxWatcher.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != MainForm).ToList())
            {
                form.Dispose();
            }
            MainForm.Dispose();
            _boxWatcher.Dispose();
        }
    }
}
