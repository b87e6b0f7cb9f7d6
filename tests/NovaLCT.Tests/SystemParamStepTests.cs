/*
 * Tests the system parameter step by building the main window with simulated controllers, opening
 * the step from the step list, and driving the page's controls. Each test then pumps the message
 * loop until controller values, the step's status or the recorded message-box texts show the
 * outcome. The tests check three things: Set pushes the choices to every controller and finishes
 * the wizard; bad or unsupported choices are refused with one message and nothing is sent; and a
 * saved config file loads back through the program step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control;
using Nova.Control.GuidGrouper;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The system parameter step (系统参数) of the main window as Program builds it: setting the
    /// parameters on the simulated controllers and saving the system config file.
    /// </summary>
    public class SystemParamStepTests
    {
        /// <summary>
        /// The click raises OnClick and pumps the loop for 100 ms, so the page exists before its
        /// controls are looked up.
        /// </summary>
        private static void OpenStep(TestWindow window)
        {
            window.Click(window.Find<GuidItem>("guidItem_BasicParam"));
        }

        [Fact]
        public void Set_SendsTheChoicesToEveryController_AndFinishesTheWizard()
        {
            using (TestWindow window = new TestWindow())
            {
                // Only controller 0 gets these time values, yet every controller is expected to
                // hold them afterwards, so Set takes them from the page and sends them to all.
                ChipInfo chip0 = window.Operator.LedInf.ChipInfoList[0];
                chip0.timePara1 = 6;
                chip0.timePara6 = 22;
                chip0.brightTheashold = 50;
                int finished = 0;
                // A count rather than a flag lets the wait require exactly one finish event.
                window.Guid.GuidConfigFinished += delegate { System.Threading.Interlocked.Increment(ref finished); };
                OpenStep(window);
                // The expectation below maps index 1 to BrightAutoAdjustType.Time.
                window.Find<ComboBox>("comboBox_AdjustBrightType").SelectedIndex = 1;
                window.Find<CheckBox>("checkBox_EnableCorrect").Checked = true;
                window.Find<RadioButton>("radioButton_BrightCoef").Checked = true;
                window.Click(window.Find<CrystalButton>("crystalButton_SetSystemParam"));

                GuidItem step = window.Find<GuidItem>("guidItem_BasicParam");
                Assert.True(window.WaitFor(() => finished == 1 && step.CurGuidStatus == GuidItem.GuidStatus.Finished));
                Assert.Empty(window.Messages);
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    Assert.Equal(BrightAutoAdjustType.Time, chip.BrightAutoAdjust);
                    Assert.Equal(new byte[] { 6, 0, 0, 0, 0, 22, 50 }, new[] { chip.timePara1, chip.timePara2, chip.timePara3,
                                 chip.timePara4, chip.timePara5, chip.timePara6, chip.brightTheashold });
                    Assert.Equal(CoefEnableType.Enable, chip.coefEnable);
                    Assert.Equal(CoefModeType.LightMode, chip.coefMode);
                    double clock = new TimeSpan(chip.hour, chip.minute, chip.second).TotalSeconds;
                    // The modulo accepts a clock set across midnight: a difference of 86395 s
                    // gives 86395 % 86390 = 5, inside the 10-second range.
                    Assert.InRange(Math.Abs(clock - DateTime.Now.TimeOfDay.TotalSeconds) % 86390, 0, 10);
                }
                // The replies to Set must not reset the page's choice.
                Assert.Equal(1, window.Find<ComboBox>("comboBox_AdjustBrightType").SelectedIndex);
            }
        }

        [Fact]
        public void Set_RefusesWithItsMessage_WithoutModeOrCorrectionType_OrWithTooManyPixelsForChroma()
        {
            var cases = new[]
            {
                // A mode the page does not list leaves the choice empty.
                new { Set = (Action<ChipInfo>)(c => c.BrightAutoAdjust = BrightAutoAdjustType.GrayParaDisable), Chroma = false,
                      Message = "请选择亮度调节模式!" },
                // A correction mode that is neither light nor chroma leaves both unchosen.
                new { Set = (Action<ChipInfo>)(c => c.coefMode = (CoefModeType)5), Chroma = false,
                      Message = "请选择校正方式!" },
                // 32x16 pixels x 4x4 modules = 8192 pixels per scanner: above the chroma limit of 4096.
                new { Set = (Action<ChipInfo>)(c => { }), Chroma = true,
                      Message = "当前无法支持所选校正方式, 请将扫描板带载面积改小后再进行设置!" },
            };
            foreach (var c in cases)
            {
                using (TestWindow window = new TestWindow())
                {
                    // Controller 0 holds the values; the page shows them once they are read.
                    c.Set(window.Operator.LedInf.ChipInfoList[0]);
                    // Reading makes the page show controller 0's altered values, and the 300 ms
                    // pump gives those replies time to be handled before the choices are made.
                    window.Operator.ReadAllParameters();
                    OpenStep(window);
                    window.Pump(300);
                    if (c.Chroma)
                    {
                        window.Find<RadioButton>("radioButton_HueCoef").Checked = true;
                    }
                    // Recording starts only now, so earlier read replies are not counted and any
                    // reply comes from the click.
                    List<string> replies = RecordReplies(window);
                    window.Click(window.Find<CrystalButton>("crystalButton_SetSystemParam"));

                    // On failure, the expected text and any replies are reported together.
                    Assert.True(window.WaitFor(() => window.Messages.Count == 1), c.Message + " / " + string.Join(" | ", replies));
                    Assert.Equal(c.Message, window.Messages[0]);
                    window.Pump(200);
                    // The extra 200 ms pump allows late replies to arrive, so an empty list means
                    // the refusal sent nothing.
                    Assert.Empty(replies);
                }
            }
        }

        [Fact]
        public void SaveSystemConfig_WritesTheFileTheProgramStepLoadsBack()
        {
            // The GUID in the name keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "i4-save-" + System.Guid.NewGuid().ToString("N") + ".cng");
            using (TestWindow window = new TestWindow())
            {
                ChipInfo chip0 = window.Operator.LedInf.ChipInfoList[0];
                chip0.BrightAutoAdjust = BrightAutoAdjustType.Auto;
                chip0.brightTheashold = 91;
                chip0.coefEnable = CoefEnableType.Enable;
                OpenStep(window);
                // The page's private save dialog is read by reflection and given the temp path, so
                // no user has to choose it.
                Dialogs.ChooseFile(Field<SaveFileDialog>(window.Find<ConfigGuid_SystemParam>(), "saveFileDialog_Save"), file);
                window.Click(window.Find<CrystalButton>("crystalButton_SaveSystemConfigFile"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("保存系统配置信息成功!", window.Messages[0]);

                // Back on the program step, the file loads into every controller.
                window.Click(window.Find<GuidItem>("GuidItem_LoadProgram"));
                ProgramStepTests.LoadSystemConfigFile(window, file);
                // Controller 1 never had 91 set here, so its change shows that the file reached a
                // controller other than the one it was saved from.
                Assert.True(window.WaitFor(() => window.Operator.LedInf.ChipInfoList[1].brightTheashold == 91));
                // Messages[0] is the save message, so the load message is second.
                Assert.Equal("载入系统配置信息成功!", window.Messages[1]);
                Assert.All(window.Operator.LedInf.ChipInfoList, c =>
                {
                    Assert.Equal(BrightAutoAdjustType.Auto, c.BrightAutoAdjust);
                    Assert.Equal(CoefEnableType.Enable, c.coefEnable);
                });
            }
        }
    }
}
