/*
 * Tests the main window over two simulated controllers: its six step pages, the per-controller
 * items, navigation and item marking, the coloured reply log, the language file, the settings file
 * and saving to flash. Each test opens its own TestWindow, drives it with Click and the simulated
 * controller calls on Operator.ICtrler, then uses WaitFor or Pump so that queued replies reach the
 * UI before asserting. Private state such as the log's items and the simulated flash is read by
 * reflection through Field. StaticTexts snapshots the static strings that a language switch
 * rewrites, so the English test leaves the defaults in place for the other tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotNetRemoting;
using LCT.Common;
using Nova.Control;
using Nova.Control.GuidGrouper;
using Nova.LCT.UI;
using Nova.Windows.Forms;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The main window as Program builds it, over the simulated controllers of LCTServer.xml.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// A path in the temp folder that no test creates, passed as the controllers file when a
        /// window must start with no controller at all.
        /// </summary>
        private static string NoControllers
        {
            get { return Path.Combine(Path.GetTempPath(), "no-such-controllers.xml"); }
        }

        /// <summary>
        /// The English language file, expected beside the test binaries; the language test asserts
        /// that it exists before loading it.
        /// </summary>
        private static string EnglishFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "English.xml"); }
        }

        /// <summary>The log's lines with their colours (the list keeps them privately: reflection).</summary>
        private static List<Tuple<string, Color>> LogLines(TestWindow window)
        {
            // The log is found by control name, so renaming it in the designer breaks every test
            // that reads the log.
            DotNetListBox log = window.Find<DotNetListBox>("dotNetListBox_OperResult");
            // The item type is never named here, so its public Text and Color fields are read by
            // name; if either field is renamed, GetField returns null and GetValue throws a
            // NullReferenceException.
            return Field<IList>(log, "_items").Cast<object>().Select(i => Tuple.Create(
                (string)i.GetType().GetField("Text").GetValue(i), (Color)i.GetType().GetField("Color").GetValue(i))).ToList();
        }

        [Fact]
        public void Start_CreatesTheSixStepPagesAndOneItemPerController()
        {
            using (TestWindow window = new TestWindow())
            {
                List<System.Windows.Forms.Control> controls = TestWindow.All(window.MainForm).ToList();
                Assert.Single(controls.OfType<ConfigGuid_ProgramCtrl>());
                Assert.Single(controls.OfType<ConfigGuid_ModuleAutoSetting>());
                Assert.Single(controls.OfType<ConfigGuid_ScannerInfo>());
                Assert.Single(controls.OfType<ConfigGuid_AssignerInfo>());
                Assert.Single(controls.OfType<ConfigGuid_Controller>());
                Assert.Single(controls.OfType<ConfigGuid_SystemParam>());

                List<GuidItem> items = ControllerItems(window);
                // The simulated controllers file declares two controllers, so ChipCount is 2 and
                // there is one load item per controller.
                Assert.Equal(2, window.Operator.LedInf.ChipCount);
                // Items are numbered from 0 and keep the default language's text because no
                // language file is given.
                Assert.Equal(new[] { "控制器0带载信息", "控制器1带载信息" }, items.Select(i => i.Text));
            }
        }

        [Fact]
        public void ControllerList_AFailedLoadTypeClearsIt_ARefreshRebuildsItFromTheControllerCount()
        {
            using (TestWindow window = new TestWindow())
            {
                // A successful call leaves exactly one log line and keeps both controller items.
                window.Operator.ICtrler.SetAssignerFirst8CarryRows(0, 64);
                Assert.True(window.WaitFor(() => LogLines(window).Count == 1));
                Assert.Equal(2, ControllerItems(window).Count);

                // The test expects a reply for -1 to fail, and that failure to empty the
                // controller list.
                window.Operator.ICtrler.SetAssignerFirst8CarryRows(0, -1);
                Assert.True(window.WaitFor(() => ControllerItems(window).Count == 0));

                // Read back: every controller answers loadCtrllerInfoComplete (a program refresh).
                window.Operator.ReadAllParameters();
                // The rebuilt list is checked as soon as the ReadAllParameters line shows in the
                // log, so the list must already be rebuilt by the time that reply is logged.
                Assert.True(window.WaitFor(() => LogLines(window).Any(l => l.Item1.Contains("ReadAllParameters"))));
                Assert.Equal(new[] { "控制器0带载信息", "控制器1带载信息" }, ControllerItems(window).Select(i => i.Text));
            }
        }

        [Fact]
        public void Steps_LastNextAndItemClicks_ShowTheStepsPage_MarkItsItem_AndEnableLastNext()
        {
            using (TestWindow window = new TestWindow())
            {
                CrystalButton last = window.Find<CrystalButton>("crystalButton_Last");
                CrystalButton next = window.Find<CrystalButton>("crystalButton_Next");
                List<System.Windows.Forms.Control> pages = new List<System.Windows.Forms.Control>
                {
                    window.Find<ConfigGuid_ProgramCtrl>(), window.Find<ConfigGuid_ModuleAutoSetting>(),
                    window.Find<ConfigGuid_ScannerInfo>(), window.Find<ConfigGuid_AssignerInfo>(),
                    window.Find<ConfigGuid_Controller>(), window.Find<ConfigGuid_SystemParam>(),
                };
                // Index 4 is the controller step, which has no single item of its own; its
                // per-controller items are checked separately below, and the null makes shows skip
                // that slot.
                GuidItem[] stepItems =
                {
                    window.Find<GuidItem>("GuidItem_LoadProgram"), window.Find<GuidItem>("guidItem_ModuleInfo"),
                    window.Find<GuidItem>("guidItem_ScannerInfo"), window.Find<GuidItem>("guidItem_AssignerInfo"),
                    null, window.Find<GuidItem>("guidItem_BasicParam"),
                };
                // For step n, exactly page n is visible, Last is enabled unless n is 0, Next is
                // enabled unless n is 5, and only the item of step n is BeChosen. For example,
                // step 4 leaves both buttons enabled, and no step item is marked because slot 4 is
                // null.
                Action<int> shows = step =>
                {
                    Assert.Equal(new[] { step }, Enumerable.Range(0, pages.Count).Where(i => pages[i].Visible));
                    Assert.Equal(step > 0, last.Enabled);
                    Assert.Equal(step < pages.Count - 1, next.Enabled);
                    for (int i = 0; i < stepItems.Length; i++)
                    {
                        if (stepItems[i] != null)
                        {
                            Assert.Equal(i == step ? GuidItem.GuidStatus.BeChosen : GuidItem.GuidStatus.NotGuid, stepItems[i].CurGuidStatus);
                        }
                    }
                };

                // Five clicks on Next walk from page 0 to page 5, checking each page on the way.
                for (int step = 1; step < pages.Count; step++)
                {
                    window.Click(next);
                    shows(step);
                }
                // Last moves one page back from 5 to 4.
                window.Click(last);
                shows(4);
                // Clicking a step item jumps straight to its page, here from 4 to 2.
                window.Click(stepItems[2]);
                shows(2);

                // A controller item: the controller page, on that controller, and only that item marked.
                List<GuidItem> controllers = ControllerItems(window);
                window.Click(controllers[1]);
                shows(4);
                Assert.Equal(new[] { GuidItem.GuidStatus.NotGuid, GuidItem.GuidStatus.BeChosen }, controllers.Select(i => i.CurGuidStatus).ToArray());
                // The controller page also opens the tab of the clicked controller, index 1 here.
                Assert.Equal(1, window.Find<TabControl>("tabControl_Controller").SelectedIndex);

                window.Click(stepItems[0]);
                // Choosing any other step item clears the mark on the controller items.
                shows(0);
                Assert.All(controllers, i => Assert.Equal(GuidItem.GuidStatus.NotGuid, i.CurGuidStatus));
            }
        }

        [Fact]
        public void Log_OneLinePerReply_GreenOrRed_ScrolledToTheNewest_ClearEmptiesIt()
        {
            using (TestWindow window = new TestWindow())
            {
                DotNetListBox log = window.Find<DotNetListBox>("dotNetListBox_OperResult");
                // Address 0 is logged as controller 1, so the log numbers controllers from 1,
                // while the items number them from 0.
                window.Operator.ICtrler.SaveParasToFlash(0);
                // Address 7 is past the two simulated controllers, and its reply is logged as a
                // failure with OPT_ADDR_ERROR in red.
                window.Operator.ICtrler.SaveParasToFlash(7);
                Assert.True(window.WaitFor(() => log.Count == 2));

                List<Tuple<string, Color>> lines = LogLines(window);
                Assert.EndsWith("控制器1 SaveParasToFlash 成功", lines[0].Item1);
                Assert.EndsWith("控制器8 SaveParasToFlash 失败(OPT_ADDR_ERROR)", lines[1].Item1);
                Assert.Equal(new[] { Color.Green, Color.Red }, lines.Select(l => l.Item2));
                // The newest line, index 1, is selected, which scrolls the log to it.
                Assert.Equal(1, log.SelectedIndex);

                window.Click(window.Find<Button>("button_Clear"));
                Assert.Equal(0, log.Count);

                // The log keeps at most 2000 lines: the 2001st empties it.
                int seen = 0;
                // Replies are counted through the event rather than through the log, because the
                // log itself empties at the limit and cannot show that the 2001st reply arrived.
                window.Operator.ReplyReceived += (addr, info, res) => seen++;
                for (int i = 0; i < 2001; i++)
                {
                    window.Operator.ICtrler.SaveParasToFlash(0);
                }
                // 2001 round trips take a while, so this wait allows 30 seconds instead of the
                // default.
                Assert.True(window.WaitFor(() => seen == 2001, 30000));
                // The count ends at 0 and not 1, so the 2001st line is not kept after the log is
                // emptied.
                Assert.Equal(0, log.Count);
            }
        }

        /// <summary>
        /// Keeps the static texts of the wizard and of the message box (a language switch replaces
        /// them for the whole process) and puts them back on Dispose.
        /// </summary>
        private sealed class StaticTexts : IDisposable
        {
            /// <summary>
            /// Pairs each captured static field with its value at construction time.
            /// </summary>
            private readonly List<Tuple<FieldInfo, object>> _saved = new List<Tuple<FieldInfo, object>>();

            /// <summary>
            /// Scans every type in the wizard's assembly plus CustomMessageBox for writable static
            /// string and string[] fields. Const and readonly fields are skipped because they
            /// cannot be reassigned, and open generic types are skipped because their static fields
            /// cannot be read without type arguments.
            /// </summary>
            public StaticTexts()
            {
                foreach (Type type in typeof(UC_ConfigGuid).Assembly.GetTypes().Concat(new[] { typeof(CustomMessageBox) }))
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (!field.IsLiteral && !field.IsInitOnly && !type.ContainsGenericParameters
                            && (field.FieldType == typeof(string) || field.FieldType == typeof(string[])))
                        {
                            // Arrays are cloned so that a language switch writing into the same
                            // array cannot alter the snapshot; a shallow clone is enough because
                            // strings are immutable.
                            string[] array = field.GetValue(null) as string[];
                            _saved.Add(Tuple.Create(field, array != null ? array.Clone() : field.GetValue(null)));
                        }
                    }
                }
            }

            public void Dispose()
            {
                foreach (Tuple<FieldInfo, object> saved in _saved)
                {
                    // Writes every snapshot value back, so the next window starts with the default
                    // texts even after the English file replaced them.
                    saved.Item1.SetValue(null, saved.Item2);
                }
            }
        }

        [Fact]
        public void Language_TheStartsFile_TranslatesCaptionsAndTexts_AndReachesThePages_AMissingFileChangesNothing()
        {
            // Both windows run inside the snapshot so the English texts do not leak into tests
            // that expect the defaults.
            using (new StaticTexts())
            {
                // A language file that does not exist leaves the default texts unchanged, on the
                // buttons and on the controller items alike.
                using (TestWindow window = new TestWindow(null, Path.Combine(Path.GetTempPath(), "no-such-language.xml")))
                {
                    Assert.Equal("下一步", window.Find<CrystalButton>("crystalButton_Next").Text);
                    Assert.Equal("控制器0带载信息", ControllerItems(window)[0].Text);
                }

                Assert.True(File.Exists(EnglishFile));
                using (TestWindow window = new TestWindow(null, EnglishFile))
                {
                    Assert.Equal("Next", window.Find<CrystalButton>("crystalButton_Next").Text);
                    Assert.Equal("Save", window.Find<CrystalButton>("crystalButton_Finish").Text);
                    Assert.Equal("Control Program", window.Find<SingleGuidGrouper>("grouper_Program").GroupTitle);
                    Assert.Equal("System Program", window.Find<GuidItem>("GuidItem_LoadProgram").Text);
                    Assert.Equal(new[] { "Controller 0 Load", "Controller 1 Load" }, ControllerItems(window).Select(i => i.Text));
                    // The step pages: their captions (by the main control's section) and their own texts.
                    Assert.Equal("Change", window.Find<CrystalButton>("crystalButton_ChgProgram").Text);
                    // Translation also reaches combo box items inside the step pages, not only
                    // captions.
                    Assert.Equal("Manual brightness", window.Find<ComboBox>("comboBox_AdjustBrightType").Items[0]);
                }
            }
        }

        [Fact]
        public void Settings_AMissingOrUnreadableFileGivesTheDefaults()
        {
            // The wizard's settings file in the application data folder; deleting it and then
            // corrupting it covers both fallbacks.
            string file = ConstDefine.APPDATA_PATH + "\\GuidConfig.bin";
            // A freshly built GuidSysInfo supplies the default program folder to compare against.
            string defaultFolder = new GuidSysInfo().ProgramDataFolder;
            // The folder must exist, or File.Delete and File.WriteAllBytes throw
            // DirectoryNotFoundException on a clean machine.
            Directory.CreateDirectory(ConstDefine.APPDATA_PATH);
            File.Delete(file);
            using (TestWindow window = new TestWindow())
            {
                Assert.Equal(defaultFolder, window.Find<TextBox>("textBox_ProgramPath").Text);
            }

            // Five arbitrary bytes cannot be read as settings, so the window must fall back to the
            // defaults, including a selected program index of 0.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5 });
            using (TestWindow window = new TestWindow())
            {
                Assert.Equal(defaultFolder, window.Find<TextBox>("textBox_ProgramPath").Text);
                Assert.Equal(0, UC_ConfigGuid.GuidSysInf.SelProgramIndex);
            }
        }

        [Fact]
        public void Finish_SavesToTheFlashOfEveryController()
        {
            using (TestWindow window = new TestWindow())
            {
                window.Operator.ICtrler.SetSize(0, 200, 100);
                // Pump lets the reply to SetSize be handled before Finish is pressed.
                window.Pump();
                window.Click(window.Find<CrystalButton>("crystalButton_Finish"));
                // One SaveParasToFlash line per controller, two in all. In the flash check below,
                // controller 0 holds the new width of 200 while controller 1 keeps 256.
                Assert.True(window.WaitFor(() => LogLines(window).Count(l => l.Item1.Contains("SaveParasToFlash")) == 2));

                // What each simulated controller keeps in its flash (held privately: reflection).
                Assert.Equal(new[] { 200, 256 }, Field<IList<ChipInfo>>(window.Operator, "_flash").Select(c => c.controllerInfo.width));
                // No message box is raised on a normal save.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void Finish_WithNoController_SaysSoAndSendsNothing()
        {
            using (TestWindow window = new TestWindow(NoControllers))
            {
                window.Click(window.Find<CrystalButton>("crystalButton_Finish"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("当前无控制系统!", window.Messages[0]);
                // The 300 ms pump gives any command that went out by mistake time to be logged
                // before the test asserts that the log is empty.
                window.Pump(300);
                Assert.Empty(LogLines(window));
            }
        }
    }
}
