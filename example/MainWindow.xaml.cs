using System.Windows;
using Common.Core.Events.DocumentEvents;
using Common.Core.Interfaces;
using Common.Infrastructure.Events.Navigation;
using Common.Infrastructure.Logics;
using Prism.Commands;
using Prism.Events;

namespace Example
{
    /// <summary>
    /// Does the host program's part: selecting a layer publishes it as the current one, and the
    /// window shows the current view and the layer that got a luminosity mask.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            var eventAggregator = EventContainer.EventInstance.EventAggregator;
            var selectLayer = new DelegateCommand<object>(layer => eventAggregator.GetEvent<CurrentLayoutChanged>().Publish((ILayout)layer));
            firstLayerMask.ChangeSelectCommand = selectLayer;
            secondLayerMask.ChangeSelectCommand = selectLayer;
            eventAggregator.GetEvent<NavigationToModuleEvent>().Subscribe(view => currentView.Text = view.ToString(), ThreadOption.UIThread);
            eventAggregator.GetEvent<LuminosityMaskSet>()
                .Subscribe(id => luminosityMask.Text = $"Luminosity mask on layer {id}", ThreadOption.UIThread);
        }
    }
}
