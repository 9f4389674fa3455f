/*
 * Drives MaskModesManager through the shared singletons and records each view published on
 * NavigationToModuleEvent. xUnit makes a new instance for each test, so each test gets its own
 * list, but CurrentView and the subscriptions made by earlier tests persist.
 */
using System.Collections.Generic;
using Common.Core.Events.DocumentEvents;
using Common.Infrastructure.Enums;
using Common.Infrastructure.Events.Navigation;
using Common.Infrastructure.Logics;
using Prism.Events;
using Xunit;

namespace Common.Styles.Tests
{
    public class MaskModesManagerTests
    {
        private readonly List<NavigationToViewEnum> _views = new List<NavigationToViewEnum>();

        public MaskModesManagerTests()
        {
            // PublisherThread makes delivery synchronous, so the list is filled before the asserts
            // that follow each call.
            EventContainer.EventInstance.EventAggregator.GetEvent<NavigationToModuleEvent>()
                .Subscribe(_views.Add, ThreadOption.PublisherThread);
        }

        [Fact]
        public void NavigateToModeEntersMaskModeAndSimpleModeLeavesIt()
        {
            MaskModesManager.Instance.NavigateToMode(NavigationToViewEnum.GradientSimpleMode);
            Assert.True(MaskModesManager.Instance.IsMaskMode());

            NavigationManager.Instance.NavigateToModuleAsync(NavigationToViewEnum.SimpleMode);
            Assert.False(MaskModesManager.Instance.IsMaskMode());
            // Only this instance's list sees these two publishes, so it holds exactly
            // GradientSimpleMode, then SimpleMode.
            Assert.Equal(new[] { NavigationToViewEnum.GradientSimpleMode, NavigationToViewEnum.SimpleMode }, _views);
        }

        [Fact]
        public void NavigateToActualModeNavigatesToTheCurrentModeAgain()
        {
            MaskModesManager.Instance.NavigateToMode(NavigationToViewEnum.RadialSimpleMode);
            // Republishes CurrentView, so RadialSimpleMode is published a second time.
            MaskModesManager.Instance.NavigateToActualMode();

            Assert.Equal(new[] { NavigationToViewEnum.RadialSimpleMode, NavigationToViewEnum.RadialSimpleMode }, _views);
            Assert.True(MaskModesManager.Instance.IsMaskMode());
        }

        [Fact]
        public void SetLuminosityMaskPublishesTheLayerId()
        {
            var layoutIds = new List<uint>();
            // This subscription stays on the shared event after the test ends.
            EventContainer.EventInstance.EventAggregator.GetEvent<LuminosityMaskSet>()
                .Subscribe(layoutIds.Add, ThreadOption.PublisherThread);

            MaskModesManager.Instance.SetLuminosityMask(7);

            Assert.Equal(new[] { 7U }, layoutIds);
        }
    }
}
