using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nova.Control.GuidGrouper;
using Nova.LCT.UI;
using Xunit;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The main window as Program builds it, over the simulated controllers of LCTServer.xml.
    /// </summary>
    public class MainWindowTests
    {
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

                SingleGuidGrouper controllerGroup = window.Find<SingleGuidGrouper>("grouper_Controller");
                List<GuidItem> items = TestWindow.All(controllerGroup).OfType<GuidItem>().ToList();
                Assert.Equal(2, window.Operator.LedInf.ChipCount);
                Assert.Equal(new[] { "控制器0带载信息", "控制器1带载信息" }, items.Select(i => i.Text));
            }
        }

        [Fact]
        public void Finish_WithNoController_SaysSoAndSendsNothing()
        {
            using (TestWindow window = new TestWindow(Path.Combine(Path.GetTempPath(), "no-such-controllers.xml")))
            {
                window.Click(window.Find<Nova.Control.CrystalButton>("crystalButton_Finish"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("当前无控制系统!", window.Messages[0]);
            }
        }
    }
}
