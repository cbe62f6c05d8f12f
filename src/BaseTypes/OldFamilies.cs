/*
 * Maps old family names to fixed numbers that are neither in declaration order nor contiguous, so
 * each value must keep its explicit number.
 */
namespace Belmerex.BaseTypes
{
    /// <summary>
    /// Enum for old families descriptions
    /// </summary>
    public enum OldFamilies
    {
        Syncro          = 23,
        Delta           = 34,
        Adapto          = 4,
        Safran          = 36,
        Gaia            = 9,
        TegoPro         = 26,        
        /// <summary>
        /// Tego is 25 here but 1 in FamilyGroupName, so casting between the two enums by number
        /// does not keep the name.
        /// </summary>
        Tego            = 25,
        GoPro           = 42,
        AtlasPlus       = 21,
        Atlas           = 8,
        SUMO            = 16,
        GO              = 18,
        Ergo            = 2,
        Swift           = 1,
        Spirit3         = 29,
        SpiritII        = 20,
        Spirit          = 11,
        GB              = 13,
        /// <summary>
        /// M200 and M190 are the only values above 100.
        /// </summary>
        M200            = 110,
        M190            = 111,
        OEM2000         = 24,
        OEMMini         = 37,
        OEM900          = 5,
        OEM1800         = 38,
        OEM600          = 6,
        OEM1600         = 32,
        OEM1400         = 31,
        OEM1200         = 43,
        OEM400Plus      = 22,
        OEM400          = 7,
        OEM3000         = 17,
        OEM200          = 19,
        OEM300          = 14,
        OEM100          = 15
    }
}
