/*
 * Views to navigate to; all but SimpleMode count as mask modes.
 */
namespace Common.Infrastructure.Enums
{
    public enum NavigationToViewEnum
    {
        SimpleMode,
        BrushSimpleMode,
        RadialSimpleMode,
        GradientSimpleMode
    }
}
