/*
 * Runs the smart-setting wizard's last steps through a TestWindow and checks what reaches the
 * chips. Each test builds one step form, gives it a clone of the plain scan-line order and opens
 * it with Open. It then works the step's controls by name and clicks, waits for the step to
 * finish, and asserts the resulting scan-line order, point table or gray settings on the chips,
 * along with the messages shown. Finish results collect in _finished, one list per test instance.
 * Helpers use reflection to raise mouse-downs on the point grid and to read the step's private
 * lit-point list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control.Button;
using Nova.Control.Grid;
using Nova.LCT.Communication;
using Nova.LCT.Data;
using Nova.LCT.UI;
using Xunit;
using static NovaLCT.Tests.TestWindow;

namespace NovaLCT.Tests
{
    /// <summary>
    /// The last steps of the smart-setting wizard (unused scan states, first scan line, point
    /// distribution), opened as the module page opens them: created, given the scan-line order,
    /// subscribed, given the language, shown; the operator's replies are handed on to the step.
    /// </summary>
    public class SmartSettingLastStepsTests
    {
        /// <summary>
        /// Identity order 0..15. Every test clones it before handing it to a step, so nothing a
        /// step does to its array can change the order later tests start from.
        /// </summary>
        private static readonly byte[] PLAIN_ORDER = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

        /// <summary>The finish results the step reported.</summary>
        private readonly List<bool> _finished = new List<bool>();

        /// <summary>
        /// Wires a step the way the module page does and shows it over the main form. The pump
        /// afterwards lets the step begin its first sends before the test reads the chips.
        /// </summary>
        private void Open(TestWindow window, SmartSetForm step)
        {
            // Results are appended in order, so a check of Count == 1 also shows the step finished
            // only once.
            step.SetFinishedEvent += (sender, type, ok) => { _finished.Add(ok); step.IsClosing = true; };
            window.Operator.ReplyReceived += step.UpdateControl;
            step.UpdateLanguage("");
            step.Show(window.MainForm);
            window.Pump();
        }

        /// <summary>
        /// Zero-fills to the chips' 16-byte scan-line field, e.g. Pad(0, 3, 2) gives {0, 3, 2, 0,
        /// ..., 0}. More than 16 bytes in head makes CopyTo throw.
        /// </summary>
        private static byte[] Pad(params byte[] head)
        {
            byte[] array = new byte[16];
            head.CopyTo(array, 0);
            return array;
        }

        [Fact]
        public void Step6_CyclesStatesOnController0_ThenSendsLitStatesCompactedAndGrayCodedToAll()
        {
            // 1/6 scan: eight states, two of them must be marked all black.
            using (TestWindow window = new TestWindow(Settings("scan", "S6_Scan")))
            {
                Form_AutoSetStep6 step = new Form_AutoSetStep6();
                step.ScanLineArray = (byte[])PLAIN_ORDER.Clone();
                Open(window, step);

                // The preview goes to controller 0 only, and starts with the eight states in plain
                // order.
                Assert.True(window.WaitFor(() => Chip(window, 0).ScanLinePara.SequenceEqual(Pad(0, 1, 2, 3, 4, 5, 6, 7))));
                // Left alone, the preview rotates by one state; the longer 6000 ms wait allows for
                // the cycle period.
                Assert.True(window.WaitFor(() => Chip(window, 0).ScanLinePara.SequenceEqual(Pad(1, 2, 3, 4, 5, 6, 7, 0)), 6000));
                window.Click(Get<RadioButton>(step, "radioButton_Status6"));
                // Clicking the sixth state (index 5) restarts the preview rotated to begin at that
                // state.
                Assert.True(window.WaitFor(() => Chip(window, 0).ScanLinePara.SequenceEqual(Pad(5, 6, 7, 0, 1, 2, 3, 4))));

                // States 7 and 8 come preset black; the user sees states 2 and 5 black instead.
                Get<ComboBox>(step, "comboBox_Status7").SelectedIndex = 0;
                // Index 0 leaves a state lit and index 1 marks it black, so states 2 and 5
                // (indexes 1 and 4) end up black.
                Get<ComboBox>(step, "comboBox_Status8").SelectedIndex = 0;
                Get<ComboBox>(step, "comboBox_Status2").SelectedIndex = 1;
                Get<ComboBox>(step, "comboBox_Status5").SelectedIndex = 1;
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));

                // 0 2 3 5 6 7 in Gray code.
                Assert.True(window.WaitFor(() => _finished.Count == 1));
                Assert.True(_finished[0]);
                // The lit indexes 0 2 3 5 6 7 are packed to the front and coded as n ^ (n >> 1),
                // for example 5 ^ 2 = 7 and 6 ^ 3 = 5. This gives 0 3 2 7 5 4, followed by zero
                // padding.
                Assert.Equal(Pad(0, 3, 2, 7, 5, 4), Chip(window, 0).ScanLinePara);
                Assert.Equal(Pad(0, 3, 2, 7, 5, 4), Chip(window, 1).ScanLinePara);
                // A valid choice shows no message at all.
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void Step6_BlackStatesNotMatchingTheScanCount_SaysSoAndSendsNothing()
        {
            // Default settings give a 1/8 scan. With eight states, marking any state black leaves
            // too few lit states and the step rejects the choice.
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep6 step = new Form_AutoSetStep6();
                step.ScanLineArray = (byte[])PLAIN_ORDER.Clone();
                Open(window, step);

                // 1/8 scan in eight states: none can be black.
                Get<ComboBox>(step, "comboBox_Status4").SelectedIndex = 1;
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));

                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("无法支持当前所选现象!请重新选择或联系厂商!", window.Messages[0]);
                // Gives the step time to send anything it still would before the test checks that
                // nothing was sent. Controller 1 is checked because controller 0 also receives
                // preview states; all zeros means no final order arrived.
                window.Pump(300);
                Assert.Empty(_finished);
                Assert.Equal(new byte[16], Chip(window, 1).ScanLinePara);
            }
        }

        [Fact]
        public void Step7_ChosenFirstLineStateIsMovedFirstAndSentGrayCodedToAll()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep7 step = new Form_AutoSetStep7();
                step.ScanLineArray = (byte[])PLAIN_ORDER.Clone();
                Open(window, step);

                // The first-line step also previews states on controller 0, starting in plain
                // order.
                Assert.True(window.WaitFor(() => Chip(window, 0).ScanLinePara.SequenceEqual(Pad(0, 1, 2, 3, 4, 5, 6, 7))));
                PopButton state4 = Get<PopButton>(step, "popButton_Status4");
                window.Click(state4);
                // Clicking the fourth state previews the order rotated to begin at index 3. The
                // button then stays pressed.
                Assert.True(window.WaitFor(() => Chip(window, 0).ScanLinePara.SequenceEqual(Pad(3, 4, 5, 6, 7, 0, 1, 2))));
                Assert.Equal(ButtonBorderStyleType.Down, state4.ButtonBorderStyle);
                // Only eight states exist, so the ninth state button is hidden.
                Assert.False(Get<PopButton>(step, "popButton_Status9").Visible);

                // Index 3 picks the fourth state. In the expected table it trades places with
                // state 0, giving 3 1 2 0 4 5 6 7, which codes to 2 1 3 0 6 7 5 4 (for example 3 ^
                // 1 = 2). Entries 8..15 are neither moved nor coded.
                Get<ComboBox>(step, "comboBox_SelStatus").SelectedIndex = 3;
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));

                // 3 1 2 0 4 5 6 7 in Gray code; the entries past the eight states stay as given.
                byte[] expected = { 2, 1, 3, 0, 6, 7, 5, 4, 8, 9, 10, 11, 12, 13, 14, 15 };
                Assert.True(window.WaitFor(() => _finished.Count == 1));
                Assert.True(_finished[0]);
                Assert.Equal(expected, Chip(window, 0).ScanLinePara);
                Assert.Equal(expected, Chip(window, 1).ScanLinePara);
            }
        }

        [Fact]
        public void Step7_NoneOfTheStates_SaysSoAndSendsNothing()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStep7 step = new Form_AutoSetStep7();
                step.ScanLineArray = (byte[])PLAIN_ORDER.Clone();
                Open(window, step);

                ComboBox states = Get<ComboBox>(step, "comboBox_SelStatus");
                // Eight states plus one last entry meaning none of them; choosing that entry is
                // refused.
                Assert.Equal(9, states.Items.Count);
                states.SelectedIndex = 8;
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));

                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("无法完成设置, 请联系厂商!", window.Messages[0]);
                window.Pump(300);
                Assert.Empty(_finished);
                // As in step 6, controller 1 still all zeros shows that no order was sent.
                Assert.Equal(new byte[16], Chip(window, 1).ScanLinePara);
            }
        }

        // ---- point distribution ----

        /// <summary>A left click on the grid's cell (col, row), as the user gives it.</summary>
        private static void ClickCell(TestWindow window, PointDistributer grid, int col, int row)
        {
            // Aims at the middle of the cell. AutoScrollPosition is negative while the grid is
            // scrolled, which shifts the point into client coordinates. For example, with
            // ModuleWidth 10 and no scroll, column 2 gets x = 25.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1,
                grid.AutoScrollPosition.X + col * grid.ModuleWidth + grid.ModuleWidth / 2,
                grid.AutoScrollPosition.Y + row * grid.ModuleHeight + grid.ModuleHeight / 2, 0);
            // OnMouseDown is protected on Control, so it is raised through reflection. The grid's
            // own click handling then runs as if the user had clicked.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
            window.Pump(10);
        }

        /// <summary>The data indexes of the points lit on the window over controller 0 (no control shows them).</summary>
        private static List<int> LitPoints(SmartSetForm step)
        {
            // Reaches the step's private config form, then that form's private lit-point list. The
            // list is copied so that later clicks cannot change a list the test has already
            // captured.
            object configForm = typeof(SmartSetForm).GetField("_configForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(step);
            return new List<int>((List<int>)configForm.GetType().GetField("_lightPointList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(configForm));
        }

        private Form_AutoSetStepPointDistribute OpenPointDistribute(TestWindow window)
        {
            // What step 1 chose.
            Form_AutoSetStep1.stc_CascadeType = ScannerCascadeType.Left2Right;
            // These are static fields on the step-1 form and keep their values between tests, so
            // every test sets them again before opening the step.
            Form_AutoSetStep1.stc_VirtualMode = VirtualModeType.RGB;
            Form_AutoSetStepPointDistribute step = new Form_AutoSetStepPointDistribute();
            step.ScanLineArray = (byte[])PLAIN_ORDER.Clone();
            Open(window, step);
            return step;
        }

        /// <summary>
        /// Clicks the plain routing of the 32x16, 1/8-scan module: the first scan drives rows 0
        /// and 8 left to right (64 points), then scan k starts at row k. Gives the table's cells.
        /// </summary>
        private static List<int> DrawPlainTable(TestWindow window, PointDistributer grid)
        {
            List<int> cells = new List<int>();
            // The outer loop runs for rows 0 and 8 only. Each row is clicked across all 32
            // columns, and each cell is numbered row * 32 + col, so row 8, column 0 becomes 256.
            for (int row = 0; row <= 8; row += 8)
            {
                for (int col = 0; col < 32; col++)
                {
                    ClickCell(window, grid, col, row);
                    cells.Add(row * 32 + col);
                }
            }
            // Only the first cell of each further scan is clicked, and none of these cells join
            // the returned list. The table therefore holds the 64 cells of the first scan.
            for (int scan = 1; scan < 8; scan++)
            {
                ClickCell(window, grid, 0, scan);
            }
            // The expected sent table and saved file are built from these 64 cells alone.
            return cells;
        }

        private static byte[] TableFile(List<int> cells)
        {
            // Writes each cell as two bytes, low byte first: 256 becomes {0, 1} and 33 becomes
            // {33, 0}.
            return cells.SelectMany(c => new[] { (byte)c, (byte)(c >> 8) }).ToArray();
        }

        /// <summary>The lit points while drawing: the 64 points of the first scan, then the first point of each further scan.</summary>
        private static readonly int[] ALL_LIT = Enumerable.Range(0, 64).Concat(Enumerable.Range(1, 7).Select(k => k * 64)).ToArray();

        [Fact]
        public void PointDistribute_ClickedTableIsSavedAndSentToAll_ThenDefaultGray()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStepPointDistribute step = OpenPointDistribute(window);
                PointDistributer grid = Get<PointDistributer>(step, "pointDistributer_Group");
                // Before any click, only point 0 is lit.
                Assert.Equal(new[] { 0 }, LitPoints(step));
                List<int> cells = DrawPlainTable(window, grid);
                Assert.Equal(ALL_LIT, LitPoints(step));
                // The step tells the user once the table has all its points.
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("已绘制完走线所需的点!", window.Messages[0]);

                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));
                Assert.True(window.WaitFor(() => _finished.Count == 1));
                Assert.True(_finished[0]);
                // The finished table is also written, in the same two-byte layout, to the temp
                // folder under the app-data path.
                Assert.Equal(TableFile(cells), File.ReadAllBytes(ConstDefine.APPDATA_PATH + "\\Temp\\module.dat"));
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    Assert.Equal(TableFile(cells), chip.PointDistributeTable);
                    Assert.Equal(Pad(0, 1, 2, 3, 4, 5, 6, 7), chip.ScanLinePara);
                    Assert.Equal(2048, chip.GroupInterval);
                    Assert.Equal(512, chip.TableInterval);
                    Assert.Equal(256, chip.ScanLineStringTotalLength);
                    Assert.Equal(ScannerCascadeType.Left2Right, chip.ScannerCascade);
                    Assert.Equal(VirtualModeType.RGB, chip.VirtualMode);
                }

                // 12-bit modulated gray: 10+10+10+15 subfields of 578 units at unit cycle 8, 1/8
                // scan, 60 Hz.
                Assert.True(window.WaitFor(() => Chip(window, 1).OETable.Length > 0));
                foreach (ChipInfo chip in window.Operator.LedInf.ChipInfoList)
                {
                    Assert.Equal(GrayScale.GrayScale12, chip.CurrentGrayScale);
                    Assert.Equal(new byte[] { 10, 10, 10, 15 }, new[] { chip.Subfield1, chip.Subfield2, chip.Subfield3, chip.Subfield4 });
                    Assert.Equal(578, chip.Withload);
                    // Checked as 577 * 8 = 4616.
                    Assert.Equal(577 * 8, chip.LightTimePerField);
                }
            }
        }

        [Fact]
        public void PointDistribute_UndoRelightsTheTakenBackPoint_ClearStartsOver()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStepPointDistribute step = OpenPointDistribute(window);
                PointDistributer grid = Get<PointDistributer>(step, "pointDistributer_Group");
                // Draws a complete table, so the first Undo below takes back the first point of
                // scan 8.
                DrawPlainTable(window, grid);

                // The table was complete: the taken-back point (first point of scan 8) is lit again.
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_Undo"));
                // That undone point is shown lit again, so the lit list is unchanged at 71
                // entries, and the grid no longer counts the first points as complete.
                Assert.Equal(ALL_LIT, LitPoints(step));
                Assert.False(grid.IsScanFirstPointOver);
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_Undo"));
                // A second Undo drops the last lit point (448), leaving the first 70.
                Assert.Equal(ALL_LIT.Take(70), LitPoints(step));

                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_Clear"));
                // Clear returns the grid to its opening state: only point 0 lit and no first-scan
                // point recorded for data index 0.
                Assert.Equal(new[] { 0 }, LitPoints(step));
                Assert.False(grid.GetPointDistributeInFirstScan(0, out int first));
            }
        }

        [Fact]
        public void PointDistribute_IncompleteOrInconsistentTable_SaysSoAndSendsNothing()
        {
            using (TestWindow window = new TestWindow())
            {
                Form_AutoSetStepPointDistribute step = OpenPointDistribute(window);
                PointDistributer grid = Get<PointDistributer>(step, "pointDistributer_Group");
                Nova.Control.CrystalButton next = Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep");
                ClickCell(window, grid, 0, 0);
                // A single clicked cell is refused as an unfinished table.
                window.Click(next);
                Assert.True(window.WaitFor(() => window.Messages.Count == 1));
                Assert.Equal("走线表没有绘制完!", window.Messages[0]);

                // Scan 8 starting at row 9 would drive rows 9 and 17: off the module.
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_Clear"));
                DrawPlainTable(window, grid);
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_Undo"));
                // Row 9 replaces the undone first point of scan 8. Only the fourth message is
                // checked; the ones after the first come from the redraw.
                ClickCell(window, grid, 0, 9);
                window.Click(next);
                Assert.True(window.WaitFor(() => window.Messages.Count == 4));
                Assert.Equal("走线表绘制不正确!", window.Messages[3]);

                window.Pump(300);
                Assert.Empty(_finished);
                // Neither refusal reached the chips, so controller 1's point table stays empty.
                Assert.Empty(Chip(window, 1).PointDistributeTable);
            }
        }

        [Fact]
        public void PointDistribute_OnIcn2016Chips_SendsTheTableButNoDefaultGray()
        {
            using (TestWindow window = new TestWindow(Settings("chip", "ICN2016")))
            {
                Form_AutoSetStepPointDistribute step = OpenPointDistribute(window);
                // Here the table is built with the auto-create button instead of by clicking.
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_AutoCreate"));
                window.Click(Get<Nova.Control.CrystalButton>(step, "crystalButton_nextStep"));

                Assert.True(window.WaitFor(() => _finished.Count == 1));
                Assert.NotEmpty(Chip(window, 1).PointDistributeTable);
                window.Pump(300);
                // With the ICN2016 chip setting, no OE table follows even after the wait.
                Assert.Empty(Chip(window, 1).OETable);
                // Withload stays at 964 rather than the 578 the default gray would set.
                Assert.Equal(964, Chip(window, 1).Withload);
            }
        }
    }
}
