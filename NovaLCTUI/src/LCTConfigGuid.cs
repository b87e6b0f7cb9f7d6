/*
 * Declares shared types for a Windows Forms configuration UI: delegates for auto-set begin and
 * finish, guide operation results and controller selection, enums for steps and zone types, two
 * interfaces, and small value structs. It holds no logic; callers pass these values between forms
 * and handlers.
 */
namespace Nova.LCT.UI
{
    using System.Windows.Forms;

    public delegate void AutoSetBeginEventHandler(Form sender, AutoSetStepType type);
    /// <summary>
    /// Unlike the begin handler, this one also reports the step's outcome in bResult.
    /// </summary>
    public delegate void AutoSetFinishEventHandler(Form sender, AutoSetStepType type, bool bResult);

    /// <summary>
    /// Members take implicit values from 0, so Module is 0 and PointDistribute is 8; inserting a
    /// member shifts every later value.
    /// </summary>
    public enum AutoSetStepType
    {
        Module,
        OE,
        RGBMapping,
        ScanType,
        ScanLineArray,
        ScanLineArray_NoCode,
        UnusedScan,
        FirstScanLine,
        PointDistribute
    }

    public struct BlackingTimeTable
    {
        public byte DclkUnitCycle;
        public byte BlackingTime;
        public float UIValue;
    }

    public enum DisplayZoneType
    {
        ModuleLever,
        OneGroupLever
    }

    /// <summary>
    /// The same step and status are reported together with an int controller index.
    /// </summary>
    public delegate void GuidOperEventHandler(GuidOperStep operStep, Nova.Control.GuidGrouper.GuidItem.GuidStatus stepStatus, int ctrllerIndex);

    public enum GuidOperStep
    {
        ChangeProgram,
        ReturnInit,
        ModuleInfo,
        ScannerInfo,
        AssignerLoadType,
        ControllerInfo,
        BasicParam
    }

    public enum GuidUIStep
    {
        Program,
        Module,
        Scanner,
        Assigner,
        Controllers,
        Param
    }

    public interface IConfigGuid
    {
        event GuidOperEventHandler GuidOperResEvent;

        Nova.LCT.Communication.LCTServerOperator ServerOperator { get; set; }
    }

    public interface IUpdate
    {
        void UpdateControl(byte addr, string info, global::LCT.Common.FreamResults res);
        void UpdateLanguage(string lanFileName);
    }

    public struct ScannerTypeInfo
    {
        public string Name;
        public int Clock;
        /// <summary>
        /// Each bound is a byte, so limits fall within 0 to 255, with one min/max pair per phase
        /// count.
        /// </summary>
        public byte MinInTwoPhase;
        public byte MaxInTwoPhase;
        public byte MinInFourPhase;
        public byte MaxInFourPhase;
    }

    public delegate void SelectControllerEventHandler(int addr);

    public struct UnitCycleTable
    {
        public byte Value;
        public float UIValue;
    }
}
