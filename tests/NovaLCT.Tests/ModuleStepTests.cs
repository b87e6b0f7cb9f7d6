/*
 * Drives the smart-setting wizard that the module page opens, over two simulated controllers, and
 * checks what each step writes into every controller's ChipInfo. StartWizard, PassStep1 and
 * PassStep2 build on each other, so each test can start at the step it checks; each helper presses
 * Next and waits for the next form through OpenStep. Step 1's cascade choice is kept in the static
 * Form_AutoSetStep1.stc_CascadeType and read again by the last step when it computes the scan
 * interval. Refused input shows up as entries in window.Messages, and the tests then confirm that
 * the form is still open and that nothing changed in the controllers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control;
using Nova.Control.GuidGrouper;
using Nova.LCT.Communication;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The module page of the main window and the smart-setting steps 1-3 it opens, over the two
    /// simulated controllers of LCTServer.xml (32x16 modules, one data group, standard chip).
    /// </summary>
    public class ModuleStepTests
    {
        /// <summary>
        /// Waits until a live form of type T is open, then returns it. Disposed forms are filtered
        /// out because a form closed during its Load can stay in OpenForms, and Single throws if
        /// two live forms of the type are open.
        /// </summary>
        private static T OpenStep<T>(TestWindow window) where T : Form
        {
            Assert.True(window.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => !f.IsDisposed)));
            return Application.OpenForms.OfType<T>().Single(f => !f.IsDisposed);
        }

        /// <summary>
        /// The module step's item in the main window shows where the wizard stands: Waiting while
        /// it runs, Finished after the last step, HasFailed after a cancel or exit.
        /// </summary>
        private static GuidItem.GuidStatus ModuleStatus(TestWindow window)
        {
            return window.Find<GuidItem>("guidItem_ModuleInfo").CurGuidStatus;
        }

        /// <summary>Opens the module page and presses its button: step 1 is shown.</summary>
        private static Form_AutoSetStep1 StartWizard(TestWindow window)
        {
            // The wizard button lives on the module page, so the module item is clicked first to
            // show that page.
            window.Click(window.Find<GuidItem>("guidItem_ModuleInfo"));
            window.Click(window.Find<CrystalButton>("crystalButton_SmartSet"));
            return OpenStep<Form_AutoSetStep1>(window);
        }

        /// <summary>Step 1 on the module as the controllers hold it, with 138 decoding: step 2 opens.</summary>
        private static Form_AutoSetStep2 PassStep1(TestWindow window)
        {
            Form_AutoSetStep1 step1 = StartWizard(window);
            // Index 0 keeps the module as the controllers hold it; only the decoding is chosen.
            Get<ComboBox>(step1, "comboBox_Code").SelectedIndex = 0;
            window.Click(Get<CrystalButton>(step1, "crystalButton_nextStep"));
            return OpenStep<Form_AutoSetStep2>(window);
        }

        /// <summary>Steps 1 and 2 (screen seen dark): step 3 opens.</summary>
        private static Form_AutoSetStep3 PassStep2(TestWindow window)
        {
            Form_AutoSetStep2 step2 = PassStep1(window);
            // Step 2 prepares the controllers behind a progress dialog; Next is pressed only after
            // every FormProcessing has closed, so the environment is complete.
            Assert.True(window.WaitFor(() => !Application.OpenForms.OfType<FormProcessing>().Any()));
            window.Click(Get<CrystalButton>(step2, "crystalButton_nextStep"));
            return OpenStep<Form_AutoSetStep3>(window);
        }

        [Fact]
        public void Step1_SendsTheModuleDataToEveryController()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep1 step1 = StartWizard(window);
                // The module item turns to Waiting as soon as step 1 opens.
                Assert.Equal(GuidItem.GuidStatus.Waiting, ModuleStatus(window));
                Get<ComboBox>(step1, "comboBox_LEDChipType").SelectedIndex = 4; // MBI5040
                Get<HScrollBar>(step1, "hScrollBar_RGain").Value = 200;
                Get<HScrollBar>(step1, "hScrollBar_GGain").Value = 150;
                Get<HScrollBar>(step1, "hScrollBar_BGain").Value = 100;
                Get<NumericUpDown>(step1, "numericUpDown_pixColsInMod").Value = 64;
                Get<NumericUpDown>(step1, "numericUpDown_pixRowsInMod").Value = 32;
                // Index 1 of the data group list maps to SinDataDouble, as asserted below.
                Get<ComboBox>(step1, "comboBox_DataGroup").SelectedIndex = 1;
                // Index 1 of the decoding list maps to NonDecodeH.
                Get<ComboBox>(step1, "comboBox_Code").SelectedIndex = 1;
                // Top to bottom is the user's cascade choice; it goes to stc_CascadeType, not to
                // the chips.
                Get<RadioButton>(step1, "radioButton_TopBottom").Checked = true;
                window.Click(Get<CrystalButton>(step1, "crystalButton_nextStep"));

                OpenStep<Form_AutoSetStep2>(window);
                // Step 1 is disposed once step 2 opens, so the wizard shows one form at a time.
                Assert.True(step1.IsDisposed);
                Assert.Empty(window.Messages);
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    Assert.Equal(ChipType.MBI5040, chip.chip);
                    // Each gain comes from one scroll bar: R 200, G 150, B 100.
                    Assert.Equal(new[] { 200, 150, 100 }, new[] { (int)chip.redCurrentPlus, chip.greenCurrentPlus, chip.blueCurrentPlus });
                    Assert.Equal(64, chip.controllerInfo.pixColsInMod);
                    Assert.Equal(32, chip.controllerInfo.pixRowsInMod);
                    Assert.Equal(DataGroupType.SinDataDouble, chip.Datagroup);
                    Assert.Equal(DecodeType.NonDecodeH, chip.decode);
                    // The wizard works on a plain RGB screen cascading right to left; the user's
                    // choice is kept for the last step.
                    Assert.Equal(VirtualModeType.RGB, chip.VirtualMode);
                    Assert.Equal(ScannerCascadeType.Right2Left, chip.ScannerCascade);
                    Assert.Equal(OutletMode.Horizontal, chip.Outlet);
                }
                Assert.Equal(ScannerCascadeType.Top2Bottom, Form_AutoSetStep1.stc_CascadeType);
            }
        }

        [Fact]
        public void Step2_SetsUpTheEnvironmentThenWritesTheOEPolarityToEveryController()
        {
            using (TestWindow window = new TestWindow())
            {
                ChipInfo chip0 = window.Operator.LedInf.ChipInfoList[0];
                // Coefficients are switched on beforehand so the test can see step 2 turn them
                // off.
                chip0.coefEnable = CoefEnableType.Enable;
                Form_AutoSetStep2 step2 = PassStep1(window);
                Assert.True(window.WaitFor(() => !Application.OpenForms.OfType<FormProcessing>().Any()));
                Assert.Empty(window.Messages);
                // Step 2 sets the chip to 1/16 scan, which later gives step 6 its sixteen scan
                // lines.
                Assert.Equal(ScanType.S16_Scan, chip0.scan);
                // A 32x16 static module of one group: 512 points, each 2 bytes in the table.
                Assert.Equal(512, chip0.PointCountInDistribute);
                // 512 points at two bytes each give a table of 1024 bytes.
                Assert.Equal(1024, chip0.PointDistributeTable.Length);
                Assert.Equal(512, chip0.ScanLineStringTotalLength);
                Assert.Equal(2048, chip0.GroupInterval);
                // Before the user answers, the OE polarity is OESignificantBit1 and the controller
                // is in Black mode.
                Assert.Equal(OESignificantBitType.OESignificantBit1, chip0.OESignificantBit);
                Assert.Equal(CtrlMode.Black, chip0.ctrl);
                Assert.Equal(CoefEnableType.Disable, chip0.coefEnable);
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    Assert.NotEmpty(chip.OETable);
                    Assert.Equal(AssignerConnectType.UpDown, chip.controllerInfo.GetOrAddAssigner(0).ConnectType);
                    // 3 * 256 * 2 = 1536 bytes of gamma table on every controller.
                    Assert.Equal(3 * 256 * 2, chip.GammaTable.Length);
                }

                // Reporting a dark screen writes ForceBlack as the OE polarity to every controller
                // and puts controller 0 back into Normal mode.
                Get<RadioButton>(step2, "radioButton_Black").Checked = true;
                window.Click(Get<CrystalButton>(step2, "crystalButton_nextStep"));
                OpenStep<Form_AutoSetStep3>(window);
                Assert.True(step2.IsDisposed);
                Assert.Empty(window.Messages);
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(OESignificantBitType.ForceBlack, chip.OESignificantBit));
                Assert.Equal(CtrlMode.Normal, chip0.ctrl);
            }
        }

        [Fact]
        public void Step3_CyclesTheTestMappingsThenWritesTheChosenMappingToEveryController()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep3 step3 = PassStep2(window);
                ChipInfo chip0 = window.Operator.LedInf.ChipInfoList[0];
                // The test mappings are shown one after another. The first is 0,1,2,3, the next
                // follows 2 to 5 seconds later, and radioButton_Status2 is checked while that
                // second mapping is shown.
                Assert.True(window.WaitFor(() => chip0.RGBMapping.SequenceEqual(new byte[] { 0, 1, 2, 3 })));
                DateTime shown = DateTime.Now;
                Assert.True(window.WaitFor(() => chip0.RGBMapping.SequenceEqual(new byte[] { 3, 0, 1, 2 })));
                Assert.InRange((DateTime.Now - shown).TotalSeconds, 2, 5);
                Assert.True(Get<RadioButton>(step3, "radioButton_Status2").Checked);
                // The third mapping, 1,2,3,0, confirms that the cycle keeps going.
                Assert.True(window.WaitFor(() => chip0.RGBMapping.SequenceEqual(new byte[] { 1, 2, 3, 0 })));

                Get<ComboBox>(step3, "comboBox_M0").SelectedIndex = 2; // blue
                Get<ComboBox>(step3, "comboBox_M1").SelectedIndex = 0; // red
                Get<ComboBox>(step3, "comboBox_M2").SelectedIndex = 1; // green
                Get<ComboBox>(step3, "comboBox_M3").SelectedIndex = 3; // black
                // The mapping written is the four combo indices in order, M0 to M3: blue 2, red 0,
                // green 1, black 3, which gives 2,0,1,3 on every controller.
                window.Click(Get<CrystalButton>(step3, "crystalButton_nextStep"));

                Form_AutoSetStep6 step6 = OpenStep<Form_AutoSetStep6>(window);
                Assert.True(step3.IsDisposed);
                Assert.Empty(window.Messages);
                Assert.All(window.Operator.LedInf.ChipInfoList, chip => Assert.Equal(new byte[] { 2, 0, 1, 3 }, chip.RGBMapping));
                // Step 6 gets sixteen scan lines, one per state of the 1/16 scan set in step 2.
                Assert.Equal(16, step6.ScanLineArray.Length);
                // The module step stays Waiting, because it is only marked done after the last
                // step.
                Assert.Equal(GuidItem.GuidStatus.Waiting, ModuleStatus(window));
            }
        }

        [Fact]
        public void Wizard_HandsTheScanLinesOnAndMarksTheModuleStepDoneAfterTheLastStep()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep3 step3 = PassStep2(window);
                // Step 3 is passed with its default choices.
                window.Click(Get<CrystalButton>(step3, "crystalButton_nextStep"));
                // Step 2 left 1/16 scan: all sixteen states lit, the plain order goes out Gray-coded
                // and step 7 starts from it.
                Form_AutoSetStep6 step6 = OpenStep<Form_AutoSetStep6>(window);
                Assert.Equal(Enumerable.Range(0, 16).Select(i => (byte)i), step6.ScanLineArray);
                window.Click(Get<CrystalButton>(step6, "crystalButton_nextStep"));
                Form_AutoSetStep7 step7 = OpenStep<Form_AutoSetStep7>(window);
                // Step 7 receives i ^ (i >> 1) for each line i, for example i = 2 gives 3 and i =
                // 3 gives 2.
                Assert.Equal(Enumerable.Range(0, 16).Select(i => (byte)(i ^ (i >> 1))), step7.ScanLineArray);
                window.Click(Get<CrystalButton>(step7, "crystalButton_nextStep"));
                Form_AutoSetStepPointDistribute pointDistribute = OpenStep<Form_AutoSetStepPointDistribute>(window);
                // The module step is still Waiting at the point distribution step.
                Assert.Equal(GuidItem.GuidStatus.Waiting, ModuleStatus(window));
                // AutoCreate fills the point distribution before Next, so the last step can
                // finish.
                window.Click(Get<CrystalButton>(pointDistribute, "crystalButton_AutoCreate"));
                window.Click(Get<CrystalButton>(pointDistribute, "crystalButton_nextStep"));

                // Only after the last Next is the module step marked Finished and the form
                // disposed.
                Assert.True(window.WaitFor(() => ModuleStatus(window) == GuidItem.GuidStatus.Finished));
                Assert.True(pointDistribute.IsDisposed);
                Assert.Empty(window.Messages);
                // The scan interval goes out from the controllers' point interval.
                ChipInfo chip = window.Operator.LedInf.ChipInfoList[1];
                // The scan interval must differ from its starting 0 and match GetScanInterval,
                // computed from step 1's cascade choice, the point interval and the module columns
                // per scanner.
                Assert.NotEqual(0, chip.ScanInterval);
                Assert.Equal(LCTServerOperator.GetScanInterval(Form_AutoSetStep1.stc_CascadeType, chip.PointInterval, chip.controllerInfo.modColsInScanner), chip.ScanInterval);
            }
        }

        [Fact]
        public void Step3_ARepeatedColourIsRefusedAndNothingIsSent()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep3 step3 = PassStep2(window);
                // M0 and M1 both get colour 1, the first repeated pair.
                Get<ComboBox>(step3, "comboBox_M0").SelectedIndex = 1;
                Get<ComboBox>(step3, "comboBox_M1").SelectedIndex = 1;
                window.Click(Get<CrystalButton>(step3, "crystalButton_nextStep"));

                // the same group in M1 and M2, then in M0 and M3
                Get<ComboBox>(step3, "comboBox_M0").SelectedIndex = 0;
                // M1 and M2 now share colour 1, the second repeated pair.
                Get<ComboBox>(step3, "comboBox_M2").SelectedIndex = 1;
                window.Click(Get<CrystalButton>(step3, "crystalButton_nextStep"));
                Get<ComboBox>(step3, "comboBox_M2").SelectedIndex = 2;
                // M0 and M3 now share colour 0, the third repeated pair.
                Get<ComboBox>(step3, "comboBox_M3").SelectedIndex = 0;
                window.Click(Get<CrystalButton>(step3, "crystalButton_nextStep"));

                // Each of the three refusals raises the same message.
                Assert.True(window.WaitFor(() => window.Messages.Count == 3));
                Assert.All(window.Messages, text => Assert.Equal("选择错误,请正确选择观察到的屏上的现象!", text));
                window.Pump(300);
                // The 300 ms pump shows that step 3 stays open after the refusals.
                Assert.False(step3.IsDisposed);
                // Nothing chosen was written: controller 1 still holds 0,1,2,3.
                Assert.Equal(new byte[] { 0, 1, 2, 3 }, window.Operator.LedInf.ChipInfoList[1].RGBMapping);
            }
        }

        [Fact]
        public void Step1_BadInputGivesItsMessageAndSendsNothing()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep1 step1 = StartWizard(window);
                Get<ComboBox>(step1, "comboBox_Code").SelectedIndex = 0;
                // Rows are split between the groups when modules cascade sideways: 16 rows, 3 groups.
                Get<ComboBox>(step1, "comboBox_DataGroup").SelectedIndex = 2;
                // The first refusal leaves step 1 open, so the same form is reused for the second
                // case.
                window.Click(Get<CrystalButton>(step1, "crystalButton_nextStep"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("模块的像素行数设置不正确!", window.Messages[0]);

                // More than 8191 points in one group.
                Get<ComboBox>(step1, "comboBox_DataGroup").SelectedIndex = 0;
                Get<NumericUpDown>(step1, "numericUpDown_pixColsInMod").Value = 128;
                // 128 x 64 = 8192 points, one more than the 8191 a group can hold.
                Get<NumericUpDown>(step1, "numericUpDown_pixRowsInMod").Value = 64;
                window.Click(Get<CrystalButton>(step1, "crystalButton_nextStep"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 2));
                Assert.Equal("当前模块大小超出了支持范围!", window.Messages[1]);

                window.Pump(300);
                Assert.False(step1.IsDisposed);
                // Neither refused input reached the controllers: chip 0 keeps a single data group
                // and 32 columns.
                Assert.Equal(DataGroupType.SinDataSingle, window.Operator.LedInf.ChipInfoList[0].Datagroup);
                Assert.Equal(32, window.Operator.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod);
            }
        }

        [Fact]
        public void Cancel_EndsTheWizardAndMarksTheModuleStepFailed()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep1 step1 = StartWizard(window);
                // Cancel on the first step ends the whole wizard, not just the step.
                window.Click(Get<CrystalButton>(step1, "crystalButton_Cancel"));
                Assert.True(window.WaitFor(() => step1.IsDisposed));
                // A cancel marks the module step HasFailed.
                Assert.Equal(GuidItem.GuidStatus.HasFailed, ModuleStatus(window));
                window.Pump(300);
                // After a short pump, no wizard form may remain open, so the restart below opens a
                // fresh step 1.
                Assert.Empty(Application.OpenForms.OfType<SmartSetForm>());

                // The wizard can be started again.
                StartWizard(window);
            }
        }

        [Fact]
        public void ExitOfTheProgressDialog_EndsTheWizardAndMarksTheModuleStepFailed_InTheLanguageOfTheStart()
        {
            // A three-section language file covering the step 1 button, the progress dialog's
            // cancel button and the exit message, so all three texts can be checked in one run.
            string lanFile = Path.Combine(Path.GetTempPath(), "i5-language.xml");
            File.WriteAllText(lanFile, "<Language>"
                + "<Section name=\"Form_AutoSetStep1\"><Item key=\"crystalButton_nextStep\" value=\"Next\"/></Section>"
                + "<Section name=\"FormProcessing\"><Item key=\"crystalButton_Cancel\" value=\"Exit\"/></Section>"
                + "<Section name=\"SmartSetting\"><Item key=\"ExitSmartSetting\" value=\"Smart setting left.\"/></Section>"
                + "</Language>");
            // Written by the timer, which reads the button text before pressing it.
            string exitText = null;
            using (TestWindow window = new TestWindow(null, lanFile))
            using (Timer exitWatcher = new Timer())
            {
                // The controllers stop answering once step 1 is done, so step 2's progress dialog
                // stays up; the user leaves it (the timer runs inside the dialog's loop).
                window.Operator.ReplyReceived += (addr, info, res) =>
                {
                    // Fires on the last controller's SetScannerCascade reply, ChipCount - 1 = 1
                    // here, so step 1 completes on every controller before replies stop.
                    if (info == "SetScannerCascade" && addr == window.Operator.LedInf.ChipCount - 1)
                    {
                        window.Operator.ICtrler.Terminate();
                    }
                };
                // The watcher polls every 300 ms for a visible progress dialog.
                exitWatcher.Interval = 300;
                exitWatcher.Tick += delegate
                {
                    // The last live dialog is taken, skipping any that are already disposed.
                    FormProcessing processing = Application.OpenForms.OfType<FormProcessing>().LastOrDefault(f => !f.IsDisposed);
                    if (processing != null && processing.Visible)
                    {
                        // The timer stops before the click, so a later tick cannot press the
                        // button again.
                        exitWatcher.Stop();
                        exitText = Get<CrystalButton>(processing, "crystalButton_Cancel").Text;
                        Get<CrystalButton>(processing, "crystalButton_Cancel").PerformClick();
                    }
                };
                exitWatcher.Start();

                Form_AutoSetStep1 step1 = StartWizard(window);
                // Step 1 shows the translated Next, so the language set at start reaches the
                // wizard forms.
                Assert.Equal("Next", Get<CrystalButton>(step1, "crystalButton_nextStep").Text);
                Get<ComboBox>(step1, "comboBox_Code").SelectedIndex = 0;
                window.Click(Get<CrystalButton>(step1, "crystalButton_nextStep"));
                Assert.True(window.WaitFor(() => ModuleStatus(window) == GuidItem.GuidStatus.HasFailed));
                Assert.Equal("Exit", exitText);
                // Exactly one message, in the start language, tells the user that the smart
                // setting was left.
                Assert.Equal("Smart setting left.", window.Messages.Single());
                // (Mono keeps a form closed during its Load in OpenForms, disposed.)
                Assert.True(window.WaitFor(() => !Application.OpenForms.OfType<Form>().Any(f => !f.IsDisposed && (f is SmartSetForm || f is FormProcessing))));
            }
        }
    }
}
