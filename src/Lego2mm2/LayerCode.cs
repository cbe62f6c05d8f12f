namespace Belmerex.Lego2mm2
{
    /// <summary>
    /// The Lego2 layer codes for different part of the 
    /// software. Here L2P is the one to concentrate on.
    /// </summary>
    public enum LayerCode
    {
        /// <summary>
        /// The values are explicit protocol numbers, and 12 is unused. Undefined (10) sits in the
        /// middle of the range, so it cannot be used to mark the end.
        /// </summary>
        ChipFlowControl     = 0,
        ChipOptimizer       = 1,
        Protocol            = 2,
        MediumService       = 3,
        MediumHIPRO         = 4,
        MediumNoahLINK      = 5,
        MediumWAM           = 6,
        PhysicalLayout      = 7,
        L2P                 = 8,
        MediumTest          = 9,
        Undefined           = 10,
        MediumHIIF          = 11,
        Chip                = 13,
        LogicalChipLayout   = 14,
        MediumTelos         = 15,
        MediumExpressLink   = 16,
        MediumFittingLink   = 17
    }
}
