/*
 * Enumerates error types with fixed numbers that skip ranges (17 to 21 and 31 to 43), so casting
 * an unlisted number gives an unnamed value that prints as digits.
 */
namespace Belmerex.Lego2mm2
{
    /// <summary>
    /// The different types as described by lego 2..
    /// </summary>
    public enum ErrorTypeCode
    {
        /// <summary>
        /// Because it is zero, WriteInvalidBits is also what an unset ErrorTypeCode holds.
        /// </summary>
        WriteInvalidBits            = 0,
        ChangeReadOnlyBits          = 1,
        CRCError                    = 2,
        CorruptData                 = 3,
        AddressOverflow             = 4,
        DataOverflow                = 5,
        MediumError                 = 6,
        ProgrammingError            = 7,
        NotConnected                = 8,
        NotLoggedIn                 = 9,
        WrongMedium                 = 10,
        TimeOut                     = 11,
        VersionCompatibilityError   = 12,
        WrongSide                   = 13,
        /// <summary>
        /// FittedByOther (15) is declared before NotExpectedType (14); only the explicit numbers
        /// count, so reordering these lines changes no value.
        /// </summary>
        FittedByOther               = 15,
        NotExpectedType             = 14,
        Undefined                   = 16,
        NoEepromPresent             = 22,
        EepromDoublerDoesNotStart   = 23,
        EepromDoublerFailDuringAccess   = 24,
        AccessOutsideSegment            = 25,
        AccessToUnknownSegment          = 26,
        WriteToProtectedSegment         = 27,
        MMUIsBusy                       = 28,
        MCUBusyNoResponse               = 29,
        MCUDoesNotAcceptMessage         = 30,
        ZeroLengthOperation             = 44,
		MmuReservationTimeout			= 45,
        KeyNotFound                     = 46
    }
}
