/*
 * Resource dictionary code-behind whose constructor is empty and adds no behaviour.
 */
using System.Windows;

namespace Luminar.Styles.RightPanel
{
    public partial class ButtonStyles : ResourceDictionary
    {
        public ButtonStyles()
        {
        }
    }
}
