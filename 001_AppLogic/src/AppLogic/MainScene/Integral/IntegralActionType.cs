/*
 * Numbers the integral action kinds; only one value, 1, is defined.
 */
namespace AppLogic.MainScene.Integral
{
    public enum IntegralActionType
    {
        INTEGRAL_ACTION_TYPE_HEAVEN = 1,
    }
}
