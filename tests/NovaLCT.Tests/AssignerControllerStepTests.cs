using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control;
using Nova.Control.GuidGrouper;
using Nova.Control.UILayout;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The assigner step (分配器带载方式) and the controller step (控制器 with one tab per controller),
    /// reached through the main window's step list, over simulated controllers.
    /// </summary>
    public class AssignerControllerStepTests
    {
        /// <summary>
        /// Each controller is expected to hold exactly one assigner with Index 0. Single throws if
        /// there is none or more than one, so a layout with several assigners fails here rather
        /// than reading the wrong one.
        /// </summary>
        private static AssignerSetting Assigner(TestWindow window, int addr)
        {
            return Chip(window, addr).controllerInfo.Assigners.Single(a => a.Index == 0);
        }

        private static ConfigGuid_AssignerInfo OpenAssignerStep(TestWindow window)
        {
            window.Click(window.Find<GuidItem>("guidItem_AssignerInfo"));
            ConfigGuid_AssignerInfo page = window.Find<ConfigGuid_AssignerInfo>();
            Assert.True(page.Visible);
            return page;
        }

        /// <summary>The controller step opened through controller addr's item in the step list.</summary>
        private static ConfigGuid_Controller OpenControllerStep(TestWindow window, int addr)
        {
            window.Click(ControllerItems(window)[addr]);
            ConfigGuid_Controller page = window.Find<ConfigGuid_Controller>();
            Assert.True(page.Visible);
            return page;
        }

        /// <summary>
        /// Tab pages are indexed by controller address. Each page must hold exactly one SingleInfo
        /// control, otherwise Single throws.
        /// </summary>
        private static ConfigGuid_Controller_SingleInfo Tab(ConfigGuid_Controller page, int addr)
        {
            return TestWindow.All(Get<TabControl>(page, "tabControl_Controller").TabPages[addr])
                .OfType<ConfigGuid_Controller_SingleInfo>().Single();
        }

        // ---- Job 1: assigner load type ----

        [Fact]
        public void AssignerStep_ShowsController0_AndADirectionSetsEveryControllerAndItsSize()
        {
            // Both controllers 200 wide: the size follows the 2x2 boards (256x128) after the write.
            string file = Settings("width", 200);
            using (TestWindow window = new TestWindow(file))
            {
                ConfigGuid_AssignerInfo page = OpenAssignerStep(window);
                Assert.True(Get<RadioButton>(page, "radioButton_LR").Checked);
                Assert.True(Get<RadioButton>(page, "radioButton_directLR").Checked);
                Assert.True(Get<RadioButton>(page, "radioButton_directDownUp").Enabled);

                window.Click(Get<RadioButton>(page, "radioButton_directDownUp"));

                GuidItem item = window.Find<GuidItem>("guidItem_AssignerInfo");
                // This also waits on controller 1's width. The loop below reads every controller's
                // size, so it must not start before the last controller's size has arrived.
                Assert.True(window.WaitFor(() => item.CurGuidStatus == GuidItem.GuidStatus.Finished
                                                 && Chip(window, 1).controllerInfo.width == 256), "status " + item.CurGuidStatus);
                for (int addr = 0; addr < 2; addr++)
                {
                    Assert.Equal(HorizontalTransType.Top, Chip(window, addr).HorizontalTrans);
                    Assert.Equal(ScannerAlignmentType.EndPoint, Chip(window, addr).ScannerAlignment);
                    Assert.Equal(new Size(256, 128), new Size(Chip(window, addr).controllerInfo.width, Chip(window, addr).controllerInfo.height));
                }
                Assert.True(Get<RadioButton>(page, "radioButton_directDownUp").Checked);
            }
        }

        [Fact]
        public void AssignerStep_UpDown_ClampsTheFirstSplitAt8AndSetsTopStartOnEveryController()
        {
            // 10 ports: the first split is pulled back to 8, the width to 8 boards (8 x 128).
            string file = Settings("ScannerCols", 10);
            using (TestWindow window = new TestWindow(file))
            {
                ConfigGuid_AssignerInfo page = OpenAssignerStep(window);
                window.Click(Get<RadioButton>(page, "radioButton_UD"));

                GuidItem item = window.Find<GuidItem>("guidItem_AssignerInfo");
                Assert.True(window.WaitFor(() => item.CurGuidStatus == GuidItem.GuidStatus.Finished));
                // Lets the remaining replies arrive before both controllers are read. The status
                // alone is set by the step, not by the last reply.
                window.Pump(300);
                for (int addr = 0; addr < 2; addr++)
                {
                    Assert.Equal(AssignerConnectType.UpDown, Assigner(window, addr).ConnectType);
                    Assert.Equal(128, Assigner(window, addr).First8CarryRows);
                    Assert.Equal(8, Assigner(window, addr).ScannerCols);
                    Assert.Equal(1024, Chip(window, addr).controllerInfo.width);
                    Assert.Equal(HorizontalTransType.Top, Chip(window, addr).HorizontalTrans);
                    Assert.Equal(ScannerAlignmentType.StartPoint, Chip(window, addr).ScannerAlignment);
                }
                Assert.True(Get<RadioButton>(page, "radioButton_UD").Checked);
                // Under up/down the left/right directions are disabled. The switch back to
                // left/right below enables them again.
                Assert.False(Get<RadioButton>(page, "radioButton_directLR").Enabled);

                window.Click(Get<RadioButton>(page, "radioButton_LR"));
                // Waits on controller 1, the last written. Controller 0 is then read without
                // waiting.
                Assert.True(window.WaitFor(() => Assigner(window, 1).ConnectType == AssignerConnectType.Auto));
                Assert.Equal(AssignerConnectType.Auto, Assigner(window, 0).ConnectType);
                Assert.True(Get<RadioButton>(page, "radioButton_LR").Checked);
                Assert.True(Get<RadioButton>(page, "radioButton_directLR").Enabled);
            }
        }

        [Fact]
        public void AssignerStep_LeftRight_IsDoneOnTheLastControllersConnectReply()
        {
            using (TestWindow window = new TestWindow())
            {
                ConfigGuid_AssignerInfo page = OpenAssignerStep(window);
                window.Click(Get<RadioButton>(page, "radioButton_LR"));

                GuidItem item = window.Find<GuidItem>("guidItem_AssignerInfo");
                Assert.True(window.WaitFor(() => item.CurGuidStatus == GuidItem.GuidStatus.Finished));
                // the batch is closed: the controller step's size of the last controller leaves the item
                item.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
                window.Operator.ICtrler.SetSize(1, 256, 128);
                window.Pump(300);
                Assert.Equal(GuidItem.GuidStatus.NotGuid, item.CurGuidStatus);
            }
        }

        [Fact]
        public void AssignerStep_DirectionOrUpDown_WhenAControllerCannotBeSized_ShowsFailed()
        {
            // Controller 1 has no module size: its scan board is 0 wide, so its new size is refused.
            string file = Settings(cs => Set(cs[1], "pixColsInMod", 0));
            using (TestWindow window = new TestWindow(file))
            {
                ConfigGuid_AssignerInfo page = OpenAssignerStep(window);
                window.Click(Get<RadioButton>(page, "radioButton_directRL"));

                GuidItem item = window.Find<GuidItem>("guidItem_AssignerInfo");
                Assert.True(window.WaitFor(() => item.CurGuidStatus == GuidItem.GuidStatus.HasFailed));
                // The direction write was accepted, so the alignment changed. The size write was
                // refused, so the width keeps its earlier 256.
                Assert.Equal(ScannerAlignmentType.EndPoint, Chip(window, 1).ScannerAlignment);
                Assert.Equal(256, Chip(window, 1).controllerInfo.width);
            }
            // Up/down: controller 1's first split (10) is pulled back to 8 and that size is taken; the
            // size after its transmission write is refused (no module rows), and that marks the item.
            file = Settings(cs => Set(cs[1], "ScannerCols", 10, "pixRowsInMod", 0));
            using (TestWindow window = new TestWindow(file))
            {
                ConfigGuid_AssignerInfo page = OpenAssignerStep(window);
                window.Click(Get<RadioButton>(page, "radioButton_UD"));

                GuidItem item = window.Find<GuidItem>("guidItem_AssignerInfo");
                Assert.True(window.WaitFor(() => item.CurGuidStatus == GuidItem.GuidStatus.HasFailed));
                // 1024 = 8 ports x 128 wide boards. This size is in place before the later write
                // that fails.
                Assert.Equal(1024, Chip(window, 1).controllerInfo.width);
            }
        }

        // ---- Job 2: controller list ----

        [Fact]
        public void ControllerStep_RowTabAndStepItemSelectTheSameController_AndTheMapIsGivenEveryControllersArea()
        {
            using (TestWindow window = new TestWindow())
            {
                ConfigGuid_Controller page = OpenControllerStep(window, 0);
                TabControl tabs = Get<TabControl>(page, "tabControl_Controller");
                DataGridView rows = Get<DataGridView>(page, "dataGridView_ControllerList");
                List<GuidItem> items = ControllerItems(window);
                Assert.Equal(new[] { "控制器1", "控制器2" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(new object[] { 1, 2 }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                // A click on row 2 (the grid selects the row, then the click arrives).
                rows.Rows[1].Selected = true;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 40, 0) });
                window.Pump();
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(window.WaitFor(() => items[1].CurGuidStatus == GuidItem.GuidStatus.BeChosen));
                Assert.NotEqual(GuidItem.GuidStatus.BeChosen, items[0].CurGuidStatus);

                tabs.SelectedIndex = 0;
                window.Pump();
                Assert.True(rows.Rows[0].Selected);
                Assert.True(window.WaitFor(() => items[0].CurGuidStatus == GuidItem.GuidStatus.BeChosen));

                // A step-list click must give the same selection as the row and the tab.
                window.Click(items[1]);
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(rows.Rows[1].Selected);
                Assert.Equal(GuidItem.GuidStatus.BeChosen, items[1].CurGuidStatus);

                // The map: the screen's working area, the controllers' areas, controller 1 highlighted.
                UILayout_Static map = Get<UILayout_Static>(page, "uiLayout_Static_ControllerLayOut");
                // The working area depends on the display of the machine that runs this, so it is
                // compared rather than fixed.
                Rectangle area = Screen.GetWorkingArea(page);
                Assert.Equal(new[] { (uint)area.Width, (uint)area.Height }, new[] { map.RealWidth, map.RealHeight });
                // Controller 1 is placed right of controller 0: x = 256, the width of controller
                // 0.
                Assert.Equal(new[] { new Rectangle(0, 0, 256, 128), new Rectangle(256, 0, 256, 128) }, Field<List<Rectangle>>(map, "_rects"));
                Assert.Equal(0, Field<int>(map, "_highLightIndex"));

                // A scanner file loaded: the map follows the size it gives (boards of 4x2 modules, set and saved).
                string file = Path.Combine(Path.GetTempPath(), "map-" + System.Guid.NewGuid().ToString("N") + ".scnr");
                window.Click(window.Find<GuidItem>("guidItem_ScannerInfo"));
                ConfigGuid_ScannerInfo scanner = window.Find<ConfigGuid_ScannerInfo>();
                // 2 module rows halve the board height. Expected areas go from 256x128 to 256x64,
                // and the widths stay.
                Get<NumericUpDown>(scanner, "numericUpDown_ModRows").Value = 2;
                window.Click(Get<CrystalButton>(scanner, "crystalButton_SetHardware"));
                Assert.True(window.WaitFor(() => window.Find<GuidItem>("guidItem_ScannerInfo").CurGuidStatus == GuidItem.GuidStatus.Finished));
                // The dialog's answer is set before the click that opens it.
                Dialogs.ChooseFile(Field<SaveFileDialog>(scanner, "saveFileDialog_Save"), file);
                window.Click(Get<CrystalButton>(scanner, "crystalButton_SaveAsFile"));
                Dialogs.ChooseFile(Field<OpenFileDialog>(scanner, "openFileDialog_Load"), file);
                window.Click(Get<CrystalButton>(scanner, "crystalButton_LoadFromFile"));
                Assert.True(window.WaitFor(() => Field<List<Rectangle>>(map, "_rects").SequenceEqual(new[] { new Rectangle(0, 0, 256, 64), new Rectangle(256, 0, 256, 64) })));
                File.Delete(file);
            }
        }

        // ---- Job 3: scanner-board load of a controller ----

        [Fact]
        public void ControllerTab_Set_LeftRight_SendsSizeAndAssignerAndShowsDone()
        {
            using (TestWindow window = new TestWindow())
            {
                ConfigGuid_Controller page = OpenControllerStep(window, 1);
                ConfigGuid_Controller_SingleInfo tab = Tab(page, 1);
                // With no up/down assigner the tab opens on the left/right panel.
                Assert.True(Get<ConfigGuid_CtrllerInfo_LeftRight>(tab, "ConfigGuid_CtrllerInfo_LeftRight").Visible);
                // Worked numbers: 3 boards x 128 = 384 wide, 1 board x 64 = 64 high.
                Get<NumericUpDown>(tab, "numericUpDown_ScannerCols").Value = 3;
                Get<NumericUpDown>(tab, "numericUpDown_ScannerRows").Value = 1;

                window.Click(Get<CrystalButton>(tab, "crystalButton_SetCtrllerInf"));

                Assert.True(window.WaitFor(() => ControllerItems(window)[1].CurGuidStatus == GuidItem.GuidStatus.Finished));
                Assert.Equal(3, Assigner(window, 1).ScannerCols);
                Assert.Equal(1, Assigner(window, 1).ScannerRows);
                Assert.Equal(AssignerConnectType.Auto, Assigner(window, 1).ConnectType);
                Assert.Equal(new Size(384, 64), new Size(Chip(window, 1).controllerInfo.width, Chip(window, 1).controllerInfo.height));
                // Only the tab's own controller is written. Controller 0 keeps its 2 columns.
                Assert.Equal(2, Assigner(window, 0).ScannerCols);
                Assert.Equal("384", Get<Label>(tab, "label_Width").Text);
            }
        }

        [Fact]
        public void ControllerTab_Set_UpDown_AfterTheAssignerStep_SendsFirst8RowsAndSumOfBoardRows()
        {
            using (TestWindow window = new TestWindow())
            {
                // Up/down on the assigner step: the tab then shows the up/down panel, all 128 rows
                // on the first 8 ports.
                window.Click(Get<RadioButton>(OpenAssignerStep(window), "radioButton_UD"));
                GuidItem assignerItem = window.Find<GuidItem>("guidItem_AssignerInfo");
                Assert.True(window.WaitFor(() => assignerItem.CurGuidStatus == GuidItem.GuidStatus.Finished));
                ConfigGuid_Controller_SingleInfo tab = Tab(OpenControllerStep(window, 1), 1);
                Assert.True(Get<ConfigGuid_CtrllerInfo_UpDown>(tab, "ConfigGuid_CtrllerInfo_UpDown").Visible);
                // 128 rows = the 2 boards of 64 rows, all on the first 8 ports, and none on the
                // last 8.
                Assert.Equal(128, Get<NumericUpDown>(tab, "numericUpDown_First8PixelRows").Value);
                Assert.Equal(0, Get<NumericUpDown>(tab, "numericUpDown_Last8PixelRows").Value);

                Get<NumericUpDown>(tab, "numericUpDown_First8PixelRows").Value = 64;
                Get<NumericUpDown>(tab, "numericUpDown_Last8PixelRows").Value = 128;
                window.Click(Get<CrystalButton>(tab, "crystalButton_SetCtrllerInf"));

                // 64 + 128 rows: 1 + 2 boards of 64 rows.
                Assert.True(window.WaitFor(() => ControllerItems(window)[1].CurGuidStatus == GuidItem.GuidStatus.Finished));
                // Lets the assigner and size replies after the status change arrive before
                // reading.
                window.Pump(200);
                Assert.Equal(3, Assigner(window, 1).ScannerRows);
                // The column count is not changed by an up/down set.
                Assert.Equal(2, Assigner(window, 1).ScannerCols);
                Assert.Equal(AssignerConnectType.UpDown, Assigner(window, 1).ConnectType);
                Assert.Equal(64, Assigner(window, 1).First8CarryRows);
                Assert.Equal(192, Chip(window, 1).controllerInfo.height);
            }
        }

        [Fact]
        public void ControllerTab_Set_WithInvalidRows_SaysWhyAndSendsNothing()
        {
            // Controller 1 up/down, controller 2 left/right.
            string file = Settings(cs => Set(cs[0], "ConnectType", "UpDown"));
            using (TestWindow window = new TestWindow(file))
            {
                ConfigGuid_Controller page = OpenControllerStep(window, 1);

                // 300 boards per port: more rows than one byte holds.
                Get<NumericUpDown>(Tab(page, 1), "numericUpDown_ScannerRows").Value = 300;
                window.Click(Get<CrystalButton>(Tab(page, 1), "crystalButton_SetCtrllerInf"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("行数设置不合理!", window.Messages[0]);

                // Up/down: 100 first-8 rows are not a whole number of 64-row boards.
                OpenControllerStep(window, 0);
                Get<NumericUpDown>(Tab(page, 0), "numericUpDown_First8PixelRows").Value = 100;
                window.Click(Get<CrystalButton>(Tab(page, 0), "crystalButton_SetCtrllerInf"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 2));
                Assert.Equal("前8口带载像素行数必须是扫描板行像素的整数倍, 请重新设置!", window.Messages[1]);

                // Up/down: 12800 + 6400 rows are 200 + 100 boards.
                Get<NumericUpDown>(Tab(page, 0), "numericUpDown_First8PixelRows").Value = 12800;
                Get<NumericUpDown>(Tab(page, 0), "numericUpDown_Last8PixelRows").Value = 6400;
                window.Click(Get<CrystalButton>(Tab(page, 0), "crystalButton_SetCtrllerInf"));
                Assert.True(window.WaitFor(() => window.Messages.Count == 3));
                Assert.Equal("行数设置不合理!", window.Messages[2]);

                // None of the three refused sets may reach a controller: rows stay 2 (128 high),
                // and no item waits on a reply.
                window.Pump(200);
                for (int addr = 0; addr < 2; addr++)
                {
                    Assert.Equal(2, Assigner(window, addr).ScannerRows);
                    Assert.Equal(128, Chip(window, addr).controllerInfo.height);
                    Assert.NotEqual(GuidItem.GuidStatus.Waiting, ControllerItems(window)[addr].CurGuidStatus);
                }
            }
        }

        // ---- Job 4: position and size ----

        [Fact]
        public void ControllerTab_ArrowsBoxesAndBars_MoveAndResizeTheController()
        {
            using (TestWindow window = new TestWindow())
            {
                ConfigGuid_Controller_SingleInfo tab = Tab(OpenControllerStep(window, 1), 1);
                ControllerInfo ctrl = Chip(window, 1).controllerInfo;
                // Each arrow moves by this step. Controller 1 starts at 256,0.
                Get<NumericUpDown>(tab, "numericUpDown_step").Value = 10;

                window.Click(Get<Button>(tab, "btn_downRight"));
                Assert.True(window.WaitFor(() => ctrl.xpos == 266 && ctrl.ypos == 10));
                Assert.Equal(266, Get<NumericUpDown>(tab, "numericUpDown_Left").Value);
                window.Click(Get<Button>(tab, "btn_upLeft"));
                Assert.True(window.WaitFor(() => ctrl.xpos == 256 && ctrl.ypos == 0));
                // At y 0 the up arrow is expected to leave y at 0, not to go negative. Only the
                // left arrow moves, giving 246.
                window.Click(Get<Button>(tab, "btn_up"));
                window.Click(Get<Button>(tab, "btn_left"));
                Assert.True(window.WaitFor(() => ctrl.xpos == 246 && ctrl.ypos == 0));
                Assert.True(window.WaitFor(() => ControllerItems(window)[1].CurGuidStatus == GuidItem.GuidStatus.Finished));

                // Changing the box alone moves the controller, with no button.
                Get<NumericUpDown>(tab, "numericUpDown_Top").Value = 30;
                Assert.True(window.WaitFor(() => ctrl.ypos == 30 && ctrl.xpos == 246));
                window.Click(Get<Button>(tab, "btn_orgin"));
                Assert.True(window.WaitFor(() => ctrl.xpos == 0 && ctrl.ypos == 0));

                // Width bar: 2x2 boards give 128..256 wide; the bar holds the part above 128.
                HScrollBar width = Get<HScrollBar>(tab, "hScrollBar_width");
                // 256 wide minus the 128 minimum gives 128 on the bar.
                Assert.Equal(128, width.Value);
                // 128 + 72 = 200 wide. Height stays 128.
                width.Value = 72;
                // Setting Value does not raise Scroll, and OnScroll is protected, so the end of a
                // scroll is raised through reflection.
                typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(width, new object[] { new ScrollEventArgs(ScrollEventType.EndScroll, 72) });
                Assert.True(window.WaitFor(() => ctrl.width == 200 && ctrl.height == 128));
                Assert.Equal("200", Get<Label>(tab, "label_Width").Text);
            }
        }
    }
}
