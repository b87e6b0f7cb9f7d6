/*
 * Reads the settings of the first receiving card into private fields, rebuilds the combo boxes
 * from them, and feeds them to one of three capability models chosen by chip type; the models'
 * results fill the efficiency, minimum-OE and load labels. User edits flow back through change
 * handlers into the same fields and the matching model, and each handler returns at once while
 * _bInitControls marks a refresh the code makes itself. The Set button validates the inputs and
 * queues one fixed series of controller writes per card. Replies return through UpdateControl,
 * which refreshes the panel from card 0 and, during a write, tracks failures until the last card's
 * SetControllerInfo raises GuidOperResEvent. ServerOperator must be set before the Load event,
 * because until then every chip-dependent step does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control;
using Nova.Control.Panel;
using Nova.LCT.Communication;
using Nova.LCT.Data;
using Nova.LCT.Parse;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.LCT.UI
{
	/// <summary>
	/// Settings panel for the scanner (receiving card). It reads chip, scan and clock settings from
	/// the first card in ServerOperator.LedInf.ChipInfoList, shows the derived brightness
	/// efficiency and maximum load, and on "Set" writes the same settings to every card.
	/// </summary>
	public class ConfigGuid_ScannerInfo : UserControl, IUpdate, IConfigGuid
	{
		/// <summary>
		/// GetPhaseType derives a value from the module count along the cascade. InitClockControl
		/// uses it to choose between the two-phase and four-phase unit-cycle limits of the selected
		/// scanner type, which changes the shift-clock choices offered.
		/// </summary>
		public enum PhaseType : int
		{
			TwoPhase,
			FourPhase
		}

		/// <summary>
		/// Static and shared by every instance. Init clears it and adds the scanner type each time a
		/// panel is built, so it holds each entry once.
		/// </summary>
		public static List<ScannerTypeInfo> stc_ScannerTypeInf = new List<ScannerTypeInfo>();

		/// <summary>
		/// Rebuilt by InitClockControl. It maps each shift-clock text in comboBox_ShiftClock to its
		/// unit cycle, in the same order as the combo items.
		/// </summary>
		public static List<UnitCycleTable> stc_ShiftClockUnitCycle = new List<UnitCycleTable>();

		/// <summary>
		/// Rebuilt by InitClockControl. It maps each GCLK text in comboBox_GclkFreq to its divider,
		/// in the same order as the combo items.
		/// </summary>
		public static List<UnitCycleTable> stc_GclkClockUnitCycle = new List<UnitCycleTable>();

		public static List<BlackingTimeTable> stc_BlackingTimeTable = new List<BlackingTimeTable>();

		/// <summary>
		/// GCLK divider range. With the 100 MHz NS300 clock, 32 gives 3.1 MHz and 3 gives 33.3 MHz.
		/// </summary>
		private static readonly int GCLK_MIN = 3;
		private static readonly int GCLK_MAX = 32;

		/// <summary>
		/// Raised through BeginInvoke with Waiting once the Set click has queued the writes for
		/// every card. It is raised again with Finished or HasFailed when UpdateControl sees the
		/// last card's SetControllerInfo reply.
		/// </summary>
		public event GuidOperEventHandler GuidOperResEvent;

		/// <summary>
		/// The setter only stores the reference and rebuilds no controls. Set it before the Load
		/// event: the Load handler and most refresh methods read the chip list through it and skip
		/// their chip-dependent work while it is null or has no chips.
		/// </summary>
		public LCTServerOperator ServerOperator
		{
			set
			{
				this._serverOperator = value;
			}
			get
			{
				return this._serverOperator;
			}
		}

		/// <summary>
		/// Used only for MBI5036/DM13A with a scan count above 1. Those chips run at four times the
		/// chosen refresh rate, so the combo shows multiples of vsFreq × 4.
		/// </summary>
		public int RefreshRateMultiply = 4;

		private LCTServerOperator _serverOperator = null;

		/// <summary>
		/// Language strings for this panel, filled by UpdateLanguage. Lookups use lower-cased keys,
		/// and each one first checks for null and for the key, so a missing entry leaves the
		/// built-in text in place.
		/// </summary>
		private Hashtable _hsLangTable = null;

		/// <summary>
		/// Indexed by (int)ScanType. The last entry is the label for ScanType.ScanCount.
		/// UpdateLanguage overwrites entries in place, so the order must follow the enum.
		/// </summary>
		private string[] _scanName =
		{
			"静态",			//0
			"1/2扫描",		//1
			"1/3扫描",		//2
			"1/4扫描",		//3
			"1/5扫描",		//4
			"1/6扫描",		//5
			"1/7扫描",		//6
			"1/8扫描",		//7
			"1/9扫描",		//8
			"1/10扫描",		//9
			"1/11扫描",		//10
			"1/12扫描",		//11
			"1/13扫描",		//12
			"1/14扫描",		//13
			"1/15扫描",		//14
			"1/16扫描",		//15
			"不支持的扫描方式"	//16
		};

		/// <summary>
		/// Indexed by (int)ChipType. The last entry is the label for ChipType.ChipCount, so entries
		/// must stay in enum order.
		/// </summary>
		private string[] _chipName =
		{
			"通用芯片(MBI5024/TP62726/DM13A)",		//0
			"MBI5036",		//1
			"MBI5028",		//2
			"MBI5030",		//3
			"MBI5040",		//4
			"MBI5042",		//5
			"MBI5050",      //6
			"TC62D722",     //7
			"不支持的芯片类型"	//8
		};

		/// <summary>
		/// Indexed by (int)GrayModeType. InitGrayControl and the index formulas depend on the order
		/// LOW, NORMAL, HIGH.
		/// </summary>
		private string[] _grayModeName =
		{
			"低亮",
			"正常",
			"高亮"
		};

		/// <summary>
		/// One path for all cards. The Set click writes the general model's OE table here once, and
		/// then every card's SendOETable call in the same loop reads this path. Only the
		/// general-chip branch writes or sends the file.
		/// </summary>
		private string _strOETableFile = ConstDefine.APPDATA_PATH + "\\Temp\\OETable.dat";

		/// <summary>
		/// Starting values only. Whenever chips are present, SetAllControls replaces the chip,
		/// field rate, scan count and refresh count with the first card's values. The gray settings
		/// come from the hardware subfields or from the gray combos.
		/// </summary>
		private ChipType _moduleChip = ChipType.CHIP_MBI5036;
		/// <summary>
		/// Base clock in MHz; InitClockControl overwrites it from the selected scanner type. The
		/// shift clock is _clock / _unitCycle and the nanoseconds per clock are 1000 / _clock, so
		/// 100 gives 10 ns.
		/// </summary>
		private int _clock = 100;
		private float _vsFreq = 60;
		private int _scanCount = 1;
		private int _grayBits = 16;
		private GrayModeType _grayMode = GrayModeType.NORMAL;

		/// <summary>
		/// Only one model is in use at a time, picked by _moduleChip: CHIP_MBI5042 uses
		/// _capability5042, CHIP_TC62D722 uses _capabilityTC62D722, and every other chip uses
		/// _capability. The handlers update the matching model with UpdateParameters and then call
		/// SetCapabilityControl to read it back.
		/// </summary>
		private ScannerCapability _capability = new ScannerCapability();
		private ScannerCapability5042 _capability5042 = new ScannerCapability5042();
		private ScannerCapabilityTC62D722 _capabilityTC62D722 = new ScannerCapabilityTC62D722();

		/// <summary>
		/// Set while the code itself fills controls. Every change handler returns early while it is
		/// true, so programmatic updates do not count as user edits or recompute the capability.
		/// </summary>
		private bool _bInitControls = false;

		/// <summary>
		/// Unit-cycle bounds of the selected scanner type for the current phase type.
		/// InitClockControl sets them and uses them as the range of the shift-clock list.
		/// </summary>
		private byte _minUnitCycle = 0;
		private byte _maxUnitCycle = 0;
		/// <summary>
		/// Base-clock cycles per shift clock, read from ShiftClockFrequency and changed by the
		/// shift-clock combo. It sets the shift frequency, the phase range 0 to cycle − 1, the duty
		/// conversion and the light-time maximum. Example: 8 at 100 MHz gives 12.5 MHz.
		/// </summary>
		private byte _unitCycle = 0;

		/// <summary>
		/// Divider of the base clock for the grayscale clock. For CHIP_MBI5042 and CHIP_TC62D722 it
		/// is read from Subfield1 and written back to the same slot. Example: 4 at 100 MHz gives 25
		/// MHz.
		/// </summary>
		private byte _gclkCycle = 0;

		/// <summary>
		/// Line blanking in microseconds. It comes from the blanking combo or is matched from
		/// hardware by Set5042BlackTimeControl, and only the two GCLK models receive it.
		/// </summary>
		private float _fBlackTime = 0;

		/// <summary>
		/// Field period in milliseconds, set from GetVsPeriod and passed to every model.
		/// </summary>
		private float _fieldPeriod = 0;

		/// <summary>
		/// Refreshes per field. The refresh combo shows it as a rate: value × _vsFreq, times
		/// RefreshRateMultiply for the ×4 chips. Example: 4 at 60 Hz shows 240, or 960 with ×4.
		/// Because it is a byte, the handler's conversion throws above 255.
		/// </summary>
		private byte _refreshNumPerVs = 0;

		/// <summary>
		/// Load units per subfield, or per scan for the GCLK chips, taken from the active model.
		/// The Set click sends it through SetWithload and derives the light-time maximum from it. A
		/// value of 0 marks TC62D722 settings that its model rejects.
		/// </summary>
		private int _totalUnitNumOfPerSubField = 0;

		/// <summary>
		/// Brightness efficiency as a fraction, where 1 means 100%. It is shown with two decimals,
		/// so 0.8537 shows 85.37%.
		/// </summary>
		private float _fBrightEfficiency = 0;

		/// <summary>
		/// Narrowest OE pulse in base-clock cycles. It is 0 for the GCLK chips, whose panel hides
		/// this label.
		/// </summary>
		private int _minOE = 0;

		/// <summary>
		/// True from the "Set" click until the last card acknowledges SetControllerInfo. While it
		/// is true, UpdateControl collects failures instead of refreshing the duty display.
		/// </summary>
		private bool _isConfigScanner = false;

		/// <summary>
		/// The Set click clears it. Any non-success reply to one of the operations UpdateControl
		/// lists sets it while _isConfigScanner is true, and its value picks HasFailed or Finished.
		/// </summary>
		private bool _isConfigScannerFailed = false;

		/// <summary>
		/// Upper limit for the module count along the cascade direction. SetCapabilityControl
		/// computes it and the "Set" click checks against it. It stays 0 until a chip is present.
		/// </summary>
		int _maxRowOrCol = 0;

		/// <summary>
		/// Changed only through LightTimeCanSet. While it is false, the Set click ignores the
		/// light-time box and sends the maximum.
		/// </summary>
		private bool _bLightTimeSet = false;
		/// <summary>
		/// Maximum light time captured when light-time entry was enabled. The "Set" click compares
		/// it with the current maximum to decide whether the typed value still applies.
		/// </summary>
		private int _maxLightTimeWhenSet = 0;

		/// <summary>
		/// Container for designer components; only Dispose uses it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_LedChipType;
		private System.Windows.Forms.Label label_ScannerType;
		private System.Windows.Forms.ComboBox comboBox_ScannerType;
		private System.Windows.Forms.Label label_ScanMode;
		private System.Windows.Forms.Label label_ScanModeType;
		private Nova.Control.CrystalButton crystalButton_SetHardware;
		private System.Windows.Forms.ComboBox comboBox_ShiftClock;
		private System.Windows.Forms.Label label_ShiftClock;
		private System.Windows.Forms.ComboBox comboBox_GrayScale;
		private System.Windows.Forms.Label label_GrayScale;
		private System.Windows.Forms.Label label_HZ;
		private System.Windows.Forms.Label label_LEDRefreshRate;
		private Nova.Control.Panel.SeperatePanel seperatePanel_Capability;
		private Nova.Control.Panel.SeperatePanel seperatePanel_LoadedInfo;
		private System.Windows.Forms.NumericUpDown numericUpDown_ModRows;
		private System.Windows.Forms.Label label_ModRows;
		private System.Windows.Forms.NumericUpDown numericUpDown_ModCols;
		private System.Windows.Forms.Label label_MaxLoadPontCount;
		private System.Windows.Forms.Label label_MaxLoadPoint;
		private System.Windows.Forms.Label label_ModCols;
		private System.Windows.Forms.Label label_NarrowOEValue;
		private System.Windows.Forms.Label label_NarrowOE;
		private System.Windows.Forms.Label label_BrightEfficiencyValue;
		private System.Windows.Forms.Label label_BrightEfficiency;
		private System.Windows.Forms.Label label_LEDMode;
		private System.Windows.Forms.Label label_Occupy;
		private System.Windows.Forms.Label label_OccupyPercent;
		private System.Windows.Forms.Label label_Phase;
		private Nova.Control.Panel.GradualColorPanel gradualColorPanel_Setting;
		private System.Windows.Forms.ComboBox comboBox_Phase;
		private System.Windows.Forms.ComboBox comboBox_RefreshRate;
		private System.Windows.Forms.Label label_ns;
		private System.Windows.Forms.ComboBox comboBox_Occupy;
		private Nova.Control.CrystalButton crystalButton_SaveAsFile;
		private Nova.Control.CrystalButton crystalButton_LoadFromFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog_Load;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_Save;
		private System.Windows.Forms.Label label_MHZ;
		private System.Windows.Forms.Label label_GclkUnit;
		private System.Windows.Forms.ComboBox comboBox_GclkFreq;
		private System.Windows.Forms.Label label_Gclk;
		private System.Windows.Forms.Label label_LineBlanking;
		private System.Windows.Forms.ComboBox comboBox_LineBlanking;
		private System.Windows.Forms.Label label_lineBlankingUnit;
		private System.Windows.Forms.TextBox textBox_GrayScaleOf5042;
		private System.Windows.Forms.Label label_LightTime;
		private Nova.Control.NumberTextBox numberTextBox_LightTime;
		private System.Windows.Forms.TextBox textBox_5042StaticRefreshRate;
		private System.Windows.Forms.Label label_MaxLightTime;
		private System.Windows.Forms.ComboBox comboBox_TC62D722GrayScale;
		private System.Windows.Forms.Label label_ModuleSize;
		private System.Windows.Forms.Label label_ModuleSizeValue;
		private System.Windows.Forms.Label label_DispFrequencyValue;
		private System.Windows.Forms.Label label_LEDDisplayFreq;




		/// <summary>
		/// Builds the controls and fills the scanner list. The operator must then be set through
		/// ServerOperator before the panel loads.
		/// </summary>
		public ConfigGuid_ScannerInfo()
		{
			InitializeComponent();

			Init();
		}

		/// <summary>
		/// The operator is stored after Init, so the scanner-type selection inside Init still sees
		/// a null operator.
		/// </summary>
		public ConfigGuid_ScannerInfo(LCTServerOperator serverOperator)
		{
			InitializeComponent();

			Init();

			this._serverOperator = serverOperator;
		}

		/// <summary>
		/// Shows or hides the light-time entry. Enabling is refused for MBI5042; disabling always
		/// applies. The maximum is recorded so later parameter changes can be detected.
		/// </summary>
		public void LightTimeCanSet(bool bSet)
		{
			// Reads the chip from the first card, not from _moduleChip. With no operator or no
			// chips the call changes nothing, and _bLightTimeSet keeps its value.
			if (ServerOperator != null && ServerOperator.IsHasChips())
			{
				// Parsed as (bSet && chip != 5042) || !bSet, because && binds tighter than ||.
				if (bSet && ServerOperator.LedInf.ChipInfoList[0].chip != ChipType.CHIP_MBI5042 || bSet == false)
				{
                    // The flag and the three controls always change together, so a visible entry
                    // means the Set click may use its value.
                    _bLightTimeSet = bSet;
                    label_LightTime.Visible = bSet;
                    numberTextBox_LightTime.Visible = bSet;
                    label_MaxLightTime.Visible = bSet;

                    // Example: 1025 units per subfield and a unit cycle of 8 give (1025 − 1) × 8 =
                    // 8192.
                    _maxLightTimeWhenSet = (_capability.TotalUnitNumPerSubField - 1) * _unitCycle;
				}
			}
		}

		/// <summary>
		/// Runs from both constructors, before any server operator is attached, so it can only fill
		/// fixed data such as the scanner list.
		/// </summary>
		private void Init()
		{
            // Replaces the designer's ActiveCaption backgrounds on the value labels.
            label_LEDMode.BackColor = System.Drawing.Color.Transparent;
            label_ScanModeType.BackColor = System.Drawing.Color.Transparent;
            label_BrightEfficiencyValue.BackColor = System.Drawing.Color.Transparent;
            label_NarrowOEValue.BackColor = System.Drawing.Color.Transparent;
            label_MaxLoadPontCount.BackColor = System.Drawing.Color.Transparent;
            label_DispFrequencyValue.BackColor = System.Drawing.Color.Transparent;
            label_ModuleSizeValue.BackColor = System.Drawing.Color.Transparent;
			// NS300 limits: the 100 MHz base clock and the allowed unit cycles for two-phase
			// (4–64) and four-phase (8–64) wiring. InitClockControl turns these into shift-clock
			// choices.
			ScannerTypeInfo info = new ScannerTypeInfo();
			info.Name = "NS300";
			info.Clock = 100;
			info.MinInTwoPhase = 4;
			info.MaxInTwoPhase = 64;
			info.MinInFourPhase = 8;
			info.MaxInFourPhase = 64;
			stc_ScannerTypeInf.Clear();
			stc_ScannerTypeInf.Add(info);

			// The combo items belong to each instance, while the list is shared. InitClockControl
			// finds the entry again by matching the combo text against Name.
			for (int i = 0; i < stc_ScannerTypeInf.Count; i++)
			{
				comboBox_ScannerType.Items.Add(stc_ScannerTypeInf[i].Name);
			}

			// Selecting index 0 raises SelectedIndexChanged. _serverOperator is still null at this
			// point, so InitClockControl inside the handler does nothing.
			comboBox_ScannerType.SelectedIndex = 0;
		}

		/// <summary>
		/// Switches only the three buttons; EnableParamControls handles the parameter inputs.
		/// </summary>
		public void EnableControls(bool enable)
		{
			crystalButton_LoadFromFile.Enabled = enable;
			crystalButton_SaveAsFile.Enabled = enable;
			crystalButton_SetHardware.Enabled = enable;
		}

		/// <summary>
		/// Four-phase is used when the modules along the cascade, times the data group count,
		/// exceed 8. Example: 3 rows × 4 groups = 12, so FourPhase. Without chips the result is
		/// TwoPhase.
		/// </summary>
		private PhaseType GetPhaseType()
		{
			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				// Only the first card decides the phase type. It uses the module counts stored in
				// hardware, not the up-down controls, so edits there have no effect until the
				// hardware values change.
				ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];

				byte modCols = info.controllerInfo.modColsInScanner;
				byte modRows = info.controllerInfo.modRowsInScanner;
				// The numeric value of the Datagroup enum is used as a group count.
				int nDataGroupType = (int)info.Datagroup;

				if (info.ScannerCascade == ScannerCascadeType.HORIZONTAL_PARALLEL_STRUCT || info.ScannerCascade == ScannerCascadeType.HORIZONTAL_TWO_PHASE_STRUCT)
				{
					if ((modRows * nDataGroupType) > 8)
					{
						return PhaseType.FourPhase;
					}
					else
					{
						return PhaseType.TwoPhase;
					}
				}
				else
				{
					// Vertical cascades count columns instead. Example: 5 columns × 2 groups = 10,
					// so FourPhase; a product of exactly 8 stays TwoPhase.
					if ((modCols * nDataGroupType) > 8)
					{
						return PhaseType.FourPhase;
					}
					else
					{
						return PhaseType.TwoPhase;
					}
				}
			}
			else
			{
				return PhaseType.TwoPhase;
			}
		}

		/// <summary>
		/// Only SetAllControls calls this, after setting _vsFreq from FieldRate with 0 mapped to
		/// 60, so the divisor is not zero there.
		/// </summary>
		private float GetVsPeriod()
		{
			// Milliseconds per field. Example: 60 Hz gives 16.67 ms.
			return 1000.0f / _vsFreq;
		}

		/// <summary>
		/// Turns the maximum GCLK count per refresh into gray bits. Examples: 1500 gives 10
		/// (between 2^10 and 2^11), 1024 gives 10, and anything above 65536 gives 16. Below 1024 it
		/// returns false with grayBits = 0.
		/// </summary>
		private bool GetGrayScale(int maxGclkNumPerRef, out int grayBits)
		{
			int minSubScale = Convert.ToInt32(Math.Pow(2, 10));
			grayBits = 0;

			// The lower bound stays at 1024 while the upper bound doubles, so the first i whose
			// 2^i is at least the count decides, and counts in (2^(i−1), 2^i] give i − 1.
			// Examples: 2048 gives 10, 3000 gives 11, 4096 gives 11 and 65536 gives 15.
			for (int i = 11; i <= 16; i++)
			{
				int maxScale = Convert.ToInt32(Math.Pow(2, i));
                
				if (maxGclkNumPerRef == minSubScale)
				{
					grayBits = i - 1;
					return true;
				}
				else if (maxGclkNumPerRef == maxScale)
				{
					grayBits = i - 1;
					return true;
				}
				else if (maxGclkNumPerRef > minSubScale && maxGclkNumPerRef < maxScale)
				{
					grayBits = i - 1;
					return true;
				}
                else if (i == 16 && maxGclkNumPerRef > maxScale)
				{
                    grayBits = i;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Copies efficiency, unit count and minimum OE from the capability object that matches the
		/// current chip into the labels. It also sets the module-count limit _maxRowOrCol. Callers
		/// must run UpdateParameters on that object first.
		/// </summary>
		private void SetCapabilityControl()
		{
			if (_moduleChip == ChipType.CHIP_MBI5042)
			{
				// The MBI5042 model reports its count per scan. The value goes into the same field
				// that the other models fill per subfield.
				_totalUnitNumOfPerSubField = _capability5042.TotalUnitNumPerScan;
				_fBrightEfficiency = _capability5042.BrightEfficiency;
				_minOE = 0;

				// A false result leaves the gray box empty. The "Set" click then refuses to send,
				// because the text does not parse.
				if (!GetGrayScale(_capability5042.MaxGclkNumPerRef, out _grayBits))
				{
					textBox_GrayScaleOf5042.Text = "";
					textBox_GrayScaleOf5042.ForeColor = Color.Red;
				}
				else
				{
					// Example: 11 bits shows 2048.
					textBox_GrayScaleOf5042.Text = Convert.ToInt32(Math.Pow(2, _grayBits)).ToString();
					textBox_GrayScaleOf5042.ForeColor = Color.Black;
				}
			}
			else if (_moduleChip == ChipType.CHIP_TC62D722)
			{
				//有效率、带载点数计算
				if (_capabilityTC62D722.IsParemeterResonable())
				{
					_totalUnitNumOfPerSubField = _capabilityTC62D722.TotalUnitNumPerScan;
				}
				else
				{
					// A value of 0 turns the load label red, and the label shows −1. C# integer
					// division truncates toward zero, so with more than one unit per module (0 −
					// 1) / units gives 0. _maxRowOrCol then becomes 0, and the Set click refuses
					// any nonzero module count.
					_totalUnitNumOfPerSubField = 0;
				}

				_fBrightEfficiency = _capabilityTC62D722.BrightEfficiency;
				_minOE = 0;
			}
			else
			{
				_totalUnitNumOfPerSubField = _capability.TotalUnitNumPerSubField;
				_fBrightEfficiency = _capability.BrightEfficiency;
				_minOE = _capability.MinOE;

				// Only the general model has a light-time note; SetAllControls hides the
				// light-time entry for the GCLK chips.
				SetMaxLightTimeNote();
			}

			// An efficiency above 100% is shown in red.
			if (_fBrightEfficiency > 1)
			{
				label_BrightEfficiencyValue.ForeColor = Color.Red;
			}
			else
			{
				label_BrightEfficiencyValue.ForeColor = Color.Black;
			}

			if (_totalUnitNumOfPerSubField == 0)
			{
				label_MaxLoadPontCount.ForeColor = Color.Red;
			}
			else
			{
				label_MaxLoadPontCount.ForeColor = Color.Black;
			}

			label_BrightEfficiencyValue.Text = (_fBrightEfficiency * 100).ToString("F02") + "%";
            
			// Integer division gives the nanoseconds per clock. Example: a 100 MHz clock gives 10
			// ns, so a minimum OE of 3 shows "30".
			label_NarrowOEValue.Text = (_minOE * (1000 / _clock)).ToString();
			// The displayed load is one less than the units per subfield. The limits and the light
			// time below also use units − 1.
			label_MaxLoadPontCount.Text = (_totalUnitNumOfPerSubField - 1).ToString();

			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];

				if (_moduleChip == ChipType.CHIP_MBI5042 && info.scan == ScanType.STATIC)
				{
					// MHz divided by the divider. Example: 100 / 4 = 25 MHz.
					float fGclkFreq = Convert.ToSingle(_clock) / Convert.ToSingle(_gclkCycle);
					int grayScale = Convert.ToInt32(Math.Pow(2, _grayBits));
					// Example: 25 MHz with 12 bits (4096) and a per-refresh maximum of 5000 gives
					// 25 000 000 / 4096 ≈ 6103.5 Hz. The next step turns this into 101 × 60 = 6060
					// at 60 Hz, and the text shows 6060 × 64 = 387840.
					float fRefreshRateBySpeed = (fGclkFreq * 1000 * 1000) / Math.Min(grayScale, _capability5042.MaxGclkNumPerRef);
					// Rounded down to a whole multiple of the field rate. Example: 3000 at 60 Hz
					// stays 3000, and 3010 becomes 3000.
					fRefreshRateBySpeed = (int)(fRefreshRateBySpeed / _vsFreq) * _vsFreq;
					textBox_5042StaticRefreshRate.Text = (fRefreshRateBySpeed *  /*扫描板线宽度*/64).ToString();
				}
                else if (_moduleChip == ChipType.CHIP_TC62D722 && info.scan == ScanType.STATIC)
				{
					UpdateRefreshRateTC62D722();
					UpdateBrtEfficiencyOfTC62Static();
				}

				int dataGroupType = Convert.ToInt32(info.Datagroup);
				int scanCnt = TypeConvertor.GetScanCount(info.scan);
                int totalPointCntInSub = info.controllerInfo.pixColsInMod * info.controllerInfo.pixRowsInMod;
                // Load units one module takes per scan. Example: a 32×16 module with 2 data groups
                // at 1/8 scan gives 512 / 16 = 32.
                int unitCntInSub = totalPointCntInSub / (dataGroupType * scanCnt);

				// Built-in label text, replaced by the language table when it has the key. Only
				// the label for the cascade direction shows the limit.
				string modColsTag = "模块列数";
				string maxTag = "最大";
				string modRowsTag = "模块行数";

				if (_hsLangTable != null && _hsLangTable.Contains("ModCols".ToLower()))
				{
					modColsTag = (string)_hsLangTable["ModCols".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("ModRows".ToLower()))
				{
					modRowsTag = (string)_hsLangTable["ModRows".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("Max".ToLower()))
				{
					maxTag = (string)_hsLangTable["Max".ToLower()];
				}

				if (info.ScannerCascade == ScannerCascadeType.HORIZONTAL_PARALLEL_STRUCT || info.ScannerCascade == ScannerCascadeType.HORIZONTAL_TWO_PHASE_STRUCT)
				{
					// Example: 1025 units and 32 units per module give (1025 − 1) / 32 = 32
					// modules at most.
					int maxModCols = (_totalUnitNumOfPerSubField - 1) / unitCntInSub;
					label_ModCols.Text = modColsTag + "(" + maxTag + maxModCols + "):";
					label_ModRows.Text = modRowsTag + ":";
					_maxRowOrCol = maxModCols;
				}
				else
				{
					// Vertical cascades bound the rows instead, with the same formula.
					int maxModRows = (_totalUnitNumOfPerSubField - 1) / unitCntInSub;
					label_ModCols.Text = modColsTag;
					label_ModRows.Text = modRowsTag + "(" + maxTag + maxModRows + "):";
					_maxRowOrCol = maxModRows;
				}
			}
		}

		/// <summary>
		/// Refresh choices are 1–200 times the field rate, or ×4 more for MBI5036/DM13A when
		/// scanning. Example: 60 Hz at 1/8 scan with MBI5036 lists 240, 480 … 48000.
		/// </summary>
		private void InitRefreshRateControl()
		{
			comboBox_RefreshRate.Items.Clear();

			//实际刷新率为指定刷新率的4倍
			bool bMulContFreq = false;

			// The ×4 list applies only when scanning; static MBI5036 and DM13A use plain
			// multiples. The refresh handler's divisor must follow the same rule, or a chosen rate
			// maps to the wrong refresh count.
			if ((_moduleChip == ChipType.CHIP_MBI5036 || _moduleChip == ChipType.CHIP_DM13A) && _scanCount > 1)
			{
				bMulContFreq = true;
			}

			for (int i = 1; i <= 2000 / 10; i++)
			{
				if (bMulContFreq)
				{
					// The items are float values, and the combo displays them through ToString, so
					// 4 × 60 × 4 shows 960.
					comboBox_RefreshRate.Items.Add((i * _vsFreq * RefreshRateMultiply));
				}
				else
				{
					comboBox_RefreshRate.Items.Add((i * _vsFreq));
				}
			}

			if (bMulContFreq)
			{
				// Setting Text raises TextChanged, which calls the refresh handler. It is skipped
				// only when _bInitControls is set.
				comboBox_RefreshRate.Text = (_refreshNumPerVs * RefreshRateMultiply * _vsFreq).ToString();
			}
			else
			{
				// Example: 4 refreshes per field at 60 Hz shows 240.
				comboBox_RefreshRate.Text = (_refreshNumPerVs * _vsFreq).ToString();
			}
		}

		/// <summary>
		/// Items are added in triples (LOW, NORMAL, HIGH) for 8 to 16 bits. The index is therefore
		/// (bits − 8) × 3 + mode; example: 12 bits NORMAL is index 13.
		/// </summary>
		private void InitGrayControl()
		{
			comboBox_GrayScale.Items.Clear();

			//4组灰度为256时最小
			for (int i = 8; i <= 16; i++)
			{
				comboBox_GrayScale.Items.Add(_grayModeName[(int)GrayModeType.LOW] + "  " + Math.Pow(2, i).ToString());
				comboBox_GrayScale.Items.Add(_grayModeName[(int)GrayModeType.NORMAL] + "  " + Math.Pow(2, i).ToString());
				comboBox_GrayScale.Items.Add(_grayModeName[(int)GrayModeType.HIGH] + "  " + Math.Pow(2, i).ToString());
			}
		}

		/// <summary>
		/// Finds the selected scanner type, takes its cycle limits for the current phase type, and
		/// rebuilds both clock lists from _clock. Nothing happens without chips.
		/// </summary>
		private void InitClockControl()
		{
			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				// The phase type decides which limit pair applies, so a change in module count or
				// data group can change the list offered.
				PhaseType phaseType = GetPhaseType();

				// The scanner type is found by its combo text. If no entry matches, the previous
				// limits and clock stay in effect.
				string sScannerModel = comboBox_ScannerType.Text;

				for (int i = 0; i < stc_ScannerTypeInf.Count; i++)
				{
					if (stc_ScannerTypeInf[i].Name == sScannerModel)
					{
						if (phaseType == PhaseType.TwoPhase)
						{
							_minUnitCycle = stc_ScannerTypeInf[i].MinInTwoPhase;
							_maxUnitCycle = stc_ScannerTypeInf[i].MaxInTwoPhase;
						}
						else
						{
							_minUnitCycle = stc_ScannerTypeInf[i].MinInFourPhase;
							_maxUnitCycle = stc_ScannerTypeInf[i].MaxInFourPhase;
						}

						_clock = stc_ScannerTypeInf[i].Clock;

						break;
					}
				}

				comboBox_ShiftClock.Items.Clear();
				stc_ShiftClockUnitCycle.Clear();
				
				// Runs from the largest cycle down, so the list goes from the lowest frequency
				// upward. Example: 100 / 64 = 1.6 MHz.
				for (int i = _maxUnitCycle; i >= _minUnitCycle; i--)
				{
					float clockFreq = (float)_clock / i;
					string strClockFreq = clockFreq.ToString("f1");

					// Cycles that round to the same one-decimal text are listed once, keeping the
					// larger cycle. The UI text must map back to exactly one cycle.
					if (!comboBox_ShiftClock.Items.Contains(strClockFreq))
					{
						comboBox_ShiftClock.Items.Add(strClockFreq);

						UnitCycleTable table = new UnitCycleTable();
						table.Value = (byte)i;
						// UIValue is parsed from the rounded text, so the float comparison in the
						// change handlers matches the combo text exactly.
						table.UIValue = float.Parse(strClockFreq);

						stc_ShiftClockUnitCycle.Add(table);
					}
				}

				comboBox_GclkFreq.Items.Clear();
				stc_GclkClockUnitCycle.Clear();

				for (int i = GCLK_MAX; i >= GCLK_MIN; i--)
				{
					float clockFreq = (float)_clock / i;
					string strClockFreq = clockFreq.ToString("f1");

					if (!comboBox_GclkFreq.Items.Contains(strClockFreq))
					{
						comboBox_GclkFreq.Items.Add(strClockFreq);

						UnitCycleTable table = new UnitCycleTable();
						table.Value = (byte)i;
						table.UIValue = float.Parse(strClockFreq);

						stc_GclkClockUnitCycle.Add(table);
					}
				}
			}
		}

		private void InitBlackTimeControl()
		{
			comboBox_LineBlanking.Items.Clear();

			// 0.5 to 3.0 µs in 0.5 steps. Halves are exact in float, so the loop neither misses
			// nor adds a step.
			for (float f = 0.5f; f <= 3; f += 0.5f)
			{
				comboBox_LineBlanking.Items.Add(f.ToString("f1"));
			}
		}

		/// <summary>
		/// Item order 10, 12, 14, 16 bits must match the indexes used in SetTC62D722GrayScale and
		/// comboBox_TC62D722GrayScale_SelectedIndexChanged.
		/// </summary>
		private void InitGrayControlTC62D722()
		{
			comboBox_TC62D722GrayScale.Items.Clear();
			// Math.Pow returns a double, so the items read "1024", "4096", "16384" and "65536"
			// with no decimals.
			comboBox_TC62D722GrayScale.Items.Add(Math.Pow(2, 10).ToString());
			comboBox_TC62D722GrayScale.Items.Add(Math.Pow(2, 12).ToString());
			comboBox_TC62D722GrayScale.Items.Add(Math.Pow(2, 14).ToString());
			comboBox_TC62D722GrayScale.Items.Add(Math.Pow(2, 16).ToString());
		}

		/// <summary>
		/// SetAllControls calls this with false when the first card's scan type is unsupported and
		/// with true otherwise. The file buttons are handled by EnableControls.
		/// </summary>
		private void EnableParamControls(bool enable)
		{
			comboBox_ScannerType.Enabled = enable;
			comboBox_RefreshRate.Enabled = enable;
			comboBox_GrayScale.Enabled = enable;
			comboBox_ShiftClock.Enabled = enable;
			comboBox_Occupy.Enabled = enable;
			comboBox_Phase.Enabled = enable;

			numericUpDown_ModCols.Enabled = enable;
			numericUpDown_ModRows.Enabled = enable;

			crystalButton_SetHardware.Enabled = enable;

			// When the scan type is supported, SetAllControls runs this before the chip branch.
			// That branch sets comboBox_LineBlanking.Enabled again, so it decides whether blanking
			// stays editable.
			comboBox_LineBlanking.Enabled = enable;
			comboBox_GclkFreq.Enabled = enable;
			comboBox_LineBlanking.Enabled = enable;
			comboBox_TC62D722GrayScale.Enabled = enable;
		}

		/// <summary>
		/// The phase can range from 0 to unit cycle − 1. A hardware phase outside that range is
		/// still shown as text, but in red.
		/// </summary>
		private void SetPhaseControl(byte phase)
		{
			comboBox_Phase.Items.Clear();

			// Example: a cycle of 8 lists "0" to "7". With a cycle of 0 the list stays empty.
			for (byte i = 0; i < _unitCycle; i++)
			{
				comboBox_Phase.Items.Add(i.ToString());
			}

			comboBox_Phase.Text = phase.ToString();

			if (phase >= _unitCycle)
			{
				label_Phase.ForeColor = Color.Red;
				comboBox_Phase.ForeColor = Color.Red;
			}
			else
			{
				label_Phase.ForeColor = Color.Black;
				comboBox_Phase.ForeColor = Color.Black;
			}
		}

		private void SetDutyControl()
		{
			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];

				// Hardware duty is stored as high cycles − 1. Example: 3 with a unit cycle of 8
				// gives 4 × 100 / 8 = 50%.
				int duty = Convert.ToInt32(((info.ShiftClockDutycycle + 1) * 100.0f / this._unitCycle));
				comboBox_Occupy.Text = duty.ToString();

				// A value above 100 means the stored high count exceeds the cycle. Example: 9 with
				// a cycle of 8 gives 10 × 100 / 8 = 125, shown in red.
				if (duty > 100)
				{
					comboBox_Occupy.ForeColor = Color.Red;
					label_Occupy.ForeColor = Color.Red;
				}
				else
				{
					comboBox_Occupy.ForeColor = Color.Black;
					label_Occupy.ForeColor = Color.Black;
				}
			}
		}

		/// <summary>
		/// Shows the frequency for the current unit cycle. A cycle that is not in the list for this
		/// scanner is computed directly and shown in red.
		/// </summary>
		private void SetShiftClockControl()
		{
			bool exist = false;

			// The lookup goes by cycle, so the combo text comes from the same rounded string as
			// its item, and the shift-clock handler can map it back.
			for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
			{
				if (stc_ShiftClockUnitCycle[i].Value == this._unitCycle)
				{
					comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
					exist = true;
					break;
				}
			}

			if (!exist)
			{
				// Example: a cycle of 3, below the two-phase minimum of 4, shows 100 / 3 as "33.3"
				// in red.
				float clockFreq = (float)_clock / this._unitCycle;
				comboBox_ShiftClock.Text = clockFreq.ToString("f1");
				comboBox_ShiftClock.ForeColor = Color.Red;
				label_ShiftClock.ForeColor = Color.Red;
			}
			else
			{
				comboBox_ShiftClock.ForeColor = Color.Black;
				label_ShiftClock.ForeColor = Color.Black;
			}
		}

		private void ShowModuleSize()
		{
			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];

				// Example: 32 pixel columns and 16 pixel rows show "32×16".
				label_ModuleSizeValue.Text = info.controllerInfo.pixColsInMod + "×" + info.controllerInfo.pixRowsInMod;
			}
		}

		/// <summary>
		/// Sets the flag itself so the programmatic Text change does not reach the GCLK handler.
		/// The flag is cleared on exit, even when a caller such as SetAllControls had already set
		/// it.
		/// </summary>
		private void Set5042GclkControl()
		{
			_bInitControls = true;

			bool exist = false;

			for (int i = 0; i < stc_GclkClockUnitCycle.Count; i++)
			{
				if (stc_GclkClockUnitCycle[i].Value == this._gclkCycle)
				{
					exist = true;
					comboBox_GclkFreq.Text = stc_GclkClockUnitCycle[i].UIValue.ToString("f1");
					break;
				}
			}

			if (!exist)
			{
				// Example: a divider of 40, above GCLK_MAX, shows 100 / 40 as "2.5" in red.
				float clockFreq = (float)_clock / this._gclkCycle;
				comboBox_GclkFreq.Text = clockFreq.ToString("f1");
				comboBox_GclkFreq.ForeColor = Color.Red;
				label_Gclk.ForeColor = Color.Red;
			}
			else
			{
				comboBox_GclkFreq.ForeColor = Color.Black;
				label_Gclk.ForeColor = Color.Black;
			}

			_bInitControls = false;
		}

		/// <summary>
		/// Hardware stores blanking as a percentage of the unit cycle. Example: 1.0 µs with a cycle
		/// of 8 gives 100 × 1 / 8 = 12.5, and Convert.ToInt32 rounds this to the even number 12.
		/// </summary>
		private void Set5042BlackTimeControl(int blackTime)
		{
			//单扫时界面上禁止修改行消隐时间
			if (_scanCount == 1)
			{
				// The early return also leaves _fBlackTime unchanged, so a single-scan panel keeps
				// the last blanking value for the models.
				comboBox_LineBlanking.Enabled = false;
				return;
			}

			int nBlackTimeArg = 0;
		    bool bExist = false;
			// Finds the 0.5 µs step whose converted value equals the hardware value. If none
			// matches, the reverse conversion is shown as text.
			for (float f = 0.5f; f <= 3; f += 0.5f)
			{
				// Example with a cycle of 8: 0.5 gives 6.25 → 6, and 1.5 gives 18.75 → 19, so a
				// hardware value of 19 selects "1.5". The first matching step wins.
				nBlackTimeArg = Convert.ToInt32(100.0f * f / this._unitCycle);

				if (nBlackTimeArg == blackTime)
				{
					_fBlackTime = f;
					// This raises SelectedIndexChanged. The blanking handler returns at once only
					// while _bInitControls is set.
					comboBox_LineBlanking.SelectedIndex = comboBox_LineBlanking.Items.IndexOf(f.ToString("f1"));
				    bExist = true;
					break;
				}
			}

		    if (!bExist)
		    {
		        // Example: 20 with a cycle of 8 shows 20 × 8 / 100 as "1.6". _fBlackTime is not
		        // changed on this path.
		        comboBox_LineBlanking.Text = (blackTime*_unitCycle/100.0f).ToString("f1");
		    }
		}

		/// <summary>
		/// 是否显示Chip为MBI5042时不一样的参考控件
		/// </summary>
		/// <param name="bChip5042"></param>
		private void Enable5042ReferControl(bool bChip5042)
		{
			// Leaves comboBox_TC62D722GrayScale alone, while EnableTC62D722ReferControl always
			// hides textBox_GrayScaleOf5042. For MBI5042, SetAllControls therefore calls this one
			// last so the gray text box ends up visible.
			comboBox_LineBlanking.Enabled = bChip5042;

			label_Gclk.Visible = bChip5042;
			comboBox_GclkFreq.Visible = bChip5042;
			label_GclkUnit.Visible = bChip5042;

			label_NarrowOE.Visible = !bChip5042;
			label_NarrowOEValue.Visible = !bChip5042;
			label_ns.Visible = !bChip5042;

			comboBox_GrayScale.Visible = !bChip5042;
			textBox_GrayScaleOf5042.Visible = bChip5042;
		}

		/// <summary>
		/// Hardware code 0–3 maps to combo index 3–0, that is 16, 14, 12 and 10 bits.
		/// </summary>
		private void SetTC62D722GrayScale(int grayBitsInHd)
		{
			// Codes outside 0–3 leave the current selection unchanged.
			switch (grayBitsInHd)
			{
				case 0:
					comboBox_TC62D722GrayScale.SelectedIndex = 3;
					break;
				case 1:
					comboBox_TC62D722GrayScale.SelectedIndex = 2;
					break;
				case 2:
					comboBox_TC62D722GrayScale.SelectedIndex = 1;
					break;
				case 3:
					comboBox_TC62D722GrayScale.SelectedIndex = 0;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Counterpart of Enable5042ReferControl for CHIP_TC62D722. The GCLK combo, the TC62D722
		/// gray list and the blanking combo follow the flag, and the MBI5042 gray text box is
		/// hidden in both cases.
		/// </summary>
		private void EnableTC62D722ReferControl(bool bChipTC62D722)
		{
			comboBox_LineBlanking.Enabled = bChipTC62D722;

			label_Gclk.Visible = bChipTC62D722;
			comboBox_GclkFreq.Visible = bChipTC62D722;
			label_GclkUnit.Visible = bChipTC62D722;

			label_NarrowOE.Visible = !bChipTC62D722;
			label_NarrowOEValue.Visible = !bChipTC62D722;
			label_ns.Visible = !bChipTC62D722;

			comboBox_GrayScale.Visible = !bChipTC62D722;
			textBox_GrayScaleOf5042.Visible = false;

			comboBox_TC62D722GrayScale.Visible = bChipTC62D722;
		}

		/// <summary>
		/// Static TC62D722 refresh depends on the scan line length from the current module columns
		/// and rows. It therefore reads the up-down controls, not the hardware values. Requires
		/// chips to be present.
		/// </summary>
		private void UpdateRefreshRateTC62D722()
		{
			ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];
			// The line length uses the first card's cascade and point count with the module counts
			// now in the up-down controls, cast to byte.
			int lineLength = LCTServerOperator.GetScanLineLength(info.ScannerCascade, info.PointCountInDistribute, (byte)numericUpDown_ModCols.Value, (byte)numericUpDown_ModRows.Value);

			// Refreshes per field from the model for that line length, times the field rate. The
			// result is shown times 64, like the MBI5042 readout.
			float fRefreshRateBySpeed = _capabilityTC62D722.GetRefreshNumOfStaticLed(lineLength) * _vsFreq;
			textBox_5042StaticRefreshRate.Text = (fRefreshRateBySpeed * /*扫描板线宽度*/64).ToString();
		}

		private void UpdateBrtEfficiencyOfTC62Static()
		{
			ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];
			int lineLength = LCTServerOperator.GetScanLineLength(info.ScannerCascade, info.PointCountInDistribute, (byte)numericUpDown_ModCols.Value, (byte)numericUpDown_ModRows.Value);

			// When SetCapabilityControl calls this, that method has already set the label from the
			// model's general efficiency, so the static value replaces it.
			_fBrightEfficiency = _capabilityTC62D722.GetBrightEfficiencyOfStaticLed(lineLength);
			if (_fBrightEfficiency > 1)
			{
				label_BrightEfficiencyValue.ForeColor = Color.Red;
			}
			else
			{
				label_BrightEfficiencyValue.ForeColor = Color.Black;
			}
			label_BrightEfficiencyValue.Text = (this._fBrightEfficiency * 100).ToString("F02") + "%";
		}

		/// <summary>
		/// Only UpdateControl calls this, when the chip changes. The label pair is shown for
		/// CHIP_MBI5036 and CHIP_DM13A when the scan count is not 1.
		/// </summary>
		private void Show5036DispFreqControl(ChipType chip, int scanCnt)
		{
			//在扫描方式非静态时，以4倍刷新率驱动，所以需要显示LED显示器频率
			bool bShow = (chip == ChipType.CHIP_MBI5036 || chip == ChipType.CHIP_DM13A);
			if (bShow)
			{
				bShow = (scanCnt != 1);
			}

			label_DispFrequencyValue.Visible = bShow;
			label_LEDDisplayFreq.Visible = bShow;
		}

		private void SetMaxLightTimeNote()
		{
			// Uses the general model only. Example: 257 units per subfield and a cycle of 16 give
			// 256 × 16 = 4096, shown as "<= 4096". The Set click clamps a typed light time to this
			// same maximum.
			if (_capability != null)
			{
				int nMaxLightTime = (_capability.TotalUnitNumPerSubField - 1) * _unitCycle;
				label_MaxLightTime.Text = "<= " + nMaxLightTime.ToString();
			}
		}

		/// <summary>
		/// Reloads the panel state from the first card. `info` names the operation that triggered
		/// the refresh; only the controls tied to that operation are rebuilt.
		/// </summary>
		private void SetAllControls(string info)
		{
			// Set for the whole refresh so that the change handlers skip the Text, Value and
			// SelectedIndex changes made below.
			_bInitControls = true;

			if (_serverOperator != null && _serverOperator.IsHasChips())
			{
				ChipInfo chipInfo = _serverOperator.LedInf.ChipInfoList[0];

				// FieldRate is in hundredths of a hertz, and 0 means 60 Hz. Example: 6000 gives
				// 60.
				_vsFreq = chipInfo.FieldRate == 0 ? 60 : chipInfo.FieldRate / 100.0f;
				_fieldPeriod = this.GetVsPeriod();

				// The chip, cycle, divider, scan count and refresh count are copied before any
				// control is rebuilt, because every helper below reads these fields rather than
				// the card.
				_moduleChip = chipInfo.chip;
				// ShiftClockFrequency holds the unit cycle, not a frequency; the MHz shown is
				// _clock divided by it.
				_unitCycle = chipInfo.ShiftClockFrequency;
				// Subfield1 also serves as the GCLK divider. For general chips it is one of the
				// four subfield counts summed below.
				_gclkCycle = chipInfo.Subfield1;
				_scanCount = TypeConvertor.GetScanCount(chipInfo.scan);
				_refreshNumPerVs = chipInfo.Refresh60Hz;

				// ChipCount marks an unsupported chip and maps to the last name; any other value
				// indexes _chipName directly.
				if (chipInfo.chip != ChipType.ChipCount)
				{
					label_LEDMode.Text = _chipName[(int)chipInfo.chip];
				}
				else
				{
					label_LEDMode.Text = _chipName[_chipName.Length - 1];
				}

				bool controlStatus = false;

				if (chipInfo.scan != ScanType.ScanCount)
				{
					label_ScanModeType.Text = _scanName[(int)chipInfo.scan];
				}
				else
				{
					// An unsupported scan type disables all parameter controls and skips the rest.
					controlStatus = true;
					label_ScanModeType.Text = _scanName[_scanName.Length - 1];
				}

				//ScanType ScanCount = 模块类型不支持
				EnableParamControls(!controlStatus);

				if (!controlStatus)
				{
					// The info string limits each rebuild to the controls that operation can have
					// changed; "loadCtrllerInfoComplete" rebuilds all of them.
					if (info == "SetShiftClock" || info == "ReadShiftClock" || info == "loadCtrllerInfoComplete")
					{
						SetShiftClockControl();
						// The phase list is rebuilt after the shift clock because its range
						// depends on _unitCycle.
						SetPhaseControl(chipInfo.ShiftClockPhase);
					}

					if (info == "Set60HzRefresh" || info == "Read60HzRefresh" || info == "SetChipType" || info == "ReadChipType" || info == "SetScanType" || info == "ReadScanType" || info == "loadCtrllerInfoComplete")
					{
						// The refresh list depends on chip, scan count and refresh count, so the
						// chip and scan tags also rebuild it.
						InitRefreshRateControl();
					}

					// MBI5042 and TC62D722 share the GCLK and blanking controls. The visibility
					// calls run in an order that leaves the selected chip's controls shown.
					if (_moduleChip == ChipType.CHIP_MBI5042 || _moduleChip == ChipType.CHIP_TC62D722)
					{
						if (_moduleChip == ChipType.CHIP_MBI5042)
						{
							EnableTC62D722ReferControl(false);
							Enable5042ReferControl(true);
						}
						else
						{
							Enable5042ReferControl(false);
							EnableTC62D722ReferControl(true);
						}

						// Light-time entry is hidden for both GCLK chips.
						LightTimeCanSet(false);

						//固定扫描方式，不能选择1/2.,....
						if (chipInfo.scan == ScanType.STATIC)
						{
							textBox_5042StaticRefreshRate.Visible = true;
							comboBox_RefreshRate.Visible = false;
							// Static mode uses one refresh per field; the rate is shown read-only
							// instead.
							_refreshNumPerVs = 1;

							comboBox_LineBlanking.Enabled = false;
						}
						else
						{
							textBox_5042StaticRefreshRate.Visible = false;
							comboBox_RefreshRate.Visible = true;

							comboBox_LineBlanking.Enabled = true;
						}

						// The GCLK text is reselected whenever the divider or the chip may have
						// changed.
						if (info == "SetSubfield" || info == "ReadSubfield" || info == "loadCtrllerInfoComplete" || info == "SetChipType" || info == "ReadChipType")
						{
							Set5042GclkControl();
						}

						if (info == "SetLightTimePerField" || info == "ReadLightTimePerField" || info == "loadCtrllerInfoComplete" || info == "SetChipType" || info == "ReadChipType")
						{
							Set5042BlackTimeControl(chipInfo.LightTimePerField);
						}

						if (_moduleChip == ChipType.CHIP_MBI5042)
						{
							// The MBI5042 model takes no gray bits; SetCapabilityControl derives
							// the gray scale afterwards from the model's maximum GCLK count.
							_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
						}
						else
						{
							// Gray bits are reread from Subfield3 only for these tags. For the
							// others the model gets the last _grayBits.
							if (info == "SetSubfield" || info == "ReadSubfield" || info == "loadCtrllerInfoComplete" || info == "SetChipType" || info == "ReadChipType")
							{
								SetTC62D722GrayScale(chipInfo.Subfield3);
								_grayBits = GrayBitsConvertor.GetGrayBitsFromHardwareBits(chipInfo.Subfield3);
							}
							_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
						}

						
						// Runs for both GCLK chips after their model update, so the labels and
						// _maxRowOrCol reflect the card just read.
						SetCapabilityControl();
					}
					else
					{
						Enable5042ReferControl(false);
						EnableTC62D722ReferControl(false);

						if (info == "SetSubfield" || info == "ReadSubfield" || info == "loadCtrllerInfoComplete" || info == "SetChipType" || info == "ReadChipType")
						{
                            // The four subfield counts are summed before decoding gray bits and
                            // mode. If decoding fails, the capability labels are cleared.
                            int nSubfieldNum = chipInfo.Subfield1 + chipInfo.Subfield2 + chipInfo.Subfield3 + chipInfo.Subfield4;

                            if (ScannerCapability.GetGrayScaleAndMode(nSubfieldNum, ref _grayBits, ref _grayMode))
                            {
                                _capability.UpdateParameters(_unitCycle, _refreshNumPerVs, _scanCount, _grayBits, _grayMode, _fieldPeriod);

                                // Uses the triple layout from InitGrayControl. Example: 10 bits
                                // HIGH gives index 8.
                                comboBox_GrayScale.SelectedIndex = (_grayBits - 8) * 3 + (int)_grayMode;


                                SetCapabilityControl();
                            }
                            else
                            {
                                // With no selection, the Set click stops at its gray-scale check
                                // until the user picks an item.
                                comboBox_GrayScale.SelectedIndex = -1;
                                label_BrightEfficiencyValue.Text = "";
                                label_NarrowOEValue.Text = "";
                                label_MaxLoadPontCount.Text = "";
                            }
						}
						else
						{
							// On other tags the cached gray bits and mode are reused.
							_capability.UpdateParameters(_unitCycle, _refreshNumPerVs, _scanCount, _grayBits, _grayMode, _fieldPeriod);
                            SetCapabilityControl();
						}

						// Shows the hardware light time. The limit is captured again from the
						// general model, so the Set click compares against the current maximum.
						numberTextBox_LightTime.Text = chipInfo.LightTimePerField.ToString();
						_maxLightTimeWhenSet = (_capability.TotalUnitNumPerSubField - 1) * _unitCycle;


						textBox_5042StaticRefreshRate.Visible = false;
						comboBox_RefreshRate.Visible = true;
					}

					bool error = false;

					// The counts come from the card, so each refresh replaces any unsent edits in
					// the up-down controls; a reported error only colors the box red.
					ControlRestrict.SetControlValue(numericUpDown_ModCols, chipInfo.controllerInfo.modColsInScanner, out error);

					if (error)
					{
						numericUpDown_ModCols.ForeColor = Color.Red;
					}
					else
					{
						numericUpDown_ModCols.ForeColor = Color.Black;
					}

					ControlRestrict.SetControlValue(numericUpDown_ModRows, chipInfo.controllerInfo.modRowsInScanner, out error);

					if (error)
					{
						numericUpDown_ModRows.ForeColor = Color.Red;
					}
					else
					{
						numericUpDown_ModRows.ForeColor = Color.Black;
					}
				}
			}

			_bInitControls = false;
		}

		private void InitControlFrequencyName()
		{
			// MBI5042 uses its own language keys for these three labels. A missing key leaves the
			// label with its current text, which may still be the other chip's wording.
			if (_moduleChip == ChipType.CHIP_MBI5042)
			{
				if (_hsLangTable != null && _hsLangTable.Contains("5042ShiftClock".ToLower()))
				{
					label_ShiftClock.Text = (string)_hsLangTable["5042ShiftClock".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("5042Occupy".ToLower()))
				{
					label_Occupy.Text = (string)_hsLangTable["5042Occupy".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("5042Phase".ToLower()))
				{
					label_Phase.Text = (string)_hsLangTable["5042Phase".ToLower()];
				}
			}
			else
			{
				if (_hsLangTable != null && _hsLangTable.Contains("ShiftClock".ToLower()))
				{
					label_ShiftClock.Text = (string)_hsLangTable["ShiftClock".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("Occupy".ToLower()))
				{
					label_Occupy.Text = (string)_hsLangTable["Occupy".ToLower()];
				}

				if (_hsLangTable != null && _hsLangTable.Contains("Phase".ToLower()))
				{
					label_Phase.Text = (string)_hsLangTable["Phase".ToLower()];
				}
			}
		}

		#region IUpdate 成员

		/// <summary>
		/// IUpdate callback for each hardware operation. addr is the card index; most refreshes
		/// react only to card 0 or to the full load.
		/// </summary>
		public void UpdateControl(byte addr, string info, FreamResults res)
		{
			// Every chip reply updates the name label; the rest waits for an actual chip change.
			if (info == "SetChipType" || info == "ReadChipType")
			{
				if (_serverOperator != null && _serverOperator.IsHasChips())
				{
					ChipInfo ledInfo = _serverOperator.LedInf.ChipInfoList[0];

					if (ledInfo.chip != ChipType.ChipCount)
					{
						label_LEDMode.Text = _chipName[(int)ledInfo.chip];
					}
					else
					{
						label_LEDMode.Text = _chipName[_chipName.Length - 1];
					}

					// A full refresh runs only when the chip actually changed, because chip
					// switches change which controls are visible.
					if (_moduleChip != ledInfo.chip)
					{
						SetAllControls(info);
						// Uses the _scanCount that SetAllControls has just read from the card.
						Show5036DispFreqControl(ledInfo.chip, _scanCount);
						InitControlFrequencyName();
					}
				}
			}

			// && binds tighter than ||, so "loadCtrllerInfoComplete" applies whatever addr is.
			if ((info == "SetControllerInfo" || info == "ReadControllerInfo" || info == "SetDataGroupType" || info == "ReadDataGroupType") && addr == 0 || info == "loadCtrllerInfoComplete")
			{
				// The clock list is rebuilt before the lookup, because controller info and data
				// group feed the phase type and therefore the allowed cycles.
				InitClockControl();
			    SetShiftClockControl();
				ShowModuleSize();

				if (_moduleChip == ChipType.CHIP_MBI5042 || _moduleChip == ChipType.CHIP_TC62D722)
				{
					Set5042GclkControl();
				}
			}

			if (info == "SetScannerCascade" || info == "ReadScannerCascade" || info == "SetPointCountInDistribute" || info == "ReadPointCountInDistribute")
			{
				// The static TC62D722 readouts depend on cascade and point count, so they are
				// recomputed, but only for card 0 replies.
				if (addr == 0 && _moduleChip == ChipType.CHIP_TC62D722 && _serverOperator.LedInf.ChipInfoList[0].scan == ScanType.STATIC)
				{
					UpdateRefreshRateTC62D722();
					UpdateBrtEfficiencyOfTC62Static();
				}
			}

			if (info == "SetScanType" || info == "ReadScanType" || info == "Set60HzRefresh" || info == "Read60HzRefresh" || info == "SetShiftClock" || info == "ReadShiftClock" || info == "SetControllerInfo" || info == "ReadControllerInfo" || info == "SetMaxWidth" || info == "SetSize" || info == "SendOETable" || info == "loadCtrllerInfoComplete" ||
				info == "SetLightTimePerField" || info == "ReadLightTimePerField" || info == "SetSubfield" || info == "ReadSubfield" || info == "SetWithload" ||
				info == "SetOutletMode" || info == "SetScanInterval" ||
				info == "SetScanLineStringTotalLength" || info == "SetTableInterval" || info == "SetGroupInterval" || info == "loadCtrllerInfoComplete")
			{
				if (addr == 0 || info == "loadCtrllerInfoComplete")
				{
					SetAllControls(info);

					// After a failed SetShiftClock or a read, the duty box is reloaded from
					// hardware.
					if ((info == "SetShiftClock" && res != FreamResults.OPT_SUCCESS) || (info == "ReadShiftClock" || info == "loadCtrllerInfoComplete"))
					{
						SetDutyControl();
					}

					// Outside configuration the duty box follows card 0. During configuration it
					// keeps the user's entry, except in the reply cases above.
					if (!_isConfigScanner)
					{
						SetDutyControl();
					}
				}

				// Checked for every card, not only card 0.
				if (_isConfigScanner)
				{
					if (res != FreamResults.OPT_SUCCESS)
					{
						_isConfigScannerFailed = true;
					}

					// Completion is judged only on the last card's SetControllerInfo. The result
					// reported is whether any reply during configuration failed.
					if (addr == (_serverOperator.LedInf.ChipCount - 1))
					{
						bool configScannerFinished = false;

						// Other operations from the last card only record failures; completion
						// waits for SetControllerInfo.
						if (info == "SetControllerInfo")
						{
							configScannerFinished = true;
						}

						if (configScannerFinished)
						{
							_isConfigScanner = false;

						    if (GuidOperResEvent != null)
						    {
                                // Raised asynchronously through BeginInvoke, so handlers run off
                                // the UI thread.
                                GuidOperResEvent.BeginInvoke(GuidOperStep.ScannerInfo, _isConfigScannerFailed ? Control.GuidGrouper.GuidItem.GuidStatus.HasFailed : Control.GuidGrouper.GuidItem.GuidStatus.Finished, 0, null, null);
						    }
						}
					}
				}
			}
		}

		public void UpdateLanguage(string lanFileName)
		{
			// Fills _hsLangTable from the "ScannerInfo" section of the given file.
			MultiLanguageUtils.ReadLanguageResource(lanFileName, "ScannerInfo", ref _hsLangTable);

			// Each key is optional. A missing key keeps the text already in the array, which may
			// be a translation from an earlier call.
			if (_hsLangTable != null && _hsLangTable.Contains("Scan_Static".ToLower()))
			{
				_scanName[0] = (string)_hsLangTable["Scan_Static".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/2".ToLower()))
			{
				_scanName[1] = (string)_hsLangTable["Scan1/2".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/3".ToLower()))
			{
				_scanName[2] = (string)_hsLangTable["Scan1/3".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/4".ToLower()))
			{
				_scanName[3] = (string)_hsLangTable["Scan1/4".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/5".ToLower()))
			{
				_scanName[4] = (string)_hsLangTable["Scan1/5".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/6".ToLower()))
			{
				_scanName[5] = (string)_hsLangTable["Scan1/6".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/7".ToLower()))
			{
				_scanName[6] = (string)_hsLangTable["Scan1/7".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/8".ToLower()))
			{
				_scanName[7] = (string)_hsLangTable["Scan1/8".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/9".ToLower()))
			{
				_scanName[8] = (string)_hsLangTable["Scan1/9".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/10".ToLower()))
			{
				_scanName[9] = (string)_hsLangTable["Scan1/10".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/11".ToLower()))
			{
				_scanName[10] = (string)_hsLangTable["Scan1/11".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/12".ToLower()))
			{
				_scanName[11] = (string)_hsLangTable["Scan1/12".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/13".ToLower()))
			{
				_scanName[12] = (string)_hsLangTable["Scan1/13".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/14".ToLower()))
			{
				_scanName[13] = (string)_hsLangTable["Scan1/14".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/15".ToLower()))
			{
				_scanName[14] = (string)_hsLangTable["Scan1/15".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Scan1/16".ToLower()))
			{
				_scanName[15] = (string)_hsLangTable["Scan1/16".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("UnsupportScan".ToLower()))
			{
				_scanName[_scanName.Length - 1] = (string)_hsLangTable["UnsupportScan".ToLower()];

			}

			// Only the common-chip name and the unsupported label are translated; the model names
			// stay as listed.
			if (_hsLangTable != null && _hsLangTable.Contains("Chip_Common".ToLower()))
			{
				_chipName[0] = (string)_hsLangTable["Chip_Common".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Chip_UnSupported".ToLower()))
			{
				_chipName[_chipName.Length - 1] = (string)_hsLangTable["Chip_UnSupported".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Bright_Lower".ToLower()))
			{
				_grayModeName[(int)GrayModeType.LOW] = (string)_hsLangTable["Bright_Lower".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Bright_Normal".ToLower()))
			{
				_grayModeName[(int)GrayModeType.NORMAL] = (string)_hsLangTable["Bright_Normal".ToLower()];
			}

			if (_hsLangTable != null && _hsLangTable.Contains("Bright_High".ToLower()))
			{
				_grayModeName[(int)GrayModeType.HIGH] = (string)_hsLangTable["Bright_High".ToLower()];
			}

		    // Gray items are rebuilt with the translated mode names, then the panel is refreshed
		    // so labels pick them up.
		    InitGrayControl();
			SetAllControls("loadCtrllerInfoComplete");
		    // The label keys depend on _moduleChip, which the refresh above has just set.
		    InitControlFrequencyName();
		}

		#endregion

		/// <summary>
		/// Clock lists must exist before SetAllControls looks the hardware values up in them.
		/// </summary>
		private void ConfigGuid_ScannerInfo_Load(object sender, EventArgs e)
		{
			InitGrayControl();
			InitClockControl();
			InitBlackTimeControl();
			InitGrayControlTC62D722();
			ShowModuleSize();

			SetAllControls("loadCtrllerInfoComplete");
			// The duty calculation divides by _unitCycle, so it must follow SetAllControls, which
			// reads the cycle from the card.
			SetDutyControl();
		}

		private void comboBox_ScannerType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			// During Init this runs with no operator and leaves the clock lists empty. After load
			// it rebuilds them for the chosen scanner and reselects the current cycle.
			InitClockControl();
			SetShiftClockControl();

			// Only CHIP_MBI5042 reselects the GCLK text here.
			if (_moduleChip == ChipType.CHIP_MBI5042)
			{
				Set5042GclkControl();
			}
		}

		/// <summary>
		/// Wired to both SelectedIndexChanged and TextChanged. A pick from the list can therefore
		/// run it twice with the same result, and each typed character runs it once.
		/// </summary>
		private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				// Throws on non-integer text while typing; the catch shows the message.
				int refreshFreq = int.Parse(comboBox_RefreshRate.Text);

				if ((_moduleChip == ChipType.CHIP_MBI5036 || _moduleChip == ChipType.CHIP_DM13A) && (_scanCount != 1))
				{
					// Example: 960 Hz at 60 Hz × 4 gives 4 refreshes per field.
					_refreshNumPerVs = Convert.ToByte(refreshFreq / (_vsFreq * RefreshRateMultiply));
				}
				else
				{
					// Convert.ToByte rounds the quotient and throws above 255. Example: 250 at 60
					// Hz gives 4.17 → 4. 20000 gives 333, which throws, and the catch shows the
					// message.
					_refreshNumPerVs = Convert.ToByte(refreshFreq / _vsFreq);
				}

				// At least one refresh per field. Values that are too small round to 0 and are
				// raised here.
				_refreshNumPerVs = Math.Max(/*最小刷新率*/(byte)1, _refreshNumPerVs);

				// Only the model for the current chip is updated before the labels refresh.
				if (_moduleChip == ChipType.CHIP_MBI5042)
				{
					_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
				}
				else if (_moduleChip == ChipType.CHIP_TC62D722)
				{
					_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
				}
				else
				{
					_capability.UpdateParameters(_unitCycle, _refreshNumPerVs, _scanCount, _grayBits, _grayMode, _fieldPeriod);
				}

				SetCapabilityControl();
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		private void comboBox_RefreshRate_TextChanged(object sender, EventArgs e)
		{
			this.comboBox_RefreshRate_SelectedIndexChanged(sender, e);
		}

		private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				// A hardware cycle outside the list leaves no selection; nothing is recalculated
				// then.
				if (comboBox_ShiftClock.SelectedIndex == -1)
				{
					//不满足范围时会出现
					return;
				}
				float uiValue = float.Parse(comboBox_ShiftClock.Text);

				// If no entry matches the text, _unitCycle keeps its previous value.
				for (byte i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
				{
					if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
					{
						_unitCycle = stc_ShiftClockUnitCycle[i].Value;
						break;
					}
				}

				// The selection is read before the list is rebuilt, because Clear drops it.
				int nSel = comboBox_Phase.SelectedIndex;
				comboBox_Phase.Items.Clear();

				for (byte i = 0; i < _unitCycle; i++)
				{
					comboBox_Phase.Items.Add(i.ToString());
				}

				// The phase selection is kept when it still fits the new cycle, otherwise it is
				// set to the highest phase.
				if (nSel >= _unitCycle)
				{
					// Example: phase 7 with a new cycle of 4 gives items 0–3, so index 3 is
					// selected. No selection (−1) stays empty.
					comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
				}
				else
				{
					comboBox_Phase.SelectedIndex = nSel;
				}

				if (_moduleChip == ChipType.CHIP_MBI5042)
				{
					_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
				}
				else if (_moduleChip == ChipType.CHIP_TC62D722)
				{
					_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
				}
				else
				{
					_capability.UpdateParameters(_unitCycle, _refreshNumPerVs, _scanCount, _grayBits, _grayMode, _fieldPeriod);
				}

				SetCapabilityControl();
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				if (_moduleChip == ChipType.CHIP_MBI5042)
				{
					// Assumes MBI5042 items start at 10 bits. InitGrayControl itself lists 8 bits
					// first.
					_grayBits = 10 + comboBox_GrayScale.SelectedIndex;
					_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
				}
				else
				{
					// Inverse of the triple layout. Example: index 13 gives 12 bits NORMAL.
					_grayBits = comboBox_GrayScale.SelectedIndex / 3;
					_grayBits += 8;

					// The remainder picks the mode in the LOW, NORMAL, HIGH order of each triple.
					int mode = comboBox_GrayScale.SelectedIndex % 3;

					if (mode == 0)
					{
						_grayMode = GrayModeType.LOW;
					}
					else if (mode == 1)
					{
						_grayMode = GrayModeType.NORMAL;
					}
					else
					{
						_grayMode = GrayModeType.HIGH;
					}

					_capability.UpdateParameters(_unitCycle, _refreshNumPerVs, _scanCount, _grayBits, _grayMode, _fieldPeriod);
				}

				SetCapabilityControl();
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		private void comboBox_TC62D722GrayScale_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				// The handler does nothing for other chips, even while this list has a selection.
				if (_moduleChip == ChipType.CHIP_TC62D722)
				{
					// Inverse of SetTC62D722GrayScale: index 0 is 10 bits and 3 is 16. With no
					// selection, _grayBits keeps its value.
					switch (comboBox_TC62D722GrayScale.SelectedIndex)
					{
						case 0:
						    _grayBits = 10;
							break;
						case 1:
                            _grayBits = 12;
							break;
						case 2:
                            _grayBits = 14;
							break;
						case 3:
                            _grayBits = 16;
							break;
					}

					_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
					SetCapabilityControl();
				}
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		/// <summary>
		/// Validates duty, gray scale and module limits, then writes the whole scanner
		/// configuration to every card in order. The outcome arrives later through UpdateControl.
		/// </summary>
		private void crystalButton_SetHardware_Click(object sender, EventArgs e)
		{
			if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, ParentForm))
			{
				return;
			}

			float duty;
			// The duty combo accepts typed text. A non-number stops here with the same message as
			// an out-of-range value.
			if (!float.TryParse(comboBox_Occupy.Text, out duty))
			{
				string strTemp = "占空比为25-75的数字!";

				if (_hsLangTable != null && _hsLangTable.Contains("OccupyIsDigit".ToLower()))
				{
					strTemp = (string)_hsLangTable["OccupyIsDigit".ToLower()];
				}

				CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				return;
			}

			// Only 25–75% is accepted, matching the clamps below.
			if ((duty < 25) || (duty > 75))
			{
				string strTemp = "占空比为25-75的数字!";

				if (_hsLangTable != null && _hsLangTable.Contains("OccupyIsDigit".ToLower()))
				{
					strTemp = (string)_hsLangTable["OccupyIsDigit".ToLower()];
				}

				CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				return;
			}

            int grayScale;
            // Only CHIP_MBI5042 is checked here. Only the parse result matters: whether the
            // read-only box holds a number.
            if (_moduleChip == ChipType.CHIP_MBI5042 && !int.TryParse(textBox_GrayScaleOf5042.Text, out grayScale))
            {
                string strTemp = "当前参数对应的灰度级数不支持!";

					if (_hsLangTable != null && _hsLangTable.Contains("ScaleNotSupported".ToLower()))
					{
						strTemp = (string)_hsLangTable["ScaleNotSupported".ToLower()];
					}

                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				return;
            }

            // General chips need a gray selection. The TC62D722 list is checked separately below,
            // and MBI5042 was checked above.
            if (_moduleChip != ChipType.CHIP_MBI5042 && _moduleChip != ChipType.CHIP_TC62D722 && (comboBox_GrayScale.SelectedIndex == -1))
			{
				string strTemp = "请选择灰度级数!";

				if (_hsLangTable != null && _hsLangTable.Contains("SelectGrayScale".ToLower()))
				{
					strTemp = (string)_hsLangTable["SelectGrayScale".ToLower()];
				}

				CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				return;
			}

            if (_moduleChip == ChipType.CHIP_TC62D722 && (comboBox_TC62D722GrayScale.SelectedIndex == -1))
            {
                string strTemp = "请选择灰度级数!";

                if (_hsLangTable != null && _hsLangTable.Contains("SelectGrayScale".ToLower()))
                {
                    strTemp = (string)_hsLangTable["SelectGrayScale".ToLower()];
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
                return;
            }

            // Every chip needs a phase, because its index is sent as the shift-clock phase.
            if (comboBox_Phase.SelectedIndex == -1)
            {
                string strTemp = "请选择相位!";

                if (_hsLangTable != null && _hsLangTable.Contains("SelectPhase".ToLower()))
                {
                    strTemp = (string)_hsLangTable["SelectPhase".ToLower()];
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
                return;
            }

			if (this._serverOperator != null && _serverOperator.IsHasChips())
			{
				// The module pixel size comes from the first card and is sent to every card.
				byte modPixCols = _serverOperator.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod;
				byte modPixRows = _serverOperator.LedInf.ChipInfoList[0].controllerInfo.pixRowsInMod;
				byte controllerModCols = (byte)numericUpDown_ModCols.Value;
				byte controllerModRows = (byte)numericUpDown_ModRows.Value;

				ChipInfo info = _serverOperator.LedInf.ChipInfoList[0];

				// Compared with _maxRowOrCol from the last SetCapabilityControl, in the cascade
				// direction only.
				if (info.ScannerCascade == ScannerCascadeType.HORIZONTAL_PARALLEL_STRUCT || info.ScannerCascade == ScannerCascadeType.HORIZONTAL_TWO_PHASE_STRUCT)
				{
					if (controllerModCols > _maxRowOrCol)
					{
						string strTemp = "扫描板带载列数超过可支持大小,请重设!";

						if (_hsLangTable != null && _hsLangTable.Contains("BeyondMaxColumn".ToLower()))
						{
							strTemp = (string)_hsLangTable["BeyondMaxColumn".ToLower()];
						}

						CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
						return;
					}
				}
				else
				{
					if (controllerModRows > _maxRowOrCol)
					{
						string strTemp = "扫描板带载行数超过可支持大小,请重设!";

						if (_hsLangTable != null && _hsLangTable.Contains("BeyondMaxRow".ToLower()))
						{
							strTemp = (string)_hsLangTable["BeyondMaxRow".ToLower()];
						}

						CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
						return;
					}
				}

				// Total pixels on one card, checked against the correction-table limit of the
				// current coefficient mode.
				int GammaPointCount = modPixCols
									* modPixRows
									* controllerModCols
									* controllerModRows;

				// Example: 64×32 modules in 2 columns and 2 rows give 64 × 32 × 2 × 2 = 8192
				// pixels. The limits themselves are ConstDefine values.
				if (info.coefMode == CoefModeType.LightMode)
				{
					if (GammaPointCount > ConstDefine.MAXPIXELS_LIGHTCOEF)
					{
						string strTemp = "当前为亮度度校正模式, 扫描板带载像素点数不能超过128X128!";

						if (_hsLangTable != null && _hsLangTable.Contains("LightCoef_BeyondMaxSize".ToLower()))
						{
							strTemp = (string)_hsLangTable["LightCoef_BeyondMaxSize".ToLower()] + "128X128!";
						}

						CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
						return;
					}
				}
				else
				{
					if (GammaPointCount > ConstDefine.MAXPIXELS_CHROMACOEF)
					{
						string strTemp = "当前为色度校正模式, 扫描板带载像素点数不能超过64X64!";

						if (_hsLangTable != null && _hsLangTable.Contains("Chroma_BeyondMaxSize".ToLower()))
						{
							strTemp = (string)_hsLangTable["Chroma_BeyondMaxSize".ToLower()] + "64X64!!";
						}

						CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
						return;
					}
				}

				// Set only after every check has passed, so a refused click leaves UpdateControl
				// in its normal mode.
				_isConfigScanner = true;
				_isConfigScannerFailed = false;

				int nLightTime = 0;

                // A typed light time is used only if the maximum has not changed since entry was
                // enabled. Otherwise, or if the text does not parse, the maximum is sent. The
                // result never exceeds the maximum.
                if (_bLightTimeSet)
                {
                    int nMaxLightTimeNow = (_totalUnitNumOfPerSubField - 1) * _unitCycle;
                    if (nMaxLightTimeNow != _maxLightTimeWhenSet)
				    {
					    nLightTime = (_totalUnitNumOfPerSubField - 1) * _unitCycle;
				    }
                    else
				    {
					    try
					    {
						    nLightTime = int.Parse(numberTextBox_LightTime.Text);
					    }
                        catch (Exception ex)
					    {
						    Trace.WriteLine(ex.Message);
                            nLightTime = (_totalUnitNumOfPerSubField - 1) * _unitCycle;
					    }
					    nLightTime = Math.Min(nLightTime, (_totalUnitNumOfPerSubField - 1) * _unitCycle);
				    }
                }
                else
                {
                    nLightTime = (_totalUnitNumOfPerSubField - 1) * _unitCycle;
                }

				// Example: 50% with a cycle of 8 gives 4 − 1 = 3. It is then clamped to cycle − 1
				// and to 25–75% of the cycle (2–6 here).
				byte dutyArg = Convert.ToByte((duty * this._unitCycle / 100.0f) - 1);
				// Example: 25% with a cycle of 8 gives 2 − 1 = 1, which the floor of 8 × 0.25 = 2
				// raises to 2. 75% gives 5, inside the 2–6 range.
				dutyArg = (byte)Math.Min(dutyArg, _unitCycle - 1);

				dutyArg = Math.Min(dutyArg, (byte)(this._unitCycle * 0.75f));
				dutyArg = Math.Max(dutyArg, (byte)(this._unitCycle * 0.25f));

				byte subField1 = 0;
				byte subField2 = 0;
				byte subField3 = 0;
				byte subField4 = 0;

				// Other chips need the subfield split and an OE table file, written before the
				// per-card loop sends it.
				if (_moduleChip != ChipType.CHIP_MBI5042 && _moduleChip != ChipType.CHIP_TC62D722)
				{
					// Splits the model's subfield count into four bytes, the same four that
					// SetAllControls sums when reading back.
					ScannerCapability.DivideSubFieldNumPerRef(_capability.SubFieldNumPerRef, ref subField1, ref subField2, ref subField3, ref subField4);
					_capability.SaveAsOETableFile(_strOETableFile);
				}

                UC_ConfigGuid.OutputDebugInfo(string.Empty);

				// The order matters for the wait in UpdateControl: SendModuleInfo comes last for
				// each card, and completion is detected on the last card's SetControllerInfo.
				for (byte i = 0; i < _serverOperator.LedInf.ChipCount; i++)
				{
					// Every card gets the same cycle, phase and duty; only the card index differs.
					_serverOperator.ICtrler.SetShiftClock(i, _unitCycle, (byte)comboBox_Phase.SelectedIndex, dutyArg);
					UC_ConfigGuid.OutputDebugInfo("****频率:" + _unitCycle + "-相位:" + (byte)comboBox_Phase.SelectedIndex + "-占空比:" + dutyArg);

					_serverOperator.ICtrler.Set60HzRefresh(i, _refreshNumPerVs);
					UC_ConfigGuid.OutputDebugInfo("****刷新率:" + _refreshNumPerVs);

					if (_moduleChip == ChipType.CHIP_MBI5042)
					{
						// The divider goes in the first subfield slot, where SetAllControls reads
						// it back from Subfield1.
						_serverOperator.ICtrler.SetSubfield(i, _gclkCycle, 0, 0, 0);
						UC_ConfigGuid.OutputDebugInfo("****GCLK:" + _gclkCycle);

						_serverOperator.ICtrler.SetLightTimePerField(i, _capability5042.BlackingTime);
						UC_ConfigGuid.OutputDebugInfo("****消隐时间:" + _capability5042.BlackingTime);

						_serverOperator.ICtrler.SetCurrentGrayScale(i, GrayScale.SixteenBit);
					}
					else if (_moduleChip == ChipType.CHIP_TC62D722)
					{
						byte nHardwareGrayBits = GrayBitsConvertor.GetHardwareGrayBitsFromBits((byte)_grayBits);
						// The divider goes in slot one and the hardware gray code in slot three,
						// matching the Subfield1 and Subfield3 reads in SetAllControls.
						_serverOperator.ICtrler.SetSubfield(i, this._gclkCycle, 0, nHardwareGrayBits, 0);
						UC_ConfigGuid.OutputDebugInfo("****GCLK:" + _gclkCycle);
						UC_ConfigGuid.OutputDebugInfo("****GrayBits:" + nHardwareGrayBits);

						_serverOperator.ICtrler.SetLightTimePerField(i, _capabilityTC62D722.BlackingTime);
						UC_ConfigGuid.OutputDebugInfo("****消隐时间:" + _capabilityTC62D722.BlackingTime);

						_serverOperator.ICtrler.SetCurrentGrayScale(i, GrayBitsConvertor.GetGrayScaleFromHardwareBits(nHardwareGrayBits));
					}
					else
					{
						_serverOperator.ICtrler.SetSubfield(i, subField1, subField2, subField3, subField4);
						UC_ConfigGuid.OutputDebugInfo("****设置1/4子场:" + subField1 + "-" + subField2 + "-" + subField3 + "-" + subField4);

						_serverOperator.ICtrler.SetLightTimePerField(i, nLightTime);
						UC_ConfigGuid.OutputDebugInfo("****点亮时间:" + nLightTime);

						// The gray setting is the offset from 8 bits; for example, 12 bits gives
						// 4.
						_serverOperator.ICtrler.SetCurrentGrayScale(i, (GrayScale)(_grayBits - 8));

						_serverOperator.ICtrler.SendOETable(i, this._strOETableFile);
						UC_ConfigGuid.OutputDebugInfo("****OE表:" + _strOETableFile);
					}

					// Cascade, data group and spacing come from each card's own entry, while the
					// module counts come from the panel and are the same for all cards.
					OutletMode outletMode = LCTServerOperator.GetOutLetMode(_serverOperator.LedInf.ChipInfoList[i].ScannerCascade, controllerModCols, controllerModRows, _serverOperator.LedInf.ChipInfoList[i].Datagroup);
					_serverOperator.ICtrler.SetOutletMode(i, outletMode);
					UC_ConfigGuid.OutputDebugInfo("****插座:" + (int)outletMode);

					// All four spacing values are computed before any is sent. Each uses the
					// panel's column count, and the line length also uses the row count.
					int scanInterval = LCTServerOperator.GetScanInterval(_serverOperator.LedInf.ChipInfoList[i].ScannerCascade, _serverOperator.LedInf.ChipInfoList[i].PointInterval, controllerModCols);
					int scanLineStringLen = LCTServerOperator.GetScanLineLength(_serverOperator.LedInf.ChipInfoList[i].ScannerCascade, _serverOperator.LedInf.ChipInfoList[i].PointCountInDistribute, controllerModCols, controllerModRows);
					int groupInterval = LCTServerOperator.GetGroupInterval(_serverOperator.LedInf.ChipInfoList[i].ScannerCascade, _serverOperator.LedInf.ChipInfoList[i].Datagroup, _serverOperator.LedInf.ChipInfoList[i].controllerInfo.pixColsInMod, _serverOperator.LedInf.ChipInfoList[i].controllerInfo.pixRowsInMod, controllerModCols);
					int tableInterval = LCTServerOperator.GetTableInterval(_serverOperator.LedInf.ChipInfoList[i].ScannerCascade, _serverOperator.LedInf.ChipInfoList[i].Datagroup, _serverOperator.LedInf.ChipInfoList[i].controllerInfo.pixColsInMod, _serverOperator.LedInf.ChipInfoList[i].controllerInfo.pixRowsInMod, controllerModCols);

					_serverOperator.ICtrler.SetScanInterval(i, scanInterval);
					UC_ConfigGuid.OutputDebugInfo("****扫描间隔:" + scanInterval);

					_serverOperator.ICtrler.SetScanLineStringTotalLength(i, scanLineStringLen);
					UC_ConfigGuid.OutputDebugInfo("****每扫线串总长度:" + scanLineStringLen);

					_serverOperator.ICtrler.SetTableInterval(i, tableInterval);
					UC_ConfigGuid.OutputDebugInfo("****表间隔:" + tableInterval);

					_serverOperator.ICtrler.SetGroupInterval(i, groupInterval);
					UC_ConfigGuid.OutputDebugInfo("****组间隔:" + groupInterval);

					// Static TC62D722 load depends on the scan line length of each card. Other
					// chips send the shared unit count.
					if (_moduleChip == ChipType.CHIP_TC62D722 && _scanCount == 1)
					{
						int totalUnitNum = _capabilityTC62D722.GetTotalUnitNumPerScanOfStaticLed(scanLineStringLen);
						_serverOperator.ICtrler.SetWithload(i, totalUnitNum);
						UC_ConfigGuid.OutputDebugInfo("****totalUnitNum:" + totalUnitNum);
					}
					else
					{
						// The value from the last capability refresh, one more than the load label
						// shows.
						_serverOperator.ICtrler.SetWithload(i, _totalUnitNumOfPerSubField);
						UC_ConfigGuid.OutputDebugInfo("****totalUnitNum:" + _totalUnitNumOfPerSubField);
					}

					_serverOperator.SendModuleInfo(i, modPixCols, modPixRows, controllerModCols, controllerModRows);
					UC_ConfigGuid.OutputDebugInfo("****带载信息-模块像素列数:" + modPixCols + ",模块像素行数:" + modPixRows + ",控制板模块列数:" + controllerModCols + ",控制板模块行数:" + controllerModRows);
				}

				// Waiting is raised as soon as the writes are queued; the final status comes later
				// through UpdateControl.
				if (GuidOperResEvent != null)
				{
                    GuidOperResEvent.BeginInvoke(GuidOperStep.ScannerInfo, Control.GuidGrouper.GuidItem.GuidStatus.Waiting, 0, null, null);
				}
			}
		}

		private void crystalButton_LoadFromFile_Click(object sender, EventArgs e)
		{
			if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, ParentForm))
			{
				return;
			}

			// Only reports whether the file was read. The panel refreshes later through
			// UpdateControl as parameters load.
			if (openFileDialog_Load.ShowDialog() == DialogResult.OK)
			{
				// The operator reads the file, and a false return stops with the failure message.
				if (!_serverOperator.LoadScannerParamFromFile(openFileDialog_Load.FileName))
				{
					string strTemp = "载入扫描板配置信息失败!";

					if (_hsLangTable != null && _hsLangTable.Contains("LoadScannerInfoFailed".ToLower()))
					{
						strTemp = (string)_hsLangTable["LoadScannerInfoFailed".ToLower()];
					}

					CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
					return;
				}
				else
				{
					string strTemp = "读取文件成功，开始载入参数!";

					if (_hsLangTable != null && _hsLangTable.Contains("LoadSucceed".ToLower()))
					{
						strTemp = (string)_hsLangTable["LoadSucceed".ToLower()];
					}

					CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				}
			}
		}

		private void crystalButton_SaveAsFile_Click(object sender, EventArgs e)
		{
			if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, ParentForm))
			{
				return;
			}

			if (saveFileDialog_Save.ShowDialog() == DialogResult.OK)
			{
				// The operator writes the file; this handler only reports the outcome.
				if (!_serverOperator.SaveScannerParamToFile(saveFileDialog_Save.FileName))
				{
					string strTemp = "保存扫描板配置信息失败!";

					if (_hsLangTable != null && _hsLangTable.Contains("SaveScannerInfoFailed".ToLower()))
					{
						strTemp = (string)_hsLangTable["SaveScannerInfoFailed".ToLower()];
					}

					CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
					return;
				}
				else
				{
					string strTemp = "保存成功!";

					if (_hsLangTable != null && _hsLangTable.Contains("SaveSucceed".ToLower()))
					{
						strTemp = (string)_hsLangTable["SaveSucceed".ToLower()];
					}

					CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp);
				}
			}
		}

		private void comboBox_LineBlanking_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				//以微妙为单位
				_fBlackTime = float.Parse(comboBox_LineBlanking.Text);

				if (_moduleChip == ChipType.CHIP_MBI5042)
				{
					_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
				}
				else if (_moduleChip == ChipType.CHIP_TC62D722)
				{
					_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
				}

				SetCapabilityControl();
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		private void comboBox_GclkFreq_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				// The text matches a table entry because both come from the same rounded string.
				float uiValue = float.Parse(comboBox_GclkFreq.Text);

				// If no entry matches the text, _gclkCycle keeps its previous value.
				for (int i = 0; i < stc_GclkClockUnitCycle.Count; i++)
				{
					if (stc_GclkClockUnitCycle[i].UIValue == uiValue)
					{
						_gclkCycle = stc_GclkClockUnitCycle[i].Value;
						break;
					}
				}

				if (_moduleChip == ChipType.CHIP_MBI5042)
				{
					_capability5042.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime);
				}
				else if (_moduleChip == ChipType.CHIP_TC62D722)
				{
					_capabilityTC62D722.UpdateParameters(_unitCycle, _gclkCycle, _refreshNumPerVs, _scanCount, _fieldPeriod, _fBlackTime, (byte)_grayBits);
				}

				SetCapabilityControl();
			}
			catch (System.Exception ex)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
			}
		}

		private void comboBox_LineBlanking_EnabledChanged(object sender, EventArgs e)
		{
		}

		private void seperatePanel_LoadedInfo_Load(object sender, EventArgs e)
		{
		}

		private void comboBox_GclkFreq_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Column changes alter the scan line length, so only the static TC62D722 refresh is
		/// recomputed.
		/// </summary>
		private void numericUpDown_ModCols_ValueChanged(object sender, EventArgs e)
		{
			// Exceptions are discarded. With no operator or no chips, the lookup inside
			// UpdateRefreshRateTC62D722 throws and is ignored here.
			if (_bInitControls)
			{
				return;
			}

			try
			{
				if (_moduleChip == ChipType.CHIP_TC62D722 && _scanCount == 1)
				{
					UpdateRefreshRateTC62D722();
				}
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Same as the column handler; a row change also alters the scan line length.
		/// </summary>
		private void numericUpDown_ModRows_ValueChanged(object sender, EventArgs e)
		{
			if (_bInitControls)
			{
				return;
			}

			try
			{
				if (_moduleChip == ChipType.CHIP_TC62D722 && _scanCount == 1)
				{
					UpdateRefreshRateTC62D722();
				}
			}
			catch (Exception)
			{
			}
		}

		private void label_ModRows_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. comboBox_ShiftClock, comboBox_Phase and comboBox_GclkFreq start with
		/// fixed design-time items, which InitClockControl and SetPhaseControl clear when chips are
		/// present. comboBox_RefreshRate starts disabled until EnableParamControls enables it. All
		/// handlers, including Load, are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_LedChipType = new System.Windows.Forms.Label();
			this.label_ScannerType = new System.Windows.Forms.Label();
			this.comboBox_ScannerType = new System.Windows.Forms.ComboBox();
			this.label_ScanMode = new System.Windows.Forms.Label();
			this.label_ScanModeType = new System.Windows.Forms.Label();
			this.crystalButton_SetHardware = new Nova.Control.CrystalButton();
			this.comboBox_ShiftClock = new System.Windows.Forms.ComboBox();
			this.label_ShiftClock = new System.Windows.Forms.Label();
			this.comboBox_GrayScale = new System.Windows.Forms.ComboBox();
			this.label_GrayScale = new System.Windows.Forms.Label();
			this.label_HZ = new System.Windows.Forms.Label();
			this.label_LEDRefreshRate = new System.Windows.Forms.Label();
			this.seperatePanel_Capability = new Nova.Control.Panel.SeperatePanel();
			this.seperatePanel_LoadedInfo = new Nova.Control.Panel.SeperatePanel();
			this.numericUpDown_ModRows = new System.Windows.Forms.NumericUpDown();
			this.label_ModRows = new System.Windows.Forms.Label();
			this.numericUpDown_ModCols = new System.Windows.Forms.NumericUpDown();
			this.label_MaxLoadPontCount = new System.Windows.Forms.Label();
			this.label_MaxLoadPoint = new System.Windows.Forms.Label();
			this.label_ModCols = new System.Windows.Forms.Label();
			this.label_NarrowOEValue = new System.Windows.Forms.Label();
			this.label_NarrowOE = new System.Windows.Forms.Label();
			this.label_BrightEfficiencyValue = new System.Windows.Forms.Label();
			this.label_BrightEfficiency = new System.Windows.Forms.Label();
			this.label_LEDMode = new System.Windows.Forms.Label();
			this.label_Occupy = new System.Windows.Forms.Label();
			this.label_OccupyPercent = new System.Windows.Forms.Label();
			this.label_Phase = new System.Windows.Forms.Label();
			this.gradualColorPanel_Setting = new Nova.Control.Panel.GradualColorPanel();
			this.comboBox_Phase = new System.Windows.Forms.ComboBox();
			this.comboBox_RefreshRate = new System.Windows.Forms.ComboBox();
			this.label_ns = new System.Windows.Forms.Label();
			this.comboBox_Occupy = new System.Windows.Forms.ComboBox();
			this.crystalButton_SaveAsFile = new Nova.Control.CrystalButton();
			this.crystalButton_LoadFromFile = new Nova.Control.CrystalButton();
			this.openFileDialog_Load = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog_Save = new System.Windows.Forms.SaveFileDialog();
			this.label_MHZ = new System.Windows.Forms.Label();
			this.label_GclkUnit = new System.Windows.Forms.Label();
			this.comboBox_GclkFreq = new System.Windows.Forms.ComboBox();
			this.label_Gclk = new System.Windows.Forms.Label();
			this.label_LineBlanking = new System.Windows.Forms.Label();
			this.comboBox_LineBlanking = new System.Windows.Forms.ComboBox();
			this.label_lineBlankingUnit = new System.Windows.Forms.Label();
			this.textBox_GrayScaleOf5042 = new System.Windows.Forms.TextBox();
			this.label_LightTime = new System.Windows.Forms.Label();
			this.numberTextBox_LightTime = new Nova.Control.NumberTextBox();
			this.textBox_5042StaticRefreshRate = new System.Windows.Forms.TextBox();
			this.label_MaxLightTime = new System.Windows.Forms.Label();
			this.comboBox_TC62D722GrayScale = new System.Windows.Forms.ComboBox();
			this.label_ModuleSize = new System.Windows.Forms.Label();
			this.label_ModuleSizeValue = new System.Windows.Forms.Label();
			this.label_DispFrequencyValue = new System.Windows.Forms.Label();
			this.label_LEDDisplayFreq = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModCols)).BeginInit();
			this.SuspendLayout();
			// 
			// label_LedChipType
			// 
			this.label_LedChipType.Location = new System.Drawing.Point(20, 3);
			this.label_LedChipType.Name = "label_LedChipType";
			this.label_LedChipType.Size = new System.Drawing.Size(66, 28);
			this.label_LedChipType.TabIndex = 0;
			this.label_LedChipType.Text = "模块芯片:";
			this.label_LedChipType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_ScannerType
			// 
			this.label_ScannerType.Location = new System.Drawing.Point(20, 76);
			this.label_ScannerType.Name = "label_ScannerType";
			this.label_ScannerType.Size = new System.Drawing.Size(89, 28);
			this.label_ScannerType.TabIndex = 40;
			this.label_ScannerType.Text = "扫描板型号:";
			this.label_ScannerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_ScannerType
			// 
			this.comboBox_ScannerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ScannerType.FormattingEnabled = true;
			this.comboBox_ScannerType.Location = new System.Drawing.Point(110, 80);
			this.comboBox_ScannerType.Name = "comboBox_ScannerType";
			this.comboBox_ScannerType.Size = new System.Drawing.Size(94, 20);
			this.comboBox_ScannerType.TabIndex = 41;
			this.comboBox_ScannerType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScannerType_SelectedIndexChanged);
			// 
			// label_ScanMode
			// 
			this.label_ScanMode.Location = new System.Drawing.Point(20, 30);
			this.label_ScanMode.Name = "label_ScanMode";
			this.label_ScanMode.Size = new System.Drawing.Size(66, 28);
			this.label_ScanMode.TabIndex = 42;
			this.label_ScanMode.Text = "扫描方式:";
			this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_ScanModeType
			// 
			this.label_ScanModeType.AutoSize = true;
			this.label_ScanModeType.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_ScanModeType.Location = new System.Drawing.Point(108, 39);
			this.label_ScanModeType.Name = "label_ScanModeType";
			this.label_ScanModeType.Size = new System.Drawing.Size(83, 12);
			this.label_ScanModeType.TabIndex = 43;
			this.label_ScanModeType.Text = "             ";
			// 
			// crystalButton_SetHardware
			// 
			this.crystalButton_SetHardware.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SetHardware.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SetHardware.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SetHardware.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SetHardware.ButtonCornorRadius = 5;
			this.crystalButton_SetHardware.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SetHardware.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SetHardware.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SetHardware.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SetHardware.IsButtonFoucs = false;
			this.crystalButton_SetHardware.Location = new System.Drawing.Point(342, 328);
			this.crystalButton_SetHardware.Name = "crystalButton_SetHardware";
			this.crystalButton_SetHardware.Size = new System.Drawing.Size(77, 32);
			this.crystalButton_SetHardware.TabIndex = 47;
			this.crystalButton_SetHardware.Text = "设置";
			this.crystalButton_SetHardware.Transparency = 50;
			this.crystalButton_SetHardware.UseVisualStyleBackColor = false;
			this.crystalButton_SetHardware.Click += new System.EventHandler(this.crystalButton_SetHardware_Click);
			// 
			// comboBox_ShiftClock
			// 
			this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ShiftClock.FormattingEnabled = true;
			this.comboBox_ShiftClock.Items.AddRange(new object[] {
			"MBI5036",
			"MBI5024\\TP62726",
			"MBI5042"});
			this.comboBox_ShiftClock.Location = new System.Drawing.Point(110, 162);
			this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
			this.comboBox_ShiftClock.Size = new System.Drawing.Size(94, 20);
			this.comboBox_ShiftClock.TabIndex = 54;
			this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
			// 
			// label_ShiftClock
			// 
			this.label_ShiftClock.Location = new System.Drawing.Point(20, 158);
			this.label_ShiftClock.Name = "label_ShiftClock";
			this.label_ShiftClock.Size = new System.Drawing.Size(89, 28);
			this.label_ShiftClock.TabIndex = 53;
			this.label_ShiftClock.Text = "移位时钟频率:";
			this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_GrayScale
			// 
			this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GrayScale.FormattingEnabled = true;
			this.comboBox_GrayScale.Location = new System.Drawing.Point(303, 79);
			this.comboBox_GrayScale.Name = "comboBox_GrayScale";
			this.comboBox_GrayScale.Size = new System.Drawing.Size(127, 20);
			this.comboBox_GrayScale.TabIndex = 52;
			this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
			// 
			// label_GrayScale
			// 
			this.label_GrayScale.Location = new System.Drawing.Point(235, 77);
			this.label_GrayScale.Name = "label_GrayScale";
			this.label_GrayScale.Size = new System.Drawing.Size(68, 28);
			this.label_GrayScale.TabIndex = 51;
			this.label_GrayScale.Text = "灰度级数:";
			this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_HZ
			// 
			this.label_HZ.AutoSize = true;
			this.label_HZ.Location = new System.Drawing.Point(208, 113);
			this.label_HZ.Name = "label_HZ";
			this.label_HZ.Size = new System.Drawing.Size(17, 12);
			this.label_HZ.TabIndex = 50;
			this.label_HZ.Text = "HZ";
			// 
			// label_LEDRefreshRate
			// 
			this.label_LEDRefreshRate.Location = new System.Drawing.Point(20, 106);
			this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
			this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 28);
			this.label_LEDRefreshRate.TabIndex = 48;
			this.label_LEDRefreshRate.Text = "LED显示屏视觉刷新频率:";
			this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// seperatePanel_Capability
			// 
			this.seperatePanel_Capability.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
			this.seperatePanel_Capability.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
			this.seperatePanel_Capability.GradualStopColor = System.Drawing.Color.LightBlue;
			this.seperatePanel_Capability.Location = new System.Drawing.Point(11, 60);
			this.seperatePanel_Capability.Name = "seperatePanel_Capability";
			this.seperatePanel_Capability.SeperateLineHeight = 2;
			this.seperatePanel_Capability.Size = new System.Drawing.Size(424, 14);
			this.seperatePanel_Capability.TabIndex = 55;
			this.seperatePanel_Capability.Text = "性能设置";
			// 
			// seperatePanel_LoadedInfo
			// 
			this.seperatePanel_LoadedInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
			this.seperatePanel_LoadedInfo.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
			this.seperatePanel_LoadedInfo.GradualStopColor = System.Drawing.Color.LightBlue;
			this.seperatePanel_LoadedInfo.Location = new System.Drawing.Point(11, 214);
			this.seperatePanel_LoadedInfo.Name = "seperatePanel_LoadedInfo";
			this.seperatePanel_LoadedInfo.SeperateLineHeight = 2;
			this.seperatePanel_LoadedInfo.Size = new System.Drawing.Size(424, 14);
			this.seperatePanel_LoadedInfo.TabIndex = 56;
			this.seperatePanel_LoadedInfo.Text = "带载设置";
			this.seperatePanel_LoadedInfo.Load += new System.EventHandler(this.seperatePanel_LoadedInfo_Load);
			// 
			// numericUpDown_ModRows
			// 
			this.numericUpDown_ModRows.Location = new System.Drawing.Point(360, 294);
			this.numericUpDown_ModRows.Name = "numericUpDown_ModRows";
			this.numericUpDown_ModRows.Size = new System.Drawing.Size(62, 21);
			this.numericUpDown_ModRows.TabIndex = 66;
			this.numericUpDown_ModRows.ValueChanged += new System.EventHandler(this.numericUpDown_ModRows_ValueChanged);
			// 
			// label_ModRows
			// 
			this.label_ModRows.Location = new System.Drawing.Point(234, 284);
			this.label_ModRows.Name = "label_ModRows";
			this.label_ModRows.Size = new System.Drawing.Size(120, 38);
			this.label_ModRows.TabIndex = 65;
			this.label_ModRows.Text = "扫描板带载模块行数:";
			this.label_ModRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_ModRows.Click += new System.EventHandler(this.label_ModRows_Click);
			// 
			// numericUpDown_ModCols
			// 
			this.numericUpDown_ModCols.Location = new System.Drawing.Point(148, 294);
			this.numericUpDown_ModCols.Name = "numericUpDown_ModCols";
			this.numericUpDown_ModCols.Size = new System.Drawing.Size(62, 21);
			this.numericUpDown_ModCols.TabIndex = 64;
			this.numericUpDown_ModCols.ValueChanged += new System.EventHandler(this.numericUpDown_ModCols_ValueChanged);
			// 
			// label_MaxLoadPontCount
			// 
			this.label_MaxLoadPontCount.AutoSize = true;
			this.label_MaxLoadPontCount.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_MaxLoadPontCount.Location = new System.Drawing.Point(241, 266);
			this.label_MaxLoadPontCount.Name = "label_MaxLoadPontCount";
			this.label_MaxLoadPontCount.Size = new System.Drawing.Size(29, 12);
			this.label_MaxLoadPontCount.TabIndex = 63;
			this.label_MaxLoadPontCount.Text = "    ";
			// 
			// label_MaxLoadPoint
			// 
			this.label_MaxLoadPoint.Location = new System.Drawing.Point(20, 258);
			this.label_MaxLoadPoint.Name = "label_MaxLoadPoint";
			this.label_MaxLoadPoint.Size = new System.Drawing.Size(204, 27);
			this.label_MaxLoadPoint.TabIndex = 62;
			this.label_MaxLoadPoint.Text = "扫描板一次扫描最大带载点数:";
			this.label_MaxLoadPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_ModCols
			// 
			this.label_ModCols.Location = new System.Drawing.Point(20, 284);
			this.label_ModCols.Name = "label_ModCols";
			this.label_ModCols.Size = new System.Drawing.Size(122, 38);
			this.label_ModCols.TabIndex = 61;
			this.label_ModCols.Text = "扫描板带载模块列数:";
			this.label_ModCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NarrowOEValue
			// 
			this.label_NarrowOEValue.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_NarrowOEValue.Location = new System.Drawing.Point(354, 237);
			this.label_NarrowOEValue.Name = "label_NarrowOEValue";
			this.label_NarrowOEValue.Size = new System.Drawing.Size(52, 12);
			this.label_NarrowOEValue.TabIndex = 60;
			// 
			// label_NarrowOE
			// 
			this.label_NarrowOE.Location = new System.Drawing.Point(234, 227);
			this.label_NarrowOE.Name = "label_NarrowOE";
			this.label_NarrowOE.Size = new System.Drawing.Size(114, 30);
			this.label_NarrowOE.TabIndex = 59;
			this.label_NarrowOE.Text = "最窄OE宽度:";
			this.label_NarrowOE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_BrightEfficiencyValue
			// 
			this.label_BrightEfficiencyValue.AutoSize = true;
			this.label_BrightEfficiencyValue.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_BrightEfficiencyValue.Location = new System.Drawing.Point(148, 238);
			this.label_BrightEfficiencyValue.Name = "label_BrightEfficiencyValue";
			this.label_BrightEfficiencyValue.Size = new System.Drawing.Size(29, 12);
			this.label_BrightEfficiencyValue.TabIndex = 58;
			this.label_BrightEfficiencyValue.Text = "    ";
			// 
			// label_BrightEfficiency
			// 
			this.label_BrightEfficiency.Location = new System.Drawing.Point(20, 231);
			this.label_BrightEfficiency.Name = "label_BrightEfficiency";
			this.label_BrightEfficiency.Size = new System.Drawing.Size(122, 26);
			this.label_BrightEfficiency.TabIndex = 57;
			this.label_BrightEfficiency.Text = "亮度有效率:";
			this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LEDMode
			// 
			this.label_LEDMode.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_LEDMode.Location = new System.Drawing.Point(108, 2);
			this.label_LEDMode.Name = "label_LEDMode";
			this.label_LEDMode.Size = new System.Drawing.Size(288, 29);
			this.label_LEDMode.TabIndex = 69;
			this.label_LEDMode.Text = "      ";
			this.label_LEDMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Occupy
			// 
			this.label_Occupy.Location = new System.Drawing.Point(235, 158);
			this.label_Occupy.Name = "label_Occupy";
			this.label_Occupy.Size = new System.Drawing.Size(68, 28);
			this.label_Occupy.TabIndex = 70;
			this.label_Occupy.Text = "占空比:";
			this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OccupyPercent
			// 
			this.label_OccupyPercent.Location = new System.Drawing.Point(410, 161);
			this.label_OccupyPercent.Name = "label_OccupyPercent";
			this.label_OccupyPercent.Size = new System.Drawing.Size(27, 23);
			this.label_OccupyPercent.TabIndex = 72;
			this.label_OccupyPercent.Text = "%";
			this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Phase
			// 
			this.label_Phase.Location = new System.Drawing.Point(20, 186);
			this.label_Phase.Name = "label_Phase";
			this.label_Phase.Size = new System.Drawing.Size(89, 23);
			this.label_Phase.TabIndex = 73;
			this.label_Phase.Text = "相位:";
			this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gradualColorPanel_Setting
			// 
			this.gradualColorPanel_Setting.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
			this.gradualColorPanel_Setting.GradualStartColor = System.Drawing.Color.LightBlue;
			this.gradualColorPanel_Setting.GradualStopColor = System.Drawing.Color.DeepSkyBlue;
			this.gradualColorPanel_Setting.Location = new System.Drawing.Point(10, 325);
			this.gradualColorPanel_Setting.Name = "gradualColorPanel_Setting";
			this.gradualColorPanel_Setting.Size = new System.Drawing.Size(424, 2);
			this.gradualColorPanel_Setting.TabIndex = 46;
			// 
			// comboBox_Phase
			// 
			this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Phase.FormattingEnabled = true;
			this.comboBox_Phase.Items.AddRange(new object[] {
			"MBI5036",
			"MBI5024\\TP62726",
			"MBI5042"});
			this.comboBox_Phase.Location = new System.Drawing.Point(110, 191);
			this.comboBox_Phase.Name = "comboBox_Phase";
			this.comboBox_Phase.Size = new System.Drawing.Size(94, 20);
			this.comboBox_Phase.TabIndex = 74;
			// 
			// comboBox_RefreshRate
			// 
			this.comboBox_RefreshRate.Enabled = false;
			this.comboBox_RefreshRate.FormattingEnabled = true;
			this.comboBox_RefreshRate.Location = new System.Drawing.Point(110, 109);
			this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
			this.comboBox_RefreshRate.Size = new System.Drawing.Size(94, 20);
			this.comboBox_RefreshRate.TabIndex = 75;
			this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
			this.comboBox_RefreshRate.TextChanged += new System.EventHandler(this.comboBox_RefreshRate_TextChanged);
			// 
			// label_ns
			// 
			this.label_ns.AutoSize = true;
			this.label_ns.Location = new System.Drawing.Point(410, 236);
			this.label_ns.Name = "label_ns";
			this.label_ns.Size = new System.Drawing.Size(17, 12);
			this.label_ns.TabIndex = 76;
			this.label_ns.Text = "ns";
			// 
			// comboBox_Occupy
			// 
			this.comboBox_Occupy.FormattingEnabled = true;
			this.comboBox_Occupy.Items.AddRange(new object[] {
			"25",
			"50",
			"75"});
			this.comboBox_Occupy.Location = new System.Drawing.Point(303, 163);
			this.comboBox_Occupy.Name = "comboBox_Occupy";
			this.comboBox_Occupy.Size = new System.Drawing.Size(101, 20);
			this.comboBox_Occupy.TabIndex = 77;
			// 
			// crystalButton_SaveAsFile
			// 
			this.crystalButton_SaveAsFile.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SaveAsFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SaveAsFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SaveAsFile.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SaveAsFile.ButtonCornorRadius = 5;
			this.crystalButton_SaveAsFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SaveAsFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SaveAsFile.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SaveAsFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SaveAsFile.IsButtonFoucs = false;
			this.crystalButton_SaveAsFile.Location = new System.Drawing.Point(122, 328);
			this.crystalButton_SaveAsFile.Name = "crystalButton_SaveAsFile";
			this.crystalButton_SaveAsFile.Size = new System.Drawing.Size(98, 32);
			this.crystalButton_SaveAsFile.TabIndex = 79;
			this.crystalButton_SaveAsFile.Text = "保存到文件";
			this.crystalButton_SaveAsFile.Transparency = 50;
			this.crystalButton_SaveAsFile.UseVisualStyleBackColor = false;
			this.crystalButton_SaveAsFile.Click += new System.EventHandler(this.crystalButton_SaveAsFile_Click);
			// 
			// crystalButton_LoadFromFile
			// 
			this.crystalButton_LoadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_LoadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_LoadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_LoadFromFile.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_LoadFromFile.ButtonCornorRadius = 5;
			this.crystalButton_LoadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_LoadFromFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_LoadFromFile.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_LoadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_LoadFromFile.IsButtonFoucs = false;
			this.crystalButton_LoadFromFile.Location = new System.Drawing.Point(15, 328);
			this.crystalButton_LoadFromFile.Name = "crystalButton_LoadFromFile";
			this.crystalButton_LoadFromFile.Size = new System.Drawing.Size(98, 32);
			this.crystalButton_LoadFromFile.TabIndex = 78;
			this.crystalButton_LoadFromFile.Text = "从文件加载";
			this.crystalButton_LoadFromFile.Transparency = 50;
			this.crystalButton_LoadFromFile.UseVisualStyleBackColor = false;
			this.crystalButton_LoadFromFile.Click += new System.EventHandler(this.crystalButton_LoadFromFile_Click);
			// 
			// openFileDialog_Load
			// 
			this.openFileDialog_Load.FileName = "Scanner.scnr";
			this.openFileDialog_Load.Filter = "Module Files(*.scnr)|*.scnr";
			// 
			// saveFileDialog_Save
			// 
			this.saveFileDialog_Save.FileName = "Scanner.scnr";
			this.saveFileDialog_Save.Filter = "Module Files(*.scnr)|*.scnr";
			// 
			// label_MHZ
			// 
			this.label_MHZ.AutoSize = true;
			this.label_MHZ.Location = new System.Drawing.Point(208, 167);
			this.label_MHZ.Name = "label_MHZ";
			this.label_MHZ.Size = new System.Drawing.Size(23, 12);
			this.label_MHZ.TabIndex = 80;
			this.label_MHZ.Text = "MHZ";
			// 
			// label_GclkUnit
			// 
			this.label_GclkUnit.AutoSize = true;
			this.label_GclkUnit.Location = new System.Drawing.Point(408, 194);
			this.label_GclkUnit.Name = "label_GclkUnit";
			this.label_GclkUnit.Size = new System.Drawing.Size(23, 12);
			this.label_GclkUnit.TabIndex = 83;
			this.label_GclkUnit.Text = "MHZ";
			// 
			// comboBox_GclkFreq
			// 
			this.comboBox_GclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GclkFreq.FormattingEnabled = true;
			this.comboBox_GclkFreq.Items.AddRange(new object[] {
			"MBI5036",
			"MBI5024\\TP62726",
			"MBI5042"});
			this.comboBox_GclkFreq.Location = new System.Drawing.Point(304, 189);
			this.comboBox_GclkFreq.Name = "comboBox_GclkFreq";
			this.comboBox_GclkFreq.Size = new System.Drawing.Size(100, 20);
			this.comboBox_GclkFreq.TabIndex = 82;
			this.comboBox_GclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_GclkFreq_SelectedIndexChanged);
			this.comboBox_GclkFreq.TextChanged += new System.EventHandler(this.comboBox_GclkFreq_TextChanged);
			// 
			// label_Gclk
			// 
			this.label_Gclk.Location = new System.Drawing.Point(235, 185);
			this.label_Gclk.Name = "label_Gclk";
			this.label_Gclk.Size = new System.Drawing.Size(68, 28);
			this.label_Gclk.TabIndex = 81;
			this.label_Gclk.Text = "GCLK频率:";
			this.label_Gclk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LineBlanking
			// 
			this.label_LineBlanking.Location = new System.Drawing.Point(20, 135);
			this.label_LineBlanking.Name = "label_LineBlanking";
			this.label_LineBlanking.Size = new System.Drawing.Size(89, 24);
			this.label_LineBlanking.TabIndex = 84;
			this.label_LineBlanking.Text = "行消隐时间:";
			this.label_LineBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_LineBlanking
			// 
			this.comboBox_LineBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_LineBlanking.FormattingEnabled = true;
			this.comboBox_LineBlanking.Location = new System.Drawing.Point(110, 136);
			this.comboBox_LineBlanking.Name = "comboBox_LineBlanking";
			this.comboBox_LineBlanking.Size = new System.Drawing.Size(94, 20);
			this.comboBox_LineBlanking.TabIndex = 85;
			this.comboBox_LineBlanking.EnabledChanged += new System.EventHandler(this.comboBox_LineBlanking_EnabledChanged);
			this.comboBox_LineBlanking.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineBlanking_SelectedIndexChanged);
			// 
			// label_lineBlankingUnit
			// 
			this.label_lineBlankingUnit.AutoSize = true;
			this.label_lineBlankingUnit.Location = new System.Drawing.Point(208, 141);
			this.label_lineBlankingUnit.Name = "label_lineBlankingUnit";
			this.label_lineBlankingUnit.Size = new System.Drawing.Size(17, 12);
			this.label_lineBlankingUnit.TabIndex = 86;
			this.label_lineBlankingUnit.Text = "us";
			// 
			// textBox_GrayScaleOf5042
			// 
			this.textBox_GrayScaleOf5042.Location = new System.Drawing.Point(303, 79);
			this.textBox_GrayScaleOf5042.Name = "textBox_GrayScaleOf5042";
			this.textBox_GrayScaleOf5042.ReadOnly = true;
			this.textBox_GrayScaleOf5042.Size = new System.Drawing.Size(128, 21);
			this.textBox_GrayScaleOf5042.TabIndex = 87;
			this.textBox_GrayScaleOf5042.Visible = false;
			// 
			// label_LightTime
			// 
			this.label_LightTime.Location = new System.Drawing.Point(235, 135);
			this.label_LightTime.Name = "label_LightTime";
			this.label_LightTime.Size = new System.Drawing.Size(68, 22);
			this.label_LightTime.TabIndex = 90;
			this.label_LightTime.Text = "点亮时间:";
			this.label_LightTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_LightTime.Visible = false;
			// 
			// numberTextBox_LightTime
			// 
			this.numberTextBox_LightTime.Location = new System.Drawing.Point(303, 135);
			this.numberTextBox_LightTime.Name = "numberTextBox_LightTime";
			this.numberTextBox_LightTime.Size = new System.Drawing.Size(69, 21);
			this.numberTextBox_LightTime.TabIndex = 91;
			this.numberTextBox_LightTime.Visible = false;
			// 
			// textBox_5042StaticRefreshRate
			// 
			this.textBox_5042StaticRefreshRate.Location = new System.Drawing.Point(110, 108);
			this.textBox_5042StaticRefreshRate.Name = "textBox_5042StaticRefreshRate";
			this.textBox_5042StaticRefreshRate.ReadOnly = true;
			this.textBox_5042StaticRefreshRate.Size = new System.Drawing.Size(94, 21);
			this.textBox_5042StaticRefreshRate.TabIndex = 92;
			// 
			// label_MaxLightTime
			// 
			this.label_MaxLightTime.AutoSize = true;
			this.label_MaxLightTime.Location = new System.Drawing.Point(376, 140);
			this.label_MaxLightTime.Name = "label_MaxLightTime";
			this.label_MaxLightTime.Size = new System.Drawing.Size(41, 12);
			this.label_MaxLightTime.TabIndex = 93;
			this.label_MaxLightTime.Text = "      ";
			this.label_MaxLightTime.Visible = false;
			// 
			// comboBox_TC62D722GrayScale
			// 
			this.comboBox_TC62D722GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TC62D722GrayScale.FormattingEnabled = true;
			this.comboBox_TC62D722GrayScale.Location = new System.Drawing.Point(304, 79);
			this.comboBox_TC62D722GrayScale.Name = "comboBox_TC62D722GrayScale";
			this.comboBox_TC62D722GrayScale.Size = new System.Drawing.Size(127, 20);
			this.comboBox_TC62D722GrayScale.TabIndex = 94;
			this.comboBox_TC62D722GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_TC62D722GrayScale_SelectedIndexChanged);
			// 
			// label_ModuleSize
			// 
			this.label_ModuleSize.Location = new System.Drawing.Point(235, 31);
			this.label_ModuleSize.Name = "label_ModuleSize";
			this.label_ModuleSize.Size = new System.Drawing.Size(66, 28);
			this.label_ModuleSize.TabIndex = 95;
			this.label_ModuleSize.Text = "模块大小:";
			this.label_ModuleSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_ModuleSizeValue
			// 
			this.label_ModuleSizeValue.AutoSize = true;
			this.label_ModuleSizeValue.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_ModuleSizeValue.Location = new System.Drawing.Point(313, 38);
			this.label_ModuleSizeValue.Name = "label_ModuleSizeValue";
			this.label_ModuleSizeValue.Size = new System.Drawing.Size(83, 12);
			this.label_ModuleSizeValue.TabIndex = 96;
			this.label_ModuleSizeValue.Text = "             ";
			// 
			// label_DispFrequencyValue
			// 
			this.label_DispFrequencyValue.AutoSize = true;
			this.label_DispFrequencyValue.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label_DispFrequencyValue.Location = new System.Drawing.Point(331, 112);
			this.label_DispFrequencyValue.Name = "label_DispFrequencyValue";
			this.label_DispFrequencyValue.Size = new System.Drawing.Size(65, 12);
			this.label_DispFrequencyValue.TabIndex = 98;
			this.label_DispFrequencyValue.Text = "          ";
			this.label_DispFrequencyValue.Visible = false;
			// 
			// label_LEDDisplayFreq
			// 
			this.label_LEDDisplayFreq.Location = new System.Drawing.Point(235, 106);
			this.label_LEDDisplayFreq.Name = "label_LEDDisplayFreq";
			this.label_LEDDisplayFreq.Size = new System.Drawing.Size(89, 24);
			this.label_LEDDisplayFreq.TabIndex = 97;
			this.label_LEDDisplayFreq.Text = "LED屏显示频率:";
			this.label_LEDDisplayFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_LEDDisplayFreq.Visible = false;
			// 
			// ConfigGuid_ScannerInfo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label_DispFrequencyValue);
			this.Controls.Add(this.label_LEDDisplayFreq);
			this.Controls.Add(this.label_ModuleSizeValue);
			this.Controls.Add(this.label_ModuleSize);
			this.Controls.Add(this.label_MaxLightTime);
			this.Controls.Add(this.numberTextBox_LightTime);
			this.Controls.Add(this.label_LightTime);
			this.Controls.Add(this.label_lineBlankingUnit);
			this.Controls.Add(this.comboBox_LineBlanking);
			this.Controls.Add(this.label_LineBlanking);
			this.Controls.Add(this.label_GclkUnit);
			this.Controls.Add(this.comboBox_GclkFreq);
			this.Controls.Add(this.label_Gclk);
			this.Controls.Add(this.label_MHZ);
			this.Controls.Add(this.crystalButton_SaveAsFile);
			this.Controls.Add(this.crystalButton_LoadFromFile);
			this.Controls.Add(this.comboBox_Occupy);
			this.Controls.Add(this.label_ns);
			this.Controls.Add(this.comboBox_Phase);
			this.Controls.Add(this.label_Phase);
			this.Controls.Add(this.label_OccupyPercent);
			this.Controls.Add(this.label_Occupy);
			this.Controls.Add(this.label_LEDMode);
			this.Controls.Add(this.numericUpDown_ModRows);
			this.Controls.Add(this.label_ModRows);
			this.Controls.Add(this.numericUpDown_ModCols);
			this.Controls.Add(this.label_MaxLoadPontCount);
			this.Controls.Add(this.label_MaxLoadPoint);
			this.Controls.Add(this.label_ModCols);
			this.Controls.Add(this.label_NarrowOEValue);
			this.Controls.Add(this.label_NarrowOE);
			this.Controls.Add(this.label_BrightEfficiencyValue);
			this.Controls.Add(this.label_BrightEfficiency);
			this.Controls.Add(this.seperatePanel_LoadedInfo);
			this.Controls.Add(this.seperatePanel_Capability);
			this.Controls.Add(this.comboBox_ShiftClock);
			this.Controls.Add(this.label_ShiftClock);
			this.Controls.Add(this.label_GrayScale);
			this.Controls.Add(this.label_HZ);
			this.Controls.Add(this.label_LEDRefreshRate);
			this.Controls.Add(this.crystalButton_SetHardware);
			this.Controls.Add(this.gradualColorPanel_Setting);
			this.Controls.Add(this.label_ScanModeType);
			this.Controls.Add(this.label_ScanMode);
			this.Controls.Add(this.comboBox_ScannerType);
			this.Controls.Add(this.label_ScannerType);
			this.Controls.Add(this.label_LedChipType);
			this.Controls.Add(this.comboBox_RefreshRate);
			this.Controls.Add(this.textBox_5042StaticRefreshRate);
			this.Controls.Add(this.comboBox_TC62D722GrayScale);
			this.Controls.Add(this.comboBox_GrayScale);
			this.Controls.Add(this.textBox_GrayScaleOf5042);
			this.Name = "ConfigGuid_ScannerInfo";
			this.Size = new System.Drawing.Size(443, 360);
			this.Load += new System.EventHandler(this.ConfigGuid_ScannerInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModCols)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
