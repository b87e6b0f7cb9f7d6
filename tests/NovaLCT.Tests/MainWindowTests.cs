using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control.GuidGrouper;
using Nova.LCT.Communication;
using Nova.LCT.UI;
using Xunit;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The main window as Program builds it, over the simulated controllers of LCTServer.xml.
    /// </summary>
    public class MainWindowTests
    {
        internal static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        [Fact]
        public void Start_CreatesTheSixStepPagesAndOneItemPerController()
        {
            LCTServerOperator serverOperator = new LCTServerOperator();
            using (Form mainForm = Program.CreateMainForm(serverOperator, null))
            {
                mainForm.Show();
                Application.DoEvents();

                List<System.Windows.Forms.Control> controls = AllControls(mainForm).ToList();
                Assert.Single(controls.OfType<ConfigGuid_ProgramCtrl>());
                Assert.Single(controls.OfType<ConfigGuid_ModuleAutoSetting>());
                Assert.Single(controls.OfType<ConfigGuid_ScannerInfo>());
                Assert.Single(controls.OfType<ConfigGuid_AssignerInfo>());
                Assert.Single(controls.OfType<ConfigGuid_Controller>());
                Assert.Single(controls.OfType<ConfigGuid_SystemParam>());

                SingleGuidGrouper controllerGroup = controls.OfType<SingleGuidGrouper>().Single(g => g.Name == "grouper_Controller");
                List<GuidItem> items = AllControls(controllerGroup).OfType<GuidItem>().ToList();
                Assert.Equal(2, serverOperator.LedInf.ChipCount);
                Assert.Equal(new[] { "控制器0带载信息", "控制器1带载信息" }, items.Select(i => i.Text));
            }
        }
    }
}
