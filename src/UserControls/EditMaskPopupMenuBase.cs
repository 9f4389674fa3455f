/*
 * Drives a mask-picker button for one layout: a brush toggle, a popup of mask types and a flag
 * saying whether this layout's mask mode is active. Layout and navigation events from the shared
 * event aggregator, and changes to IdLayout, feed UpdateStateOnNavigation, which recomputes
 * IsModeSelected and the toggle. Toggle changes run UpdateState, which closes the popup, leaves
 * mask mode, re-enters the current mask mode or opens the popup. Closing the popup resyncs the
 * toggle to IsModeSelected, and menu items run ChangeSelectCommand with the DataContext before
 * asking MaskModesManager to switch modes.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Common.UI.DataModels;
using Common.UI.Interfaces.MenuItems;
using Prism.Commands;
using Common.Core.Interfaces;
using Common.Core.Events.DocumentEvents;
using System.Windows.Controls;
using Prism.Events;
using Common.Infrastructure.Events.Navigation;
using Common.Infrastructure.Logics;
using Common.Infrastructure.Enums;
using static Common.Localizer.Helpers.TranslatorExtension;
using System.Windows.Media.Imaging;
using System;

namespace Luminar.Styles.UserControls
{
    public class EditMaskPopupMenuBase : UserControl
    {
        public static readonly DependencyProperty ChangeSelectCommandProperty = 
            DependencyProperty.Register("ChangeSelectCommand", typeof(DelegateCommand<object>), typeof(EditMaskPopupMenuBase));

        public static readonly DependencyProperty IsBrushButtonEnableProperty = 
            DependencyProperty.Register("IsBrushButtonEnable", typeof(bool), typeof(EditMaskPopupMenuBase), new PropertyMetadata(true));

        public static readonly DependencyProperty IsButtonVisibleProperty =
            DependencyProperty.Register("IsButtonVisible", typeof(bool), typeof(EditMaskPopupMenuBase), new PropertyMetadata(true));

        public static readonly DependencyProperty IdLayoutProperty =
            DependencyProperty.Register("IdLayout", typeof(uint), typeof(EditMaskPopupMenuBase), 
                                                                     new PropertyMetadata(0U, OnLayoutIdChanged));

        public static readonly DependencyProperty IsModeSelectedProperty =
            DependencyProperty.Register("IsModeSelected", typeof(bool), typeof(EditMaskPopupMenuBase), new PropertyMetadata(false));

        /// <summary>
        /// The metadata default is one collection instance shared by every control of this type
        /// until InitPopupMenuList assigns a fresh list.
        /// </summary>
        public static readonly DependencyProperty PopupMenuListProperty =
            DependencyProperty.Register("PopupMenuList", typeof(ObservableCollection<ICommonMenuItem>), typeof(EditMaskPopupMenuBase), 
                                                                                            new PropertyMetadata(new ObservableCollection<ICommonMenuItem>()));

        /// <summary>
        /// Its callback only acts on the transition to false, pulling the brush toggle back to
        /// IsModeSelected so a popup dismissed without a choice leaves the toggle matching the real
        /// mode.
        /// </summary>
        public static readonly DependencyProperty IsPopupOpenProperty =
            DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(EditMaskPopupMenuBase),
                                                                                            new PropertyMetadata(false, OnIsPopupOpenChanged));

        private static readonly DependencyProperty IsBrushButtonCheckedProperty =
            DependencyProperty.Register("IsBrushButtonChecked", typeof(bool), typeof(EditMaskPopupMenuBase), 
                                                                               new PropertyMetadata(OnIsBrushButtonCheckedChanged));

        /// <summary>
        /// Set by UpdateStateOnNavigation just before it flips the toggle, and consumed by the next
        /// UpdateState so a programmatic change only closes the popup instead of navigating.
        /// </summary>
        private bool _changeBrushButtonCheckedByNavigation;

        protected IEventAggregator EventAggregator { get; }

        protected ILayout SelectedLayout { get; private set; }

        public EditMaskPopupMenuBase()
        {
            EventAggregator = EventContainer.EventInstance.EventAggregator;
            Init();
        }

        public DelegateCommand<object> ChangeSelectCommand 
        {
            get => (DelegateCommand<object>)GetValue(ChangeSelectCommandProperty);
            set => SetValue(ChangeSelectCommandProperty, value);
        }

        public bool IsModeSelected
        {
            get => (bool)GetValue(IsModeSelectedProperty);
            set => SetValue(IsModeSelectedProperty, value);
        }

        public uint IdLayout
        {
            get => (uint)GetValue(IdLayoutProperty);
            set => SetValue(IdLayoutProperty, value);
        }

        public bool IsButtonVisible 
        {
            get => (bool)GetValue(IsButtonVisibleProperty);
            set => SetValue(IsButtonVisibleProperty, value);
        }

        public bool IsBrushButtonEnable
        {
            get => (bool)GetValue(IsBrushButtonEnableProperty);
            set => SetValue(IsBrushButtonEnableProperty, value);
        }

        public bool IsPopupOpen
        {
            get => (bool)GetValue(IsPopupOpenProperty);
            set => SetValue(IsPopupOpenProperty, value);
        }

        public bool IsBrushButtonChecked
        {
            get => (bool)GetValue(IsBrushButtonCheckedProperty);
            set => SetValue(IsBrushButtonCheckedProperty, value);
        }

        public ObservableCollection<ICommonMenuItem> PopupMenuList 
        {
            get => (ObservableCollection<ICommonMenuItem>)GetValue(PopupMenuListProperty);
            protected set => SetValue(PopupMenuListProperty, value);
        }

        /// <summary>
        /// Fires whenever IdLayout changes, including from its 0 default to a bound value, so the
        /// mode flags are recomputed for the new layout.
        /// </summary>
        private static void OnLayoutIdChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is EditMaskPopupMenuBase menuBase)
            {
                menuBase.UpdateStateOnNavigation();
            }
        }

        private static void OnIsPopupOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is EditMaskPopupMenuBase menuBase && menuBase.IsPopupOpen == false)
            {
                menuBase.SetIsBrushButtonChecked(menuBase.IsModeSelected);
            }
        }

        private static void OnIsBrushButtonCheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is EditMaskPopupMenuBase menuBase)
            {
                menuBase.UpdateState();
            }
        }

        private void UpdateState()
        {
            // Navigation already decided the state, so no navigation is started here; clearing the
            // flag first keeps it from affecting a later user click.
            if (_changeBrushButtonCheckedByNavigation)
            {
                _changeBrushButtonCheckedByNavigation = false;
                SetIsPopupOpen(false);
            }
            else if (IsBrushButtonChecked == false)
            {
                // The user unchecked the toggle: if this layout's mask mode was the active one,
                // leave mask mode by returning to SimpleMode.
                SetIsPopupOpen(false);
                if (IsModeSelected && IsMaskMode())
                {
                    NavigationManager.Instance.NavigateToModuleAsync(NavigationToViewEnum.SimpleMode);
                }
            }
            else if (IsMaskMode())
            {
                // Checked while already in a mask mode: re-select this item through ChangeSelect
                // and let MaskModesManager return to its current mode instead of opening the
                // popup.
                ChangeSelect(DataContext);
            }
            else
            {
                // Checked outside mask mode: open the popup so a mask type can be picked; if it
                // closes while IsModeSelected is false, OnIsPopupOpenChanged unchecks the toggle
                // again.
                SetIsPopupOpen(true);
            }
        }

        /// <summary>
        /// The three Set helpers skip SetValue when the value already matches, so no local value is
        /// written when nothing changes.
        /// </summary>
        private void SetIsPopupOpen(bool isPopupOpen)
        {
            if (IsPopupOpen != isPopupOpen)
            {
                SetValue(IsPopupOpenProperty, isPopupOpen);
            }
        }

        private void SetIsModeSelected(bool isModeSelected)
        {
            if (IsModeSelected != isModeSelected)
            {
                SetValue(IsModeSelectedProperty, isModeSelected);
            }
        }

        private void SetIsBrushButtonChecked(bool isChecked)
        {
            if (IsBrushButtonChecked != isChecked)
            {
                SetValue(IsBrushButtonCheckedProperty, isChecked);
            }
        }

        private void UpdateStateOnNavigation()
        {
            // A null SelectedLayout makes the ID comparison false. Example: SelectedLayout.ID 5,
            // IdLayout 5 and mask mode active give true; IdLayout 6 gives false.
            var isModeSelected = SelectedLayout?.ID == IdLayout && IsMaskMode();
            // The flag is raised only when the toggle will really change, because only then does
            // OnIsBrushButtonCheckedChanged run and consume it; raising it otherwise would leave
            // it stale for the next user click.
            if (IsBrushButtonChecked != isModeSelected)
            {
                _changeBrushButtonCheckedByNavigation = true;
            }
            // IsModeSelected is updated before the toggle so that, when UpdateState closes the
            // popup and OnIsPopupOpenChanged resyncs the toggle to IsModeSelected, the values
            // already agree and nothing further changes.
            SetIsModeSelected(isModeSelected);
            SetIsBrushButtonChecked(isModeSelected);
            // Entering this layout's mask mode hides the popup even when the toggle was already
            // checked and no callback ran.
            if (isModeSelected)
            {
                SetIsPopupOpen(false);
            }
        }

        private void Init()
        {
            // Both handlers are marshalled to the UI thread, which the dependency property writes
            // they trigger require.
            EventAggregator.GetEvent<NavigationToModuleEvent>().Subscribe(OnNavigationToModuleEvent, ThreadOption.UIThread);
            EventAggregator.GetEvent<CurrentLayoutChanged>().Subscribe(OnCurrentLayoutChanged, ThreadOption.UIThread);
        }

        /// <summary>
        /// Rebuilds PopupMenuList each time it runs, so repeated loads replace the list rather than
        /// appending to it.
        /// </summary>
        protected void OnLoaded(object sender, RoutedEventArgs e)
        {
            InitPopupMenuList();
        }

        private void OnNavigationToModuleEvent(NavigationToViewEnum mode)
        {
            UpdateStateOnNavigation();
        }

        private void OnCurrentLayoutChanged(ILayout layout) 
        {
            // Reference comparison on the interface, so a repeat event with the same layout object
            // does nothing.
            if (SelectedLayout != layout) 
            {
                SelectedLayout = layout;
                UpdateStateOnNavigation();
            }
        }

        /// <summary>
        /// Builds three mode items, a separator and a luminosity item; each command ignores its
        /// parameter and acts on this control's DataContext and IdLayout.
        /// </summary>
        protected virtual void InitPopupMenuList()
        {
            var items = new ObservableCollection<ICommonMenuItem>();

            items.Add(new SelectableMenuItem()
            {
                Name = Translate("Brush"),
                Command = new DelegateCommand<object>(Brush),
                ImageWidth = 15,
                ImageHeight = 13,
                Image = new BitmapImage(new Uri(@"pack://application:,,,/Common.UI;component/Resources/brush@2x.png", UriKind.Absolute))
            });

            items.Add(new SelectableMenuItem()
            {
                Name = Translate("Radial Mask"),
                Command = new DelegateCommand<object>(Radial),
                ImageWidth = 15,
                ImageHeight = 15,
                Image = new BitmapImage(new Uri(@"pack://application:,,,/Common.UI;component/Resources/radial@2x.png", UriKind.Absolute))
            });

            items.Add(new SelectableMenuItem()
            {
                Name = Translate("Gradient Mask"),
                Command = new DelegateCommand<object>(Gradient),
                ImageWidth = 15,
                ImageHeight = 13,
                Image = new BitmapImage(new Uri(@"pack://application:,,,/Common.UI;component/Resources/gradient@2x.png", UriKind.Absolute))
            });

            items.Add(new MenuSeparator());

            items.Add(new SelectableMenuItem()
            {
                Name = Translate("Luminosity Mask"),
                Command = new DelegateCommand<object>(Luminosity),
                ImageWidth = 15,
                ImageHeight = 15,
                Image = new BitmapImage(new Uri(@"pack://application:,,,/Common.Styles;component/Resources/luminosity@2x.png", UriKind.Absolute))
            });

            PopupMenuList = items;
        }

        /// <summary>
        /// Overridable; the base version reports the selection through ChangeSelectCommand, if one
        /// is bound, before switching MaskModesManager to the brush mode.
        /// </summary>
        protected virtual void Brush(object parameter)
        {
            ChangeSelectCommand?.Execute(DataContext);
            MaskModesManager.Instance.NavigateToMode(NavigationToViewEnum.BrushSimpleMode);
        }

        protected virtual void Gradient(object parameter)
        {
            ChangeSelectCommand?.Execute(DataContext);
            MaskModesManager.Instance.NavigateToMode(NavigationToViewEnum.GradientSimpleMode);
        }

        protected virtual void Radial(object parameter)
        {
            ChangeSelectCommand?.Execute(DataContext);
            MaskModesManager.Instance.NavigateToMode(NavigationToViewEnum.RadialSimpleMode);
        }

        /// <summary>
        /// Unlike the other items it is private and does not navigate; it asks MaskModesManager to
        /// apply a luminosity mask to the layout identified by IdLayout.
        /// </summary>
        private void Luminosity(object parameter)
        {
            ChangeSelectCommand?.Execute(DataContext);
            MaskModesManager.Instance.SetLuminosityMask(IdLayout);
        }

        /// <summary>
        /// Passes the DataContext property, not its argument, to the command, then returns
        /// MaskModesManager to its current mode.
        /// </summary>
        private void ChangeSelect(object dataContext)
        {
            ChangeSelectCommand?.Execute(DataContext);
            MaskModesManager.Instance.NavigateToActualMode();
        }

        private static bool IsMaskMode()
        {
            return MaskModesManager.Instance.IsMaskMode();
        }
    }
}
