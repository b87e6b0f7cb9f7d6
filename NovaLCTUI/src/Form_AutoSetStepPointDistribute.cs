/*
 * Runs a wizard step in which the user draws a point-distribution table by clicking the grid cells
 * that match the points lit on the module, then sends the table with scan settings to each card.
 * Load sizes the grid from the first chip's module and lights the first point. Each drawn point
 * lights the next one, and Undo and Clear keep the lit points in step with the grid. Next
 * validates the grid, writes the table file, reorders the scan-line bytes by module position, and
 * sends interval, mode, cascade and table commands to each card. UpdateControl collects the
 * replies and raises the finish event when the last card's table reply arrives. Unless the first
 * chip is ICN2016 or ICN2018, it then sends default gray settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Control.Grid;
using Nova.LCT.Communication;
using Nova.LCT.Data;
using Nova.LCT.Parse;
using LCT.Common;
using Nova.Windows.Forms;
using System.Diagnostics;


namespace Nova.LCT.UI
{
    /// <summary>
    /// Smart settings for dot matrix positions
    /// </summary>
    public class Form_AutoSetStepPointDistribute : SmartSetForm
    {
        /// <summary>
        /// True only between SendParameters starting the per-card sends and the last card's table
        /// reply. UpdateControl ignores every reply while it is false.
        /// </summary>
        private bool _bSetDistribute = false;
        /// <summary>
        /// Reset to false at the start of each send. Any non-success reply sets it, and it decides
        /// the success flag passed to the finish event.
        /// </summary>
        private bool _bSetDistributeFailed = false;
        /// <summary>
        /// Holds one byte per scan, supplied through ScanLineArray. When it is null, SendParameters
        /// sends no scan-line parameters.
        /// </summary>
        private byte[] _scanLineArray;
        /// <summary>
        /// Written by SaveDistributeFile and then passed to SendPointDistributeTable for every
        /// card, so the save must come before the sends.
        /// </summary>
        private string _dbtFileName = ConstDefine.APPDATA_PATH + "\\Temp\\module.dat";
        /// <summary>
        /// Set by the mouse-down handler once the grid is complete. Undo reads it to decide whether
        /// a lit point must be added back.
        /// </summary>
        private bool _isDistributeOver = false;

        private System.ComponentModel.IContainer components = null;
        private Nova.Control.Grid.PointDistributer pointDistributer_Group;
        private System.Windows.Forms.Label label_Note;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_Undo;
        private Nova.Control.CrystalButton crystalButton_Clear;
        private Nova.Control.CrystalButton crystalButton_AutoCreate;

        /// <summary>
        /// Write-only. It must be set before Next is pressed, or the scan-line reordering and
        /// SetScanlinePara are skipped.
        /// </summary>
        public byte[] ScanLineArray
        {
            set
            {
                _scanLineArray = value;
            }
        }

        public Form_AutoSetStepPointDistribute()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Receives one reply per command sent to a card, identified by the card address and the
        /// command name in info.
        /// </summary>
        public override void UpdateControl(Byte addr, string info, FreamResults res)
        {
            if (_bSetDistribute)
            {
                // Only replies to the commands sent by SendParameters are tracked; any other reply
                // is ignored.
                if ((info == "SendPointDistributeTable") || 
                    (info == "SetScanlinePara") ||
                    (info == "SetPointInterval") ||                    
                    (info == "SetScannerCascade") ||
                    (info == "SetVirtualMode"))
                {
                    // One failed reply from any card marks the whole step as failed, but the
                    // remaining replies are still waited for.
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetDistributeFailed = true;
                    }

                    // The replies are matched against ChipCount from the shared operator, the same
                    // value that bounded the send loop.
                    LCTServerOperator tempOper = ConfigGuid_ModuleAutoSetting.ServerOper;
                    // Cards are addressed 0 to ChipCount-1, so the reply from the highest address
                    // is taken as the last one.
                    if (addr == tempOper.LedInf.ChipCount - 1)    //last operation
                    {
                        // SendPointDistributeTable is sent last for each card, so its reply from
                        // the last card ends the step.
                        if (info == "SendPointDistributeTable")
                        {
                            // Cleared before the finish event so that later replies cannot raise
                            // the event a second time.
                            _bSetDistribute = false;

                            // The success flag is true only if no tracked reply from any card
                            // failed.
                            this.InvokeFinishEvent(AutoSetStepType.PointDistribute, !_bSetDistributeFailed);                            
                                             
                            ////set default scale&graymode
                            if (tempOper.LedInf.ChipInfoList[0].chip != ChipType.ICN2016 &&
                                tempOper.LedInf.ChipInfoList[0].chip != ChipType.ICN2018 )
                            {
                                // Sends a default gray scale of 12 with modulated gray mode after
                                // the table is done, except on ICN2016 and ICN2018 chips.
                                SetDefaultGrayModeAndScale(12, GrayModeType.Modulated);
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validation and saving run in a fixed order, and the first failure shows a message and
        /// returns false. Once the file is saved it returns true, even when there is no operator or
        /// no chips and nothing is sent.
        /// </summary>
        public override bool SendParameters()
        {
            // Both the full point count and the first point of every scan must be drawn before
            // anything is checked or sent.
            if ((!this.pointDistributer_Group.IsDistributeOver) || (!this.pointDistributer_Group.IsScanFirstPointOver))
            {
                string tempStr =  "走线表没有绘制完!";
                // The built-in text is replaced by the _hsLangTable entry under the lower-cased
                // key when that entry exists. The same lookup pattern is repeated for each message
                // below.
                if (_hsLangTable != null &&
                    _hsLangTable.Contains("PointDbtNotComplete".ToLower()))
                {
                    tempStr = (string)_hsLangTable["PointDbtNotComplete".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, tempStr);
                return false;
            }
            if (!this.pointDistributer_Group.CheckPointDistribute())
            {
                string tempStr = "走线表绘制不正确!";
                if (_hsLangTable != null &&
                    _hsLangTable.Contains("ErrorPointDbtTable".ToLower()))
                {
                    tempStr = (string)_hsLangTable["ErrorPointDbtTable".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, tempStr);
                return false;
            }
            // The file must be saved before sending, because SendPointDistributeTable reads the
            // table from this path.
            if (!this.SaveDistributeFile())
            {
                string tempStr = "保存走线表文件失败!";
                if (_hsLangTable != null &&
                    _hsLangTable.Contains("SavePointDbtTableFailed".ToLower()))
                {
                    tempStr = (string)_hsLangTable["SavePointDbtTableFailed".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, tempStr);
                return false;
            }

            LCTServerOperator tempOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            // All later values are read from ChipInfoList[0], so this check guards that index.
            if (tempOper != null && tempOper.IsHasChips())
            {
                // Set before any command is sent so that UpdateControl counts every reply.
                _bSetDistribute = true;
                _bSetDistributeFailed = false;

                // Stays null when no scan-line array was supplied, and the checks below use that
                // to skip the scan-line parameters.
                byte[] tempNewScanLine = null;
                if (_scanLineArray != null)
                {                   
                    // Only indices 0 to scancount-1 are written by the reordering, so any entries
                    // beyond scancount stay zero. The input must have at least scancount entries.
                    tempNewScanLine = new byte[_scanLineArray.Length];

                    ////calculate scan-module array
                    int scancount = TypeConvertor.GetScanCount(tempOper.LedInf.ChipInfoList[0].scan);
                    // Only valid when the scan type is not Virtual; a count of -1 would throw
                    // here.
                    int[] tempScanModuleArray = new int[scancount];
                    ChipInfo tempChip = tempOper.LedInf.ChipInfoList[0];
                    // Scan 0 is the reference point, so its module position is always zero.
                    tempScanModuleArray[0] = 0;
                    int tempCol = 0;
                    for (int i = 1; i < scancount; i++)
                    {
                        // tempCol receives the grid column of the first point drawn for scan i.
                        this.pointDistributer_Group.GetFirstPointDistributeOfScan(i, out tempCol);
                        // For horizontal cascade, the first column of each scan is turned into a
                        // module index by division. Otherwise the column within the module is
                        // used.
                        if (Form_AutoSetStep1.stc_CascadeType == ScannerCascadeType.match_load ||
                            Form_AutoSetStep1.stc_CascadeType == ScannerCascadeType.Undefined)
                        {
                            // Example: with pixColsInMod 16 and tempCol 35, the scan lies in
                            // module 2.
                            tempScanModuleArray[i] = tempCol / tempChip.controllerInfo.pixColsInMod;
                        }
                        else
                        {
                            // Example: with pixColsInMod 16 and tempCol 35, the remainder is 3.
                            tempScanModuleArray[i] = tempCol % tempChip.controllerInfo.pixColsInMod;
                        }
                    }


                    ////sort all the scan line  from 0
                    int[] tempSortedScanModule = new int[scancount];
                    // Marks which scans already have a rank, so each scan is ranked exactly once.
                    bool[] tempScanRanked = new bool[scancount];
                    for (int i = 0; i < tempScanRanked.Length; i++)
                    {
                        tempScanRanked[i] = false;
                    }

                    bool tempBLoopCana = true;
                    int tempMinNum = 0;
                    int tempMinNumScan = 0;
                    int tempOrder = 0;

                    // Each pass picks the smallest value that is not yet ranked and gives it the
                    // next rank, so it runs scancount passes. Example: the input {0,2,1} gives the
                    // ranks {0,2,1}.
                    while (tempBLoopCana)
                    {
                        // The loop stops on the first pass that finds no unranked scan.
                        tempBLoopCana = false;
                        for (int i = 0; i < tempScanModuleArray.Length; i++)
                        {
                            if (!tempScanRanked[i])
                            {
                                tempMinNum = tempScanModuleArray[i];
                                tempBLoopCana = true;
                                tempMinNumScan = i;
                                break;
                            }
                        }

                        if (tempBLoopCana)
                        {
                            ////get min num in last array                        
                            for (int i = 0; i < tempScanModuleArray.Length; i++)
                            {
                                if (!tempScanRanked[i])
                                {
                                    // The strict less-than keeps the earliest index on ties.
                                    // Example: the values {0,1,1} give the ranks {0,1,2}.
                                    if (tempScanModuleArray[i] < tempMinNum)
                                    {
                                        tempMinNum = tempScanModuleArray[i];
                                        tempMinNumScan = i;
                                    }
                                }
                            }
                            // Maps each scan index to its rank, which is a position from 0 to
                            // scancount-1.
                            tempSortedScanModule[tempMinNumScan] = tempOrder;
                            tempScanRanked[tempMinNumScan] = true;
                            tempOrder++;
                        }
                    }

                    ////new scan line to send                    
                    for (int i = 0; i < scancount; i++)
                    {
                        // Scan i's byte moves to the slot of its rank. Example: with ranks
                        // {0,2,1}, the bytes {a,b,c} become {a,c,b}.
                        tempNewScanLine[tempSortedScanModule[i]] = _scanLineArray[i];
                    }                    
                }

                if (tempNewScanLine != null)
                {
                    // The reordered array goes to Form_AutoSetStep5.OutputScanPara once, before
                    // the per-card sends.
                    Form_AutoSetStep5.OutputScanPara(tempNewScanLine);
                }

                // The first chip's controller data is used for every card in the loop below.
                ControllerInfo tempControllerInfo = tempOper.LedInf.ChipInfoList[0].controllerInfo;
                // These intervals are the same for every card, so they are worked out once from
                // the first chip's data before the loop.
                int tempScanInterval = LCTServerOperator.GetScanInterval(Form_AutoSetStep1.stc_CascadeType, Form_AutoSetStep4.stc_scanInterval, tempControllerInfo.modColsInScanner);
                int tempGroupInterval = LCTServerOperator.GetGroupInterval(Form_AutoSetStep1.stc_CascadeType, tempOper.LedInf.ChipInfoList[0].Datagroup, tempControllerInfo.pixColsInMod, tempControllerInfo.pixRowsInMod, tempControllerInfo.modColsInScanner);
                int tempTableInterval = LCTServerOperator.GetTableInterval(Form_AutoSetStep1.stc_CascadeType, tempOper.LedInf.ChipInfoList[0].Datagroup, tempControllerInfo.pixColsInMod, tempControllerInfo.pixRowsInMod, tempControllerInfo.modColsInScanner);

                // Worked out from the first chip's PointCountInDistribute and the module grid of
                // the scanner, and then sent unchanged to each card.
                int tempScanLineLength = LCTServerOperator.GetScanLineLength(Form_AutoSetStep1.stc_CascadeType, tempOper.LedInf.ChipInfoList[0].PointCountInDistribute, tempControllerInfo.modColsInScanner, tempControllerInfo.modRowsInScanner);
                // The byte loop counter assumes ChipCount is below 256. The send order matters,
                // because UpdateControl treats the table reply as the last one.
                for (byte i = 0; i < tempOper.LedInf.ChipCount; i++)
                {
                    if (tempNewScanLine != null)
                    {
                        // The same reordered scan-line array is sent to every card.
                        tempOper.ICtrler.SetScanlinePara(i, tempNewScanLine);
                    }
                    tempOper.ICtrler.SetScanInterval(i, tempScanInterval);
                    // Each setting is also written to the debug output after it is sent.
                    UC_ConfigGuid.OutputDebugInfo("****设置扫描间隔:" + tempScanInterval);                                        

                    tempOper.ICtrler.SetGroupInterval(i, tempGroupInterval);
                    UC_ConfigGuid.OutputDebugInfo("****设置组间隔:" + tempGroupInterval);                    

                    tempOper.ICtrler.SetTableInterval(i, tempTableInterval);
                    UC_ConfigGuid.OutputDebugInfo("****设置表间隔:" + tempTableInterval);

                    tempOper.ICtrler.SetScanLineStringTotalLength(i, tempScanLineLength);
                    UC_ConfigGuid.OutputDebugInfo("****设置每扫线串总长度:" + tempScanLineLength);

                    // The virtual mode and cascade type come from static fields of
                    // Form_AutoSetStep1 that an earlier step fills in.
                    tempOper.ICtrler.SetVirtualMode(i, Form_AutoSetStep1.stc_VirtualMode);
                    UC_ConfigGuid.OutputDebugInfo("****设置虚拟模式:" + Form_AutoSetStep1.stc_VirtualMode);

                    tempOper.ICtrler.SetScannerCascade(i, Form_AutoSetStep1.stc_CascadeType);
                    UC_ConfigGuid.OutputDebugInfo("****设置级联方式:" + Form_AutoSetStep1.stc_CascadeType);

                    // Must stay last in the loop so that its reply marks the end of the step.
                    tempOper.ICtrler.SendPointDistributeTable(i, _dbtFileName);
                    UC_ConfigGuid.OutputDebugInfo("****设置走线表:" + _dbtFileName);
                }
            }
            return true;
        }

        /// <summary>
        /// Called from Load. It clears any earlier drawing before the grid is sized again.
        /// </summary>
        public override void InitParameters()
        {
            // Sizes the grid to the pixel dimensions of the first chip's module and to the group
            // layout that follows from the cascade direction.
            LCTServerOperator tempOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (tempOper != null && tempOper.IsHasChips())
            {
                ChipInfo tempChipInfo = tempOper.LedInf.ChipInfoList[0];
                this.pointDistributer_Group.ClearAllDistribute();
                // The LED type for the grid follows from the first chip's scan type.
                Nova.Control.Grid.LEDType tempLedType = TypeConvertor.ScanTypeToLEDType(tempChipInfo.scan);

                bool bHorCascade;
                // match_load and Undefined are treated as horizontal cascade, the same way
                // SendParameters chooses between division and remainder.
                if (Form_AutoSetStep1.stc_CascadeType == ScannerCascadeType.match_load ||
                    Form_AutoSetStep1.stc_CascadeType == ScannerCascadeType.Undefined)
                {
                    bHorCascade = true;
                }
                else
                {
                    bHorCascade = false;
                }

                // The group type depends on both the chip's data group and the cascade direction
                // chosen above.
                Nova.Control.Grid.GroupType tempGType = TypeConvertor.DataGroupTypeToGroupType(tempChipInfo.Datagroup, bHorCascade);
                this.pointDistributer_Group.SetLedPointInfo(tempChipInfo.controllerInfo.pixColsInMod, tempChipInfo.controllerInfo.pixRowsInMod, tempGType, tempLedType);
            }
        }        

        /// <summary>
        /// Writes each point of the first scan as a 16-bit little-endian value. Returns false if
        /// any point is missing or an I/O error occurs.
        /// </summary>
        private bool SaveDistributeFile()
        {
            // Creates the directory of the table file if it is missing, because FileStream does
            // not create directories.
            if (!Directory.Exists(Path.GetDirectoryName(this._dbtFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this._dbtFileName));
            }

            FileStream file = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(this._dbtFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(this._dbtFileName));
                }

                // FileMode.Create overwrites any earlier table at the same path.
                file = new FileStream(this._dbtFileName, FileMode.Create, FileAccess.ReadWrite);
                // Each point takes two bytes, so a table of 32 points gives a 64-byte file.
                for (int i = 0; i < this.pointDistributer_Group.DistributePointCount; i++)
                {
                    int pointPosition;
                    // When a point has no position, the stream is closed and false is returned.
                    // The bytes already written stay in the file.
                    if (!this.pointDistributer_Group.GetPointDistributeInFirstScan(i, out pointPosition))
                    {
                        file.Close();
                        return false;
                    }
                    // Only the low 16 bits are kept, so point indices above 65535 would wrap
                    // around.
                    file.WriteByte((byte)pointPosition);
                    file.WriteByte((byte)(pointPosition >> 8));
                }
                file.Close();
            }
            catch (Exception ex)
            {
                if (file != null)
                {
                    file.Close();
                }
                Trace.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works out subfield timing for the given gray scale, saves an OE table, and sends the
        /// timing and the table to every chip.
        /// </summary>
        private void SetDefaultGrayModeAndScale(int grayScale, GrayModeType grayMode)
        {
            // Called from UpdateControl after _bSetDistribute is cleared, so replies to these
            // commands are not tracked.
            LCTServerOperator tempOper = Nova.LCT.UI.ConfigGuid_ModuleAutoSetting.ServerOper;
            if (tempOper != null && tempOper.IsHasChips())
            {
                ScannerCapability tempSc = new ScannerCapability();

                ChipInfo tempInfo = tempOper.LedInf.ChipInfoList[0];

                // A FieldRate of zero falls back to 60. Otherwise the stored value is in
                // hundredths, so 6000 becomes 60.0.
                float fFieldRate = (tempInfo.FieldRate == 0 ? 60 : tempInfo.FieldRate / 100f);
                // The last argument is the field period in milliseconds. For example, 60 gives
                // about 16.67 ms.
                tempSc.UpdateParameters(tempInfo.ShiftClockFrequency, tempInfo.Refresh60Hz, (int)tempInfo.scan + 1, grayScale, grayMode, 1000 / fFieldRate);

                // Stores the subfield split in shared static fields of Form_AutoSetStep3, so later
                // steps see these values.
                ScannerCapability.DivideSubFieldNumPerRef(tempSc.SubFieldNumPerRef, ref Form_AutoSetStep3.SubField1_8Time, ref Form_AutoSetStep3.SubField1_4Time, ref Form_AutoSetStep3.SubField1_2Time, ref Form_AutoSetStep3.SubField1Time);
                // Example: with 65 units per subfield and a ShiftClockFrequency of 8, this gives
                // (65-1)*8 = 512.
                int timePerField = (tempSc.TotalUnitNumPerSubField - 1) * tempInfo.ShiftClockFrequency;

                // The OE table path is fixed, and every call overwrites the file before it is sent
                // to each chip.
                string fileName = ConstDefine.APPDATA_PATH + "\\Temp\\NormalOETable.dat";
                tempSc.SaveAsOETableFile(fileName);

                // This loop counts ChipInfoList entries, whereas SendParameters counts ChipCount.
                for (byte i = 0; i < tempOper.LedInf.ChipInfoList.Count; i++)
                {
                    // Every chip receives the same values, because they were all derived from the
                    // first chip.
                    tempOper.ICtrler.SetWithload(i, tempSc.TotalUnitNumPerSubField);
                    tempOper.ICtrler.SetLightTimePerField(i, timePerField);
                    tempOper.ICtrler.SetSubfield(i, Form_AutoSetStep3.SubField1_8Time, Form_AutoSetStep3.SubField1_4Time, Form_AutoSetStep3.SubField1_2Time, Form_AutoSetStep3.SubField1Time);
                    // The GrayScale enum starts at 8 bits, so a gray scale of 12 becomes the value
                    // 4.
                    tempOper.ICtrler.SetCurrentGrayScale(i, (Nova.LCT.Data.GrayScale)(grayScale - 8));
                    tempOper.ICtrler.SendOETable(i, fileName);
                }
            }
        }

        /// <summary>
        /// Ends the step as failed without sending anything. The button also has DialogResult set
        /// to Cancel.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.InvokeFinishEvent(AutoSetStepType.PointDistribute, false);
        }

        private void crystalButton_Undo_Click(object sender, EventArgs e)
        {
            // Removes the last drawn grid point. The lit point on the module is handled next.
            this.pointDistributer_Group.UndoLastDistribute();
            // Keeps the lit point on the module in step with the grid by stepping one point back.
            this._configForm.RemoveLightPoint();
            // When drawing was already finished, no point was lit for the next one, so undoing a
            // point needs a new lit point.
            if (this._isDistributeOver)
            {
                this._isDistributeOver = false;
                this._configForm.AddLightPoint();
            }
        }

        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            this.pointDistributer_Group.ClearAllDistribute();
            this._configForm.ClearLightPoint();
            // Starts again with one lit point for the first grid cell.
            this._configForm.AddLightPoint();
            this._isDistributeOver = false;
        }

        /// <summary>
        /// Raised by a mouse press on the grid. This is the only place that sets _isDistributeOver
        /// to true.
        /// </summary>
        private void pointDistributer_Group_DisPlayRegionMouseDown(object sender, MouseEventArgs e)
        {
            if ((this.pointDistributer_Group.IsDistributeOver) && (this.pointDistributer_Group.IsScanFirstPointOver))
            {
                this._isDistributeOver = true;                
                string tempStr = "已绘制完走线所需的点!";
                if (_hsLangTable != null &&
                    _hsLangTable.Contains("pointDrawedOver".ToLower()))
                {
                    tempStr = (string)_hsLangTable["pointDrawedOver".ToLower()];
                }                
                CustomMessageBox.ShowCustomMessageBox(this, tempStr);
            }
        }

        /// <summary>
        /// Raised after each point is drawn on the grid. The col and row values are not read here.
        /// </summary>
        private void pointDistributer_Group_PointDrawedEvent(int col, int row)
        {
            // A new point is lit only while points are still missing. Once the table is full, no
            // extra point is lit.
            if ((!this.pointDistributer_Group.IsDistributeOver) || (!this.pointDistributer_Group.IsScanFirstPointOver))
            {
                this._configForm.AddLightPoint();
            }
        }

        /// <summary>
        /// Runs once when the form loads. It sizes the grid first and then lights the first point
        /// on the module.
        /// </summary>
        private void Form_AutoSetStepPointDistribute_Load(object sender, EventArgs e)
        {
            // The grid is set up before the communication check, so it is sized even when the step
            // then ends.
            this.InitParameters();

            LCTServerOperator tempOper = Nova.LCT.UI.ConfigGuid_ModuleAutoSetting.ServerOper;
            if (!UC_ConfigGuid.IsCanCommunicate(tempOper,this))
            {
                this.InvokeFinishEvent(AutoSetStepType.PointDistribute, false);
                return;
            }

            // Shows the display zone in black at module level, so the lit points can be seen.
            this.ShowDisplayZone(Color.Black, DisplayZoneType.ModuleLever);
            // The display form needs the point count of one scan to know how many points to light.
            this._configForm.OneScanDistributeCount = this.pointDistributer_Group.DistributePointCount;
            this._configForm.AddLightPoint();
        }

        /// <summary>
        /// Nothing is validated or sent when communication is not possible.
        /// </summary>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            LCTServerOperator tempOper = Nova.LCT.UI.ConfigGuid_ModuleAutoSetting.ServerOper;
            if (!UC_ConfigGuid.IsCanCommunicate(tempOper,this))
            {
                return;
            }

            // The start event is raised only when validation and saving worked. The result arrives
            // later through UpdateControl.
            if (this.SendParameters())
            {
                this.InvokeStartEvent(AutoSetStepType.PointDistribute);
            }
        }

        /// <summary>
        /// The display form owned by this step is closed before the finish event is raised.
        /// </summary>
        private void Form_AutoSetStepPointDistribute_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._configForm.Close();
            // IsClosing stops a second finish event when the close was started by a step that
            // already finished.
            if (!this.IsClosing)
            {
                this.IsClosing = true;
                this.InvokeFinishEvent(AutoSetStepType.PointDistribute, false);
            }
        }

        /// <summary>
        /// Fills the grid automatically. It does not light points or set _isDistributeOver.
        /// </summary>
        private void crystalButton_AutoCreate_Click(object sender, EventArgs e)
        {
            this.pointDistributer_Group.AutomaticDistribute();
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click handlers of the five buttons, the grid's
        /// PointDrawedEvent and DisPlayRegionMouseDown, and the form's Load and FormClosing. It
        /// also places the inherited _configForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Note = new System.Windows.Forms.Label();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_Undo = new Nova.Control.CrystalButton();
            this.crystalButton_Clear = new Nova.Control.CrystalButton();
            this.pointDistributer_Group = new Nova.Control.Grid.PointDistributer();
            this.crystalButton_AutoCreate = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new System.Drawing.Point(88, 116);
            // 
            // label_Note
            // 
            this.label_Note.BackColor = System.Drawing.Color.Transparent;
            this.label_Note.Location = new System.Drawing.Point(12, 4);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(611, 33);
            this.label_Note.TabIndex = 1;
            this.label_Note.Text = "提示:观察当前模块上的亮点,用鼠标点击相应位置的格子;如果点错可点击'撤销'回退一点或'清除'重新开始.";
            this.label_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(562, 40);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 62;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(498, 40);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 61;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // crystalButton_Undo
            // 
            this.crystalButton_Undo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Undo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Undo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Undo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Undo.ButtonCornorRadius = 5;
            this.crystalButton_Undo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Undo.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Undo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Undo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Undo.IsButtonFoucs = false;
            this.crystalButton_Undo.Location = new System.Drawing.Point(330, 40);
            this.crystalButton_Undo.Name = "crystalButton_Undo";
            this.crystalButton_Undo.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Undo.TabIndex = 63;
            this.crystalButton_Undo.Text = "撤销";
            this.crystalButton_Undo.Transparency = 50;
            this.crystalButton_Undo.UseVisualStyleBackColor = false;
            this.crystalButton_Undo.Click += new System.EventHandler(this.crystalButton_Undo_Click);
            // 
            // crystalButton_Clear
            // 
            this.crystalButton_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Clear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Clear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Clear.ButtonCornorRadius = 5;
            this.crystalButton_Clear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Clear.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Clear.IsButtonFoucs = false;
            this.crystalButton_Clear.Location = new System.Drawing.Point(396, 40);
            this.crystalButton_Clear.Name = "crystalButton_Clear";
            this.crystalButton_Clear.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Clear.TabIndex = 64;
            this.crystalButton_Clear.Text = "清除";
            this.crystalButton_Clear.Transparency = 50;
            this.crystalButton_Clear.UseVisualStyleBackColor = false;
            this.crystalButton_Clear.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // pointDistributer_Group
            // 
            this.pointDistributer_Group.ConnectLineColor = System.Drawing.Color.Gold;
            this.pointDistributer_Group.ConnectLineWidth = 1F;
            this.pointDistributer_Group.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pointDistributer_Group.DistrbtNumberColor = System.Drawing.Color.Black;
            this.pointDistributer_Group.DistrbtNumberFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pointDistributer_Group.DistributeDisnableZoneClr = System.Drawing.Color.Gray;
            this.pointDistributer_Group.DrawRegionBackColor = System.Drawing.Color.White;
            this.pointDistributer_Group.FirstDistrtPointClr = System.Drawing.Color.DodgerBlue;
            this.pointDistributer_Group.IsDrawNum = true;
            this.pointDistributer_Group.IsNeedDrawPoint = false;
            this.pointDistributer_Group.LineColor = System.Drawing.Color.Black;
            this.pointDistributer_Group.LineWidth = 1F;
            this.pointDistributer_Group.Location = new System.Drawing.Point(21, 77);
            this.pointDistributer_Group.ModuleHeight = 25;
            this.pointDistributer_Group.ModuleWidth = 25;
            this.pointDistributer_Group.MouseWheelUnitPixels = 1;
            this.pointDistributer_Group.Name = "pointDistributer_Group";
            this.pointDistributer_Group.NumColor = System.Drawing.Color.Crimson;
            this.pointDistributer_Group.NumFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pointDistributer_Group.PointColor = System.Drawing.Color.White;
            this.pointDistributer_Group.PointDistributeColor = System.Drawing.Color.LightBlue;
            this.pointDistributer_Group.PointEdgeFocusClr = System.Drawing.Color.HotPink;
            this.pointDistributer_Group.PointEdgeZoneClr = System.Drawing.Color.Black;
            this.pointDistributer_Group.PointFocusColor = System.Drawing.Color.Turquoise;
            this.pointDistributer_Group.PointLineColor = System.Drawing.Color.Black;
            this.pointDistributer_Group.Size = new System.Drawing.Size(595, 347);
            this.pointDistributer_Group.TabIndex = 0;
            this.pointDistributer_Group.PointDrawedEvent += new Nova.Control.Grid.DrawPointEventHandler(this.pointDistributer_Group_PointDrawedEvent);
            this.pointDistributer_Group.DisPlayRegionMouseDown += new System.Windows.Forms.MouseEventHandler(this.pointDistributer_Group_DisPlayRegionMouseDown);
            // 
            // crystalButton_AutoCreate
            // 
            this.crystalButton_AutoCreate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AutoCreate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoCreate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoCreate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AutoCreate.ButtonCornorRadius = 5;
            this.crystalButton_AutoCreate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoCreate.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AutoCreate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AutoCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AutoCreate.IsButtonFoucs = false;
            this.crystalButton_AutoCreate.Location = new System.Drawing.Point(185, 40);
            this.crystalButton_AutoCreate.Name = "crystalButton_AutoCreate";
            this.crystalButton_AutoCreate.Size = new System.Drawing.Size(126, 30);
            this.crystalButton_AutoCreate.TabIndex = 65;
            this.crystalButton_AutoCreate.Text = "智能生成";
            this.crystalButton_AutoCreate.Transparency = 50;
            this.crystalButton_AutoCreate.UseVisualStyleBackColor = false;
            this.crystalButton_AutoCreate.Click += new System.EventHandler(this.crystalButton_AutoCreate_Click);
            // 
            // Form_AutoSetStepPointDistribute
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(635, 444);
            this.Controls.Add(this.crystalButton_AutoCreate);
            this.Controls.Add(this.pointDistributer_Group);
            this.Controls.Add(this.crystalButton_Clear);
            this.Controls.Add(this.crystalButton_Undo);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.label_Note);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStepPointDistribute";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导8";
            this.Load += new System.EventHandler(this.Form_AutoSetStepPointDistribute_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStepPointDistribute_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
