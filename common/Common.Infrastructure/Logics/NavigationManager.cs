/*
 * Holds the one current view and announces each change on the shared event aggregator.
 */
using System.Threading.Tasks;
using Common.Infrastructure.Enums;
using Common.Infrastructure.Events.Navigation;

namespace Common.Infrastructure.Logics
{
    public class NavigationManager
    {
        public static NavigationManager Instance { get; } = new NavigationManager();

        public NavigationToViewEnum CurrentView { get; private set; }

        public Task NavigateToModuleAsync(NavigationToViewEnum view)
        {
            // Set before publishing, so subscribers reading CurrentView see the new view; it
            // starts as SimpleMode, the enum's default.
            CurrentView = view;
            EventContainer.EventInstance.EventAggregator.GetEvent<NavigationToModuleEvent>().Publish(view);
            return Task.CompletedTask;
        }
    }
}
