/*
 * Maps configuration enums from LCT.Common onto the grid control's enums, and derives a scan count
 * from a scan type. Each method is static and independent, with no shared state.
 */
using LCT.Common;
using Nova.Control.Grid;

namespace Nova.LCT.UI
{
    public class TypeConvertor
    {
        public static Nova.Control.Grid.LEDType ScanTypeToLEDType(ScanType scanType)
        {
            // The cast keeps the numeric value, so it relies on both enums using the same
            // underlying numbers.
            return (Nova.Control.Grid.LEDType)scanType;
        }

        public static GroupType DataGroupTypeToGroupType(DataGroupType dataType, bool bHorCascade)
        {
            GroupType tempGType = Nova.Control.Grid.GroupType.Group_88;
            switch (dataType)
            {
                // Unknown values share the Group_11 branch, so any unlisted type yields Group_88.
                default:
                case DataGroupType.Group_11:
                    tempGType = Nova.Control.Grid.GroupType.Group_88;
                    break;
                case DataGroupType.Group_1n:
                    // For Group_1n and Group_21, the cascade flag selects between two mirrored
                    // layouts.
                    if (bHorCascade)
                    {
                        tempGType = Nova.Control.Grid.GroupType.Group_8248;
                    }
                    else
                    {
                        tempGType = Nova.Control.Grid.GroupType.Group_8284;
                    }
                    break;
                case DataGroupType.Group_21:
                    if (bHorCascade)
                    {
                        tempGType = Nova.Control.Grid.GroupType.Group_4488;
                    }
                    else
                    {
                        tempGType = Nova.Control.Grid.GroupType.Group_8844;
                    }
                    break;
            }
            return tempGType;
        }

        public static int GetScanCount(ScanType scan)
        {
            if (scan == ScanType.Virtual)
            {
                // Virtual returns -1 as a marker instead of a count.
                return -1;
            }
            else
            {
                // The enum value plus one, so a ScanType with underlying value 3 gives 4.
                return (int)scan + 1;
            }
        }
    }
}
