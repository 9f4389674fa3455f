/*
 * Menu entry with no data, marking a separator in a menu list.
 */
using Common.UI.Interfaces.MenuItems;

namespace Common.UI.DataModels
{
    public class MenuSeparator : ICommonMenuItem
    {
    }
}
