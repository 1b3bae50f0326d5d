/*
 * Gives four response states fixed integer values, 0 through 3.
 */
namespace cn.sharesdk.unity3d
{
    public enum ResponseState
    {
        Begin = 0,
        Success = 1,
        Fail = 2,
        Cancel = 3
    }
}
