/*
 * Four item kinds numbered 0 to 3; More (0) is the default value.
 */
namespace Belmerex.BaseTypes
{
    /// <summary>
    /// SphereItemType
    /// 
    /// </summary>
    public enum SphereItemType
    {
        More = 0,
        Back = 1,
        Single = 2,
        Group = 3
    }
}
