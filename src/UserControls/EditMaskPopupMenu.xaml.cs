/*
 * Loads XAML and shares this control's name scope with its separately rooted context menu.
 */
using System.Windows;

namespace Luminar.Styles.UserControls
{
    public partial class EditMaskPopupMenu : EditMaskPopupMenuBase
    {
        public EditMaskPopupMenu()
        {
            InitializeComponent();
            NameScope.SetNameScope(contextMenu, NameScope.GetNameScope(this));
        }
    }
}
