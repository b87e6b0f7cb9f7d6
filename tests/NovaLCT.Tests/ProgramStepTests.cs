/*
 * Drives the main window's program step through TestWindow. Each test arms an answer for the
 * dialog a page button will open, clicks that button and then records the simulated controllers'
 * replies, which read as "address:operation:result" strings. It then checks the reply order, the
 * ChipInfo values left in the Operator's LED info and the messages the window showed.
 * MakeProgramFolder and StandardFolder build temporary folders that hold the dictionary XML and
 * the files its records name. Dialogs answers each dialog from a polling timer, so the answer has
 * to be armed before the click that shows the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control;
using Nova.Control.Panel;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The program step (控制系统程序) of the main window as Program builds it: the program list,
    /// the program download to the simulated controllers or over the serial boot loader, the
    /// factory reset and the loading of a system config file.
    /// </summary>
    public class ProgramStepTests
    {
        /// <summary>A program folder: LCTDictionary.xml and its files (name → content).</summary>
        internal static string MakeProgramFolder(string dictionary, Dictionary<string, byte[]> files)
        {
            // A GUID-named folder under the temp path gives each call a new, empty folder, so
            // tests never see each other's files.
            string folder = Path.Combine(Path.GetTempPath(), "i4-program-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Passing a null dictionary leaves the folder without LCTDictionary.xml, which is the
            // case ProgramList_MissingDictionary_IsEmpty_AndChangeDoesNothing needs.
            if (dictionary != null)
            {
                File.WriteAllText(Path.Combine(folder, "LCTDictionary.xml"), dictionary);
            }
            // Keys are file names relative to the folder; being dictionary keys, no name can
            // appear twice.
            foreach (KeyValuePair<string, byte[]> file in files)
            {
                File.WriteAllBytes(Path.Combine(folder, file.Key), file.Value);
            }
            return folder;
        }

        /// <summary>
        /// Both records share the mcu, scanner and assigner files, but "Other" names missing.rbf as
        /// its controller file, which StandardFolder never writes. Choosing entry 1 therefore gives
        /// the missing-file message. The version attribute is what label_VersionNo shows.
        /// </summary>
        private const string Dictionary =
            "<LCTDictionary version=\"V2.1\">" +
            "<Record name=\"Standard\" mcu=\"mcu.bin\" scanner=\"scanner.rbf\" assigner=\"assigner.rbf\" controller=\"controller.rbf\"/>" +
            "<Record name=\"Other\" mcu=\"mcu.bin\" scanner=\"scanner.rbf\" assigner=\"assigner.rbf\" controller=\"missing.rbf\"/>" +
            "</LCTDictionary>";

        /// <summary>An MCU program whose board-type byte (the one before the last) is boardType.</summary>
        private static byte[] Mcu(byte boardType)
        {
            // Ten bytes with boardType at index 8. That length is the McuProgramSize the
            // successful download expects.
            return new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, boardType, 0 };
        }

        /// <summary>
        /// The files get the distinct sizes 10, 20, 30 and controllerFileLength (default 40), so
        /// each size field of a chip shows which file it came from. A controllerFileLength of 0
        /// writes an empty controller file.
        /// </summary>
        private static string StandardFolder(byte boardType = 0x00, int controllerFileLength = 40)
        {
            return MakeProgramFolder(Dictionary, new Dictionary<string, byte[]>
            {
                { "mcu.bin", Mcu(boardType) },
                { "scanner.rbf", new byte[20] },
                { "assigner.rbf", new byte[30] },
                { "controller.rbf", new byte[controllerFileLength] },
            });
        }

        /// <summary>Chooses the program folder with the page's Browse button (the folder dialog answered).</summary>
        internal static void ChooseProgramFolder(TestWindow window, string folder)
        {
            ConfigGuid_ProgramCtrl page = window.Find<ConfigGuid_ProgramCtrl>();
            // The answer targets the page's own FolderBrowserDialog and is armed before the Browse
            // click, so the timer finds that dialog once it is visible.
            Dialogs.ChooseFolder(Field<FolderBrowserDialog>(page, "folderBrowserDialog_ProgramPath"), folder);
            window.Click(window.Find<CrystalButton>("crystalButton_Browse"));
        }

        /// <summary>Loads a system config file with the page's button (the open dialog answered).</summary>
        internal static void LoadSystemConfigFile(TestWindow window, string file)
        {
            ConfigGuid_ProgramCtrl page = window.Find<ConfigGuid_ProgramCtrl>();
            // Same pattern as ChooseProgramFolder: arm the file answer first, then click the
            // button that opens the dialog.
            Dialogs.ChooseFile(Field<OpenFileDialog>(page, "openFileDialog_Open"), file);
            window.Click(window.Find<CrystalButton>("crystalButton_LoadSystemConfigFile"));
        }

        [Fact]
        public void ProgramList_ShowsTheFolderRecords_AndRemembersFolderAndEntry()
        {
            string folder = StandardFolder();
            using (TestWindow window = new TestWindow())
            {
                ChooseProgramFolder(window, folder);
                ComboBox list = window.Find<ComboBox>("comboBox_Program");
                Assert.Equal(folder, window.Find<TextBox>("textBox_ProgramPath").Text);
                Assert.Equal("V2.1", window.Find<Label>("label_VersionNo").Text);
                Assert.Equal(new[] { "Standard", "Other" }, list.Items.Cast<string>());
                // Selected while the first window is still open, so the second window started
                // below can show entry 1 again.
                list.SelectedIndex = 1;
            }
            // Started again: the folder and the chosen entry come back.
            using (TestWindow window = new TestWindow())
            {
                Assert.Equal(folder, window.Find<TextBox>("textBox_ProgramPath").Text);
                Assert.Equal(1, window.Find<ComboBox>("comboBox_Program").SelectedIndex);
            }
        }

        [Fact]
        public void ProgramList_MissingDictionary_IsEmpty_AndChangeDoesNothing()
        {
            // An empty folder without a dictionary.
            string folder = MakeProgramFolder(null, new Dictionary<string, byte[]>());
            using (TestWindow window = new TestWindow())
            {
                ChooseProgramFolder(window, folder);
                Assert.Empty(window.Find<ComboBox>("comboBox_Program").Items);
                List<string> replies = RecordReplies(window);
                window.Click(window.Find<CrystalButton>("crystalButton_ChgProgram"));
                // The pump gives any late reply or message time to arrive before the two lists are
                // checked for being empty.
                window.Pump(300);
                Assert.Empty(replies);
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void RadioBars_ClickingOneUnchecksTheOther_AndEnablesItsControls()
        {
            using (TestWindow window = new TestWindow())
            {
                RadioSeperateBar change = window.Find<RadioSeperateBar>("radioSeperateBar_ChgProgram");
                RadioSeperateBar reset = window.Find<RadioSeperateBar>("radioSeperateBar_ReturnInitSetting");
                CrystalButton changeButton = window.Find<CrystalButton>("crystalButton_ChgProgram");
                CrystalButton resetButton = window.Find<CrystalButton>("crystalButton_ReturnInit");
                // At start the change-program bar is the active one: its button is enabled and the
                // reset button is not.
                Assert.True(changeButton.Enabled);
                Assert.False(resetButton.Enabled);

                window.Click(reset);
                Assert.True(reset.CheckState);
                Assert.False(change.CheckState);
                Assert.True(resetButton.Enabled);
                Assert.False(changeButton.Enabled);
                // With the reset bar chosen, the program list is disabled together with the change
                // button.
                Assert.False(window.Find<ComboBox>("comboBox_Program").Enabled);

                window.Click(change);
                Assert.False(reset.CheckState);
                Assert.True(changeButton.Enabled);
                Assert.False(resetButton.Enabled);
            }
        }

        [Fact]
        public void ChangeProgram_SendsTheFourFilesToEveryControllerInTurn()
        {
            string folder = StandardFolder();
            using (TestWindow window = new TestWindow())
            {
                ChooseProgramFolder(window, folder);
                // Every confirmation is answered Yes, so the download goes ahead.
                window.Answer = text => DialogResult.Yes;
                List<string> replies = RecordReplies(window);
                window.Click(window.Find<CrystalButton>("crystalButton_ChgProgram"));

                // Controller 0's ReadAllParameters reply comes after the download, so waiting for
                // it means the download has finished.
                Assert.True(window.WaitFor(() => replies.Contains("0:ReadAllParameters:OPT_SUCCESS")));
                Assert.Equal("加载程序成功!", window.Messages.Last());
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // By size: the 10-byte mcu.bin is the MCU program, SenderFileSize 20 is
                    // scanner.rbf, AssignerFileSize 30 is assigner.rbf and ScannerFileSize 40 is
                    // controller.rbf.
                    Assert.Equal(10, chip.McuProgramSize);
                    Assert.Equal(20, chip.SenderFileSize);
                    Assert.Equal(30, chip.AssignerFileSize);
                    Assert.Equal(40, chip.ScannerFileSize);
                }
                // The expected first 11 replies are 1 + 4 + 4 + 2: Begin on controller 0, all four
                // stages on 0, then all four on 1, then End and SetDownloadFpgaOver on 0. Later
                // replies such as ReadAllParameters fall outside Take(11).
                string[] stages = { "DownloadMcuProgram", "SendSenderFileData", "SendAssignerFileData", "SendScannerFileData" };
                Assert.Equal(new[] { "0:BeginUpdateHardwareProgram:OPT_SUCCESS" }
                                 .Concat(stages.Select(s => "0:" + s + ":OPT_SUCCESS"))
                                 .Concat(stages.Select(s => "1:" + s + ":OPT_SUCCESS"))
                                 .Concat(new[] { "0:EndUpdateHardwareProgram:OPT_SUCCESS", "0:SetDownloadFpgaOver:OPT_SUCCESS" }),
                             replies.Take(11));
                // After the download the update flag is cleared, the temporary file under
                // FPGA_TEMP_PATH is removed and the change button is enabled again.
                Assert.False(window.Operator.ICtrler.IsUpdatingProgram);
                Assert.False(File.Exists(Nova.LCT.UI.ConstDefine.FPGA_TEMP_PATH + Nova.LCT.UI.ConstDefine.STR_MCU_FILE_SCAN));
                Assert.True(window.Find<CrystalButton>("crystalButton_ChgProgram").Enabled);
            }
        }

        [Fact]
        public void ChangeProgram_StopsWithItsMessage_OnMissingFile_WrongBoard_UnreadableFile_OrRefusedData()
        {
            // A copy of LCTServer.xml whose hardware identification is replaced, so the window
            // starts as that system. Only the wrong-board case uses it.
            string settings = Path.Combine(Path.GetTempPath(), "i4-3576-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(settings, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LCTServer.xml"))
                .Replace("<HardWareIdentification>Unknown<", "<HardWareIdentification>Talrerex3576_LED<"));
            string standard = StandardFolder();
            // A second standard folder of its own, whose assigner.rbf is kept locked during the
            // third case.
            string unreadable = Path.Combine(StandardFolder(), "assigner.rbf");
            // Each case gives a settings file (null for the default), a folder, an entry index, a
            // file to lock (or null) and the message expected.
            var cases = new[]
            {
                // The second entry names a controller file that is not there.
                new { Settings = (string)null, Folder = standard, Entry = 1, Lock = (string)null,
                      Message = "找不到待加载程序文件:" + standard + "\\missing.rbf" },
                // A 0xE0 program on a 3576 system.
                new { Settings = settings, Folder = StandardFolder(0xE0), Entry = 0, Lock = (string)null,
                      Message = "所选程序与当前系统不匹配!" },
                // A file held open by another with no sharing cannot be read.
                new { Settings = (string)null, Folder = Path.GetDirectoryName(unreadable), Entry = 0, Lock = unreadable,
                      Message = "文件解析出错!" + Path.GetDirectoryName(unreadable) + "\\assigner.rbf" },
                // An empty controller file: the controllers refuse it, the download ends failed.
                new { Settings = (string)null, Folder = StandardFolder(0x00, 0), Entry = 0, Lock = (string)null,
                      Message = "加载程序失败!" },
            };
            foreach (var c in cases)
            {
                // With FileShare.None the stream denies any other open of the file until the
                // case's using block disposes it.
                using (TestWindow window = new TestWindow(c.Settings))
                using (FileStream locked = c.Lock == null ? null : new FileStream(c.Lock, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    ChooseProgramFolder(window, c.Folder);
                    window.Find<ComboBox>("comboBox_Program").SelectedIndex = c.Entry;
                    window.Answer = text => DialogResult.Yes;
                    window.Click(window.Find<CrystalButton>("crystalButton_ChgProgram"));

                    // On failure the assertion text lists every message the window showed.
                    Assert.True(window.WaitFor(() => window.Messages.Contains(c.Message)), c.Message + " / " + string.Join(" | ", window.Messages));
                    window.Pump(300);
                    Assert.False(window.Operator.ICtrler.IsUpdatingProgram);
                    // After each failure no chip has recorded a controller file size, so no case
                    // got as far as storing a download.
                    Assert.True(window.Operator.LedInf.ChipInfoList.All(chip => chip.ScannerFileSize == 0));
                }
            }
        }

        [Fact]
        public void ChangeProgram_WithNoController_GoesOverTheChosenSerialPort()
        {
            string folder = StandardFolder();
            // The window starts from a settings path this test never creates; the test expects the
            // download to go through the serial port chooser.
            using (TestWindow window = new TestWindow(Path.Combine(Path.GetTempPath(), "no-such-controllers.xml")))
            {
                ChooseProgramFolder(window, folder);
                List<string> replies = RecordReplies(window);
                string port = null;
                // Armed before the click: takes the last port in the chooser's list, records it
                // and accepts the form.
                Dialogs.WhenShown(() => Application.OpenForms.OfType<FormComPort>().FirstOrDefault(), form =>
                {
                    ListBox ports = TestWindow.All(form).OfType<ListBox>().Single();
                    ports.SelectedIndex = ports.Items.Count - 1;
                    port = (string)ports.SelectedItem;
                    ((Button)form.AcceptButton).PerformClick();
                });
                window.Click(window.Find<CrystalButton>("crystalButton_ChgProgram"));

                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.NotNull(port);
                Assert.Equal("加载程序成功!", window.Messages[0]);
                window.Pump(200);
                // The serial route gives just these four replies, all at address 0, with none of
                // the per-controller stages.
                Assert.Equal(new[] { "0:Terminate:OPT_SUCCESS", "0:InitalizeDownLoadMcuBoot:OPT_SUCCESS",
                                     "0:DownloadMcuProgramBoot:OPT_SUCCESS", "0:TerminateDownLoadMcuBoot:OPT_SUCCESS" }, replies);
            }
        }

        [Fact]
        public void FactoryReset_RestoresEveryController_ThenRereadsParameters()
        {
            using (TestWindow window = new TestWindow())
            {
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // Refresh60Hz is set to 9 on every chip so the reread after the reset is
                    // visible: afterwards each chip holds 1 again.
                    chip.Refresh60Hz = 9;
                }
                List<string> replies = RecordReplies(window);
                window.Answer = text => DialogResult.Yes;
                // The reset bar must be chosen first, because otherwise the reset button is
                // disabled.
                window.Click(window.Find<RadioSeperateBar>("radioSeperateBar_ReturnInitSetting"));
                window.Click(window.Find<CrystalButton>("crystalButton_ReturnInit"));

                Assert.True(window.WaitFor(() => replies.Contains("0:ReadAllParameters:OPT_SUCCESS")));
                Assert.Equal(new[] { "0:ReturnInitSetting:OPT_SUCCESS", "1:ReturnInitSetting:OPT_SUCCESS" }, replies.Take(2));
                // StartsWith lets the message carry more text after the expected start.
                Assert.StartsWith("返回出厂设置成功!", window.Messages.Last());
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(1, chip.Refresh60Hz));
            }
        }

        [Fact]
        public void FactoryReset_AFailedReply_StopsWithTheFailureMessage()
        {
            using (TestWindow window = new TestWindow())
            {
                List<string> replies = RecordReplies(window);
                // Controller 1 answers its reset with a failure: its reply reaches the main control failed.
                window.Operator.ReplyReceived -= window.Guid.UpdateControl;
                // The guid's own handler is replaced by a wrapper that turns controller 1's
                // ReturnInitSetting result into OPT_FAILED and passes every other reply through
                // unchanged. The recorder added earlier still sees the real success.
                window.Operator.ReplyReceived += (addr, info, res) =>
                    window.Guid.UpdateControl(addr, info, addr == 1 && info == "ReturnInitSetting" ? FreamResults.OPT_FAILED : res);
                window.Answer = text => DialogResult.Yes;
                window.Click(window.Find<RadioSeperateBar>("radioSeperateBar_ReturnInitSetting"));
                window.Click(window.Find<CrystalButton>("crystalButton_ReturnInit"));

                Assert.True(window.WaitFor(() => window.Messages.Count == 2));
                Assert.Equal("返回出厂设置失败!", window.Messages[1]);
                window.Pump(300);
                // Exactly two replies: after the failure no ReadAllParameters follows.
                Assert.Equal(new[] { "0:ReturnInitSetting:OPT_SUCCESS", "1:ReturnInitSetting:OPT_SUCCESS" }, replies);
            }
        }

        /// <summary>
        /// A file written by the system parameter step loads into every controller (see
        /// SystemParamStepTests.SaveSystemConfig_WritesTheFileTheProgramStepLoadsBack); one that
        /// is not a system config file is refused.
        /// </summary>
        [Fact]
        public void LoadSystemConfigFile_NotAConfigFile_SaysItFailed_AndChangesNothing()
        {
            string bad = Path.Combine(Path.GetTempPath(), "i4-bad-" + System.Guid.NewGuid().ToString("N") + ".cng");
            // The root element is never closed, so the file is not well-formed XML.
            File.WriteAllText(bad, "<SystemConfig><BrightAutoAdjust>Time</BrightAutoAdjust>");
            using (TestWindow window = new TestWindow())
            {
                List<string> replies = RecordReplies(window);
                LoadSystemConfigFile(window, bad);
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("载入系统配置信息失败!", window.Messages[0]);
                window.Pump(200);
                Assert.Empty(replies);
                // Every chip still has Manual: nothing from the file, which names Time, was
                // applied.
                Assert.All(window.Operator.LedInf.ChipInfoList, c => Assert.Equal(BrightAutoAdjustType.Manual, c.BrightAutoAdjust));
            }
        }
    }

    /// <summary>
    /// Answers the common dialogs of the pages (under Mono they are forms of their own): the answer
    /// is prepared in the dialog's own controls and its OK/Open button is clicked.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>When find gives a shown form, answer runs on it (once).</summary>
        public static void WhenShown(Func<Form> find, Action<Form> answer)
        {
            // A Windows Forms timer, so Tick runs on the UI thread's message loop, including the
            // modal loop of a shown dialog.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = find();
                // The form may exist before it is shown; only a visible form is answered.
                if (form != null && form.Visible)
                {
                    // The timer is stopped and disposed before the answer runs, so the answer runs
                    // at most once even if it pumps messages itself.
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        private static Form FormOf(CommonDialog dialog)
        {
            // Reads CommonDialog's non-public instance field "form" by reflection. If no such
            // field exists, GetField returns null and the call throws.
            return (Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        public static void ChooseFolder(FolderBrowserDialog dialog, string folder)
        {
            WhenShown(() => FormOf(dialog), form =>
            {
                // The path is set on the dialog itself before its accept button closes it, so the
                // page reads it back from SelectedPath.
                dialog.SelectedPath = folder;
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        public static void ChooseFile(FileDialog dialog, string file)
        {
            WhenShown(() => FormOf(dialog), form =>
            {
                // FileDialog's non-public file-name combo and open/save button are used. This
                // serves both OpenFileDialog and SaveFileDialog, which derive from FileDialog.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            });
        }
    }
}
