/*
 * Lists family groups numbered 0 to 6, plus NONE.
 */
namespace Belmerex.BaseTypes
{
    public enum FamilyGroupName
    {
        OEM_Plus    = 0,
        Tego        = 1,
        Vigo        = 2,
        Epoq        = 3,
        Dual        = 4,
        Hit         = 5,
        Safari      = 6,
        /// <summary>
        /// An unset field defaults to OEM_Plus (0), not NONE.
        /// </summary>
        NONE        = 32000
    }
}
