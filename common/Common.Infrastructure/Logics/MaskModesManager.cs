/*
 * Treats the brush, radial and gradient views as mask modes, reading and changing the view only
 * through NavigationManager's shared CurrentView. Luminosity-mask requests go out as a
 * LuminosityMaskSet event carrying a layer ID.
 */
using Common.Core.Events.DocumentEvents;
using Common.Infrastructure.Enums;

namespace Common.Infrastructure.Logics
{
    public class MaskModesManager
    {
        public static MaskModesManager Instance { get; } = new MaskModesManager();

        public bool IsMaskMode()
        {
            var view = NavigationManager.Instance.CurrentView;
            return view == NavigationToViewEnum.BrushSimpleMode || view == NavigationToViewEnum.RadialSimpleMode
                || view == NavigationToViewEnum.GradientSimpleMode;
        }

        /// <summary>
        /// The returned task is dropped; NavigateToModuleAsync hands back one that is already
        /// complete.
        /// </summary>
        public void NavigateToMode(NavigationToViewEnum mode) => NavigationManager.Instance.NavigateToModuleAsync(mode);

        /// <summary>
        /// Republishes the current view so subscribers redo it; before any navigation this is
        /// SimpleMode.
        /// </summary>
        public void NavigateToActualMode() => NavigationManager.Instance.NavigateToModuleAsync(NavigationManager.Instance.CurrentView);

        /// <summary>
        /// Published for the document that holds the layers to apply.
        /// </summary>
        public void SetLuminosityMask(uint layoutId) =>
            EventContainer.EventInstance.EventAggregator.GetEvent<LuminosityMaskSet>().Publish(layoutId);
    }
}
