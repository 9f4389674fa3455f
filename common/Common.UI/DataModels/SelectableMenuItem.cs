/*
 * Menu entry with a label, an image with a set display size, and a command to run.
 */
using System.Windows.Input;
using System.Windows.Media;
using Common.UI.Interfaces.MenuItems;

namespace Common.UI.DataModels
{
    public class SelectableMenuItem : ICommonMenuItem
    {
        public string Name { get; set; }

        public ICommand Command { get; set; }

        public double ImageWidth { get; set; }

        public double ImageHeight { get; set; }

        public ImageSource Image { get; set; }
    }
}
