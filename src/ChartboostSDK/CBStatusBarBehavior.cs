/*
 * Names three status bar behaviors, numbered zero to two.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons,
        Respect
    };
}
