/*
 * Drives the main window's scanner step over the simulated controllers. Each test opens the
 * window, optionally from a settings file built by Settings, and clicks the scanner item in the
 * step list. It then reads the page's labels and combo boxes, which open from controller 0's
 * values and are recomputed when the refresh rate, shift clock, gray level, GCLK or blanking
 * changes. Clicking Set either refuses the inputs with a message or sends them to every
 * controller. The tests then wait on the step item's status, or on the last controller's reply,
 * before checking each ChipInfo. Saving and loading go through file dialogs answered by Dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LCT.Common;
using Nova.Control;
using Nova.Control.GuidGrouper;
using Nova.LCT.Data;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The scanner step (扫描板) as the main window creates it, over the simulated controllers: by
    /// default those of LCTServer.xml (common chip, 1/8 scan, 32x16 modules, 4x4 modules per scan
    /// board, 60 Hz, unit cycle 8, 12-bit normal brightness).
    /// </summary>
    public class ScannerStepTests
    {
        /// <summary>The main window with the scanner step chosen in the step list.</summary>
        private static TestWindow OpenScannerStep(string settingsFile = null)
        {
            TestWindow window = new TestWindow(settingsFile);
            // Clicking the step item shows the scanner page. The window is returned undisposed,
            // and callers dispose it with using.
            window.Click(window.Find<GuidItem>("guidItem_ScannerInfo"));
            return window;
        }

        private static string Text(TestWindow window, string name)
        {
            // Found as a plain Control by name, so labels, combo boxes and text boxes are all read
            // through Text.
            return window.Find<System.Windows.Forms.Control>(name).Text;
        }

        private static void Choose(TestWindow window, string comboName, string item)
        {
            ComboBox combo = window.Find<ComboBox>(comboName);
            // Selection is by item text. A text not in the list gives IndexOf −1, which leaves
            // nothing selected.
            combo.SelectedIndex = combo.Items.IndexOf(item);
            // The short pump lets the page recompute its labels from the new selection before the
            // caller reads them.
            window.Pump(50);
        }

        private static void ClickButton(TestWindow window, string name)
        {
            window.Click(window.Find<CrystalButton>(name));
        }

        /// <summary>Clicks Set and waits until the page has had the last controller's last reply.</summary>
        private static void SetAndWaitForTheReplies(TestWindow window)
        {
            bool done = false;
            // |= keeps done true once the last controller (address ChipCount − 1) has answered
            // SetControllerInfo.
            Action<byte, string, FreamResults> lastReply = (addr, info, res) =>
                done |= addr == window.Operator.LedInf.ChipCount - 1 && info == "SetControllerInfo";
            // Subscribed before the click so the reply cannot be missed, and removed afterwards so
            // repeated calls do not stack handlers.
            window.Operator.ReplyReceived += lastReply;
            ClickButton(window, "crystalButton_SetHardware");
            Assert.True(window.WaitFor(() => done));
            window.Operator.ReplyReceived -= lastReply;
        }

        private static GuidItem.GuidStatus StepStatus(TestWindow window)
        {
            // Finished after a Set every controller accepted, HasFailed when one refused; refused
            // inputs leave it unchanged.
            return window.Find<GuidItem>("guidItem_ScannerInfo").CurGuidStatus;
        }

        /// <summary>The page's file dialog (answered through its own controls by Dialogs).</summary>
        private static T Dialog<T>(TestWindow window, string name)
        {
            // The dialog instance comes from the scanner page, so the answer targets the dialog
            // the page's button will show.
            return Field<T>(window.Find<ConfigGuid_ScannerInfo>(), name);
        }

        [Fact]
        public void Show_OpensWithController0sParameters_AndRecomputesWhenTheRefreshRateChanges()
        {
            using (TestWindow window = OpenScannerStep())
            {
                Assert.Equal("通用芯片(MBI5024/TP62726/DM13A)", Text(window, "label_LEDMode"));
                Assert.Equal("1/8扫描", Text(window, "label_ScanModeType"));
                Assert.Equal("32×16", Text(window, "label_ModuleSizeValue"));
                Assert.Equal("60", Text(window, "comboBox_RefreshRate"));
                Assert.Equal("12.5", Text(window, "comboBox_ShiftClock"));
                Assert.Equal("0", Text(window, "comboBox_Phase"));
                Assert.Equal("50", Text(window, "comboBox_Occupy"));
                Assert.Equal("正常  4096", Text(window, "comboBox_GrayScale"));
                Assert.Equal(4, window.Find<NumericUpDown>("numericUpDown_ModCols").Value);
                Assert.Equal(4, window.Find<NumericUpDown>("numericUpDown_ModRows").Value);
                // 27 sub-fields of 964 units in one 1/8 scan slot of a 60 Hz field
                Assert.Equal("58.74%", Text(window, "label_BrightEfficiencyValue"));
                // At 60 Hz: narrow OE 70, max load 963 and at most 15 module rows. At 120 Hz the
                // expected values are 30, 481 and 7 rows.
                Assert.Equal("70", Text(window, "label_NarrowOEValue"));
                Assert.Equal("963", Text(window, "label_MaxLoadPontCount"));
                Assert.Equal("模块行数(最大15):", Text(window, "label_ModRows"));

                // The refresh rate is entered as text rather than selected by index, and the pump
                // gives the page time to recompute.
                window.Find<ComboBox>("comboBox_RefreshRate").Text = "120";
                window.Pump(50);

                Assert.Equal("58.67%", Text(window, "label_BrightEfficiencyValue"));
                Assert.Equal("30", Text(window, "label_NarrowOEValue"));
                Assert.Equal("481", Text(window, "label_MaxLoadPontCount"));
                Assert.Equal("模块行数(最大7):", Text(window, "label_ModRows"));
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void Show_ShiftClockAndGrayLevelChanges_Recompute()
        {
            using (TestWindow window = OpenScannerStep())
            {
                Choose(window, "comboBox_ShiftClock", "10.0");

                // The 10.0 shift clock gives 10 phase entries.
                Assert.Equal(10, window.Find<ComboBox>("comboBox_Phase").Items.Count);
                Assert.Equal("58.72%", Text(window, "label_BrightEfficiencyValue"));
                Assert.Equal("770", Text(window, "label_MaxLoadPontCount"));

                Choose(window, "comboBox_GrayScale", "高亮  1024");

                // The high-brightness 1024 entry raises the efficiency from 58.72% to 64.56% and
                // the max load from 770 to 3471.
                Assert.Equal("64.56%", Text(window, "label_BrightEfficiencyValue"));
                Assert.Equal("1350", Text(window, "label_NarrowOEValue"));
                Assert.Equal("3471", Text(window, "label_MaxLoadPontCount"));
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void Set_SendsTheSettingsToEveryController_AndMarksTheStepDone()
        {
            using (TestWindow window = OpenScannerStep())
            {
                // Refresh 120, shift clock 10.0, gray 1024 high, duty 75 and 3 module rows, all
                // sent by one Set.
                window.Find<ComboBox>("comboBox_RefreshRate").Text = "120";
                Choose(window, "comboBox_ShiftClock", "10.0");
                Choose(window, "comboBox_GrayScale", "高亮  1024");
                window.Find<ComboBox>("comboBox_Occupy").Text = "75";
                window.Find<NumericUpDown>("numericUpDown_ModRows").Value = 3;

                ClickButton(window, "crystalButton_SetHardware");

                Assert.True(window.WaitFor(() => StepStatus(window) == GuidItem.GuidStatus.Finished));
                Assert.Empty(window.Messages);
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // Refresh60Hz is 2 at 120 Hz, where 60 Hz gives 1 in the other tests. The duty
                    // of 75 is stored as 6.
                    Assert.Equal(new object[] { 10, 0, 6, 2 }, new object[] { (int)chip.ShiftClockFrequency, (int)chip.ShiftClockPhase, (int)chip.ShiftClockDutycycle, (int)chip.Refresh60Hz });
                    Assert.Equal(new[] { 1, 1, 1, 3 }, new[] { (int)chip.Subfield1, chip.Subfield2, chip.Subfield3, chip.Subfield4 });
                    Assert.Equal(GrayScale.GrayScale10, chip.CurrentGrayScale);
                    // LightTimePerField is expected as (Withload − 1) × 10: 1735 × 10 = 17350.
                    Assert.Equal(1736, chip.Withload);
                    Assert.Equal(1735 * 10, chip.LightTimePerField);
                    Assert.NotEmpty(chip.OETable);
                    Assert.Equal(new[] { 256, 256, 512, 2048 }, new[] { chip.ScanInterval, chip.ScanLineStringTotalLength, chip.TableInterval, chip.GroupInterval });
                    Assert.Equal(new[] { 4, 3 }, new[] { (int)chip.controllerInfo.modColsInScanner, chip.controllerInfo.modRowsInScanner });
                    // With 32×16 modules, 256 = 2 × 4 × 32 and 96 = 2 × 3 × 16.
                    Assert.Equal(new[] { 256, 96 }, new[] { chip.controllerInfo.width, chip.controllerInfo.height });
                }
                // the page shows what the controllers now hold
                Assert.Equal("120", Text(window, "comboBox_RefreshRate"));
                Assert.Equal("高亮  1024", Text(window, "comboBox_GrayScale"));
                Assert.Equal("75", Text(window, "comboBox_Occupy"));
            }
        }

        [Fact]
        public void Set_RefusesBadDutyAndTooBigALoad_WithItsMessage_AndSendsNothing()
        {
            using (TestWindow window = OpenScannerStep())
            {
                // 80 is outside 25–75 and "a" is not a number; both give the duty message, and the
                // duty is reset to 50 before the row cases.
                window.Find<ComboBox>("comboBox_Occupy").Text = "80";
                ClickButton(window, "crystalButton_SetHardware");
                window.Find<ComboBox>("comboBox_Occupy").Text = "a";
                ClickButton(window, "crystalButton_SetHardware");
                window.Find<ComboBox>("comboBox_Occupy").Text = "50";

                // at most 15 module rows; 32x16 x 4 x 9 = 18432 pixels are beyond 128x128
                window.Find<NumericUpDown>("numericUpDown_ModRows").Value = 16;
                ClickButton(window, "crystalButton_SetHardware");
                window.Find<NumericUpDown>("numericUpDown_ModRows").Value = 9;
                ClickButton(window, "crystalButton_SetHardware");

                // Four refusals, four messages, in the order the clicks were made.
                Assert.True(window.WaitFor(() => window.Messages.Count == 4));
                Assert.Equal(new[]
                {
                    "占空比为25-75的数字!", "占空比为25-75的数字!", "扫描板带载行数超过可支持大小,请重设!",
                    "当前为亮度度校正模式, 扫描板带载像素点数不能超过128X128!",
                }, window.Messages);
                // Nothing was sent: the chips keep 4 module rows and Refresh60Hz 1, and the step
                // is not Finished.
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(4, chip.controllerInfo.modRowsInScanner));
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(1, chip.Refresh60Hz));
                Assert.NotEqual(GuidItem.GuidStatus.Finished, StepStatus(window));
            }
        }

        [Fact]
        public void Set_RefusesChromaModeBeyond64x64_ColumnsBeyondTheMaximum_NoGrayLevel_AndNoPhase()
        {
            // chroma correction: 32x16 x 4 x 4 = 8192 pixels are beyond 64x64
            using (TestWindow window = OpenScannerStep(Settings(cs => cs.ForEach(c => c.Add(new XElement("coefMode", "ChromaMode"))))))
            {
                ClickButton(window, "crystalButton_SetHardware");
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("当前为色度校正模式, 扫描板带载像素点数不能超过64X64!", window.Messages[0]);
                // nothing was set: the last controller's module info from elsewhere does not mark the step
                window.Operator.SendModuleInfo(1, 32, 16, 4, 4);
                window.Pump(300);
                Assert.NotEqual(GuidItem.GuidStatus.Finished, StepStatus(window));
            }
            // cascaded along the rows the limit is on the columns
            using (TestWindow window = OpenScannerStep(Settings("ScannerCascade", "HORIZONTAL_PARALLEL_STRUCT")))
            {
                // With horizontal cascading the limit label is on the columns, so 16 columns is
                // refused.
                Assert.Equal("模块列数(最大15):", Text(window, "label_ModCols"));
                window.Find<NumericUpDown>("numericUpDown_ModCols").Value = 16;
                ClickButton(window, "crystalButton_SetHardware");
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("扫描板带载列数超过可支持大小,请重设!", window.Messages[0]);
            }
            // 5 sub-fields belong to no gray level: none is shown, none chosen
            using (TestWindow window = OpenScannerStep(Settings("Subfield1", "1", "Subfield2", "1", "Subfield3", "1", "Subfield4", "2")))
            {
                // No gray entry is selected and the efficiency label is empty, so Set has no gray
                // level to send.
                Assert.Equal(-1, window.Find<ComboBox>("comboBox_GrayScale").SelectedIndex);
                Assert.Equal("", Text(window, "label_BrightEfficiencyValue"));
                ClickButton(window, "crystalButton_SetHardware");
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("请选择灰度级数!", window.Messages[0]);
                // Subfield4 is still 2 on every chip: nothing was sent.
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(2, chip.Subfield4));
            }
            // phase 9 is beyond unit cycle 8: none is chosen, none is sent
            using (TestWindow window = OpenScannerStep(Settings("ShiftClockPhase", "9")))
            {
                Assert.Equal(-1, window.Find<ComboBox>("comboBox_Phase").SelectedIndex);
                ClickButton(window, "crystalButton_SetHardware");
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("请选择相位!", window.Messages[0]);
                window.Pump(300);
                // The phase stays 9 on every chip after the refusal.
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(9, chip.ShiftClockPhase));
            }
        }

        [Fact]
        public void Set_AControllerRefusing_MarksTheStepFailed()
        {
            // controller 1 has 255 scan boards in a row: 9 modules of 32 columns each make it too wide
            using (TestWindow window = OpenScannerStep(Settings(cs => Set(cs[1], "ScannerCols", 255))))
            {
                // 9 columns by 2 rows; on controller 1 the 255 scan boards make that width too
                // large.
                window.Find<NumericUpDown>("numericUpDown_ModCols").Value = 9;
                window.Find<NumericUpDown>("numericUpDown_ModRows").Value = 2;

                ClickButton(window, "crystalButton_SetHardware");

                Assert.True(window.WaitFor(() => StepStatus(window) == GuidItem.GuidStatus.HasFailed));
                // Controller 1 keeps width 256 while controller 0 took 9 columns. A single
                // refusing controller marks the whole step HasFailed.
                Assert.Equal(256, Chip(window, 1).controllerInfo.width);
                Assert.Equal(9, Chip(window, 0).controllerInfo.modColsInScanner);
            }
        }

        [Fact]
        public void Mbi5042_ShowsGclkBlankingAndItsGrayLevel_RecomputesThem_AndSetsThem()
        {
            // GCLK divider 5 (20 MHz), blanking 12 = 1.0 us at unit cycle 8
            using (TestWindow window = OpenScannerStep(Settings("chip", "CHIP_MBI5042", "Subfield1", "5", "Subfield2", "0", "Subfield3", "0", "Subfield4", "0", "LightTimePerField", "12")))
            {
                Assert.Equal("MBI5042", Text(window, "label_LEDMode"));
                // For MBI5042 the GCLK combo is shown while the common gray combo and the narrow
                // OE label are hidden.
                Assert.True(window.Find<ComboBox>("comboBox_GclkFreq").Visible);
                Assert.False(window.Find<ComboBox>("comboBox_GrayScale").Visible);
                Assert.False(window.Find<Label>("label_NarrowOEValue").Visible);
                Assert.Equal("20.0", Text(window, "comboBox_GclkFreq"));
                Assert.Equal("1.0", Text(window, "comboBox_LineBlanking"));
                Assert.Equal("32768", Text(window, "textBox_GrayScaleOf5042"));
                Assert.Equal("99.95%", Text(window, "label_BrightEfficiencyValue"));
                Assert.Equal("26028", Text(window, "label_MaxLoadPontCount"));

                Choose(window, "comboBox_GclkFreq", "10.0");
                // Halving GCLK from 20.0 to 10.0 halves the gray shown, from 32768 to 16384.
                Assert.Equal("16384", Text(window, "textBox_GrayScaleOf5042"));
                Choose(window, "comboBox_LineBlanking", "3.0");
                Assert.Equal("99.86%", Text(window, "label_BrightEfficiencyValue"));
                Assert.Equal("26003", Text(window, "label_MaxLoadPontCount"));

                ClickButton(window, "crystalButton_SetHardware");

                Assert.True(window.WaitFor(() => StepStatus(window) == GuidItem.GuidStatus.Finished));
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // Subfield1 now holds 10 for the 10.0 GCLK, as divider 5 stood for 20.0. The
                    // 3.0 blanking is stored as LightTimePerField 38.
                    Assert.Equal(new[] { 10, 0, 0, 0 }, new[] { (int)chip.Subfield1, chip.Subfield2, chip.Subfield3, chip.Subfield4 });
                    Assert.Equal(38, chip.LightTimePerField);
                    Assert.Equal(GrayScale.SixteenBit, chip.CurrentGrayScale);
                    Assert.Equal(26004, chip.Withload);
                    // For this chip the OE table is left empty.
                    Assert.Empty(chip.OETable);
                }
                Assert.Equal("3.0", Text(window, "comboBox_LineBlanking"));
            }
        }

        [Fact]
        public void Tc62d722_ShowsItsGrayList_RecomputesOnGclk_AndSetsTheHardwareGrayCode()
        {
            // hardware gray code 2 = 12 bits
            using (TestWindow window = OpenScannerStep(Settings("chip", "CHIP_TC62D722", "Subfield1", "5", "Subfield2", "0", "Subfield3", "2", "Subfield4", "0", "LightTimePerField", "12")))
            {
                Assert.Equal("TC62D722", Text(window, "label_LEDMode"));
                Assert.True(window.Find<ComboBox>("comboBox_TC62D722GrayScale").Visible);
                Assert.Equal("4096", Text(window, "comboBox_TC62D722GrayScale"));
                Assert.Equal("9.83%", Text(window, "label_BrightEfficiencyValue"));

                Choose(window, "comboBox_GclkFreq", "10.0");
                // At GCLK 10.0 the efficiency is twice the opening 9.83%; the 1024 gray entry then
                // gives a quarter of that, 4.92%.
                Assert.Equal("19.66%", Text(window, "label_BrightEfficiencyValue"));
                Choose(window, "comboBox_TC62D722GrayScale", "1024");
                Assert.Equal("4.92%", Text(window, "label_BrightEfficiencyValue"));

                ClickButton(window, "crystalButton_SetHardware");

                Assert.True(window.WaitFor(() => StepStatus(window) == GuidItem.GuidStatus.Finished));
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // Subfield3 holds the hardware gray code: 3 for 1024, where 2 gave 4096.
                    // LightTimePerField stays at 12.
                    Assert.Equal(new[] { 10, 0, 3, 0 }, new[] { (int)chip.Subfield1, chip.Subfield2, chip.Subfield3, chip.Subfield4 });
                    Assert.Equal(GrayScale.GrayScale10, chip.CurrentGrayScale);
                    Assert.Equal(12, chip.LightTimePerField);
                }
            }
        }

        [Fact]
        public void SaveAndLoad_PutController0sScannerParametersBackIntoEveryController_ABadFileFails()
        {
            // A GUID-named temp file, deleted once the window is disposed.
            string file = Path.Combine(Path.GetTempPath(), "i7-" + Guid.NewGuid().ToString("N") + ".scnr");
            using (TestWindow window = OpenScannerStep())
            {
                Dialogs.ChooseFile(Dialog<SaveFileDialog>(window, "saveFileDialog_Save"), file);
                ClickButton(window, "crystalButton_SaveAsFile");
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("保存成功!", window.Messages[0]);

                window.Find<ComboBox>("comboBox_RefreshRate").Text = "120";
                Choose(window, "comboBox_GrayScale", "高亮  1024");
                // Waiting for the last controller's reply ensures the changed values are in place
                // before loading puts the saved ones back.
                SetAndWaitForTheReplies(window);

                Dialogs.ChooseFile(Dialog<OpenFileDialog>(window, "openFileDialog_Load"), file);
                ClickButton(window, "crystalButton_LoadFromFile");

                Assert.True(window.WaitFor(() => window.Messages.Count == 2));
                Assert.Equal("读取文件成功，开始载入参数!", window.Messages[1]);
                // Loading applies asynchronously after its message, so the test waits for the page
                // to show normal 4096 again.
                Assert.True(window.WaitFor(() => Text(window, "comboBox_GrayScale") == "正常  4096"));
                Assert.Equal("60", Text(window, "comboBox_RefreshRate"));
                Assert.Equal("963", Text(window, "label_MaxLoadPontCount"));
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    // The 60 Hz normal 4096 values: Refresh60Hz 1, sub-fields 4, 4, 4, 15 and
                    // Withload 964.
                    Assert.Equal(new[] { 1, 4, 4, 4, 15 }, new[] { (int)chip.Refresh60Hz, chip.Subfield1, chip.Subfield2, chip.Subfield3, chip.Subfield4 });
                    Assert.Equal(964, chip.Withload);
                }

                // The file is overwritten with text that is not a scanner file, so the second load
                // must fail with the third message.
                File.WriteAllText(file, "not a scanner file");
                Dialogs.ChooseFile(Dialog<OpenFileDialog>(window, "openFileDialog_Load"), file);
                ClickButton(window, "crystalButton_LoadFromFile");
                Assert.True(window.WaitFor(() => window.Messages.Count == 3));
                Assert.Equal("载入扫描板配置信息失败!", window.Messages[2]);
            }
            File.Delete(file);
        }

        [Fact]
        public void IsCanSetLightTime_ShowsTheLightTimeBox_WhoseValueSetSends_UpToTheMaximum()
        {
            using (TestWindow window = OpenScannerStep())
            {
                NumberTextBox lightTime = window.Find<NumberTextBox>("numberTextBox_LightTime");
                // The light time box stays hidden until IsCanSetLightTime(true).
                Assert.False(lightTime.Visible);

                window.Guid.IsCanSetLightTime(true);
                Assert.True(lightTime.Visible);
                // The 60 Hz maximum 7704 is 963 × 8, with 963 the max load at 60 Hz.
                Assert.Equal("<= 7704", Text(window, "label_MaxLightTime"));
                lightTime.Text = "5000";
                SetAndWaitForTheReplies(window);
                Assert.All(window.Operator.LedInf.ChipInfoList, c => Assert.Equal(5000, c.LightTimePerField));

                // beyond the maximum: the maximum
                lightTime.Text = "9000";
                SetAndWaitForTheReplies(window);
                // 9000 is above the maximum, so 7704 is sent.
                Assert.All(window.Operator.LedInf.ChipInfoList, c => Assert.Equal(7704, c.LightTimePerField));

                // the maximum changed since the box was enabled: the new maximum
                lightTime.Text = "5000";
                window.Find<ComboBox>("comboBox_RefreshRate").Text = "120";
                SetAndWaitForTheReplies(window);
                // At 120 Hz the maximum is 481 × 8 = 3848. The box's 5000 is above that, so 3848
                // is sent.
                Assert.All(window.Operator.LedInf.ChipInfoList, c => Assert.Equal(481 * 8, c.LightTimePerField));

                // disabled: the maximum
                window.Guid.IsCanSetLightTime(false);
                Assert.False(lightTime.Visible);
                window.Find<ComboBox>("comboBox_RefreshRate").Text = "60";
                SetAndWaitForTheReplies(window);
                // With the box disabled the maximum is sent even though the box still holds 5000.
                Assert.All(window.Operator.LedInf.ChipInfoList, c => Assert.Equal(7704, c.LightTimePerField));
            }
        }

        [Fact]
        public void IsCanSetLightTime_IsRefusedForMbi5042()
        {
            using (TestWindow window = OpenScannerStep(Settings("chip", "CHIP_MBI5042", "Subfield1", "5")))
            {
                window.Guid.IsCanSetLightTime(true);
                // For MBI5042 the request is refused and the box stays hidden.
                Assert.False(window.Find<NumberTextBox>("numberTextBox_LightTime").Visible);
            }
        }
    }
}
