// Stand-in for the grid control library, which no package registry serves: only what src/ calls.
using System.Collections;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadGridView : ContentControl
    {
        public RadGridView()
        {
            this.ItemsControl = new GridViewItemsControl();
            this.Content = this.ItemsControl;
        }

        public GridViewItemsControl ItemsControl { get; private set; }

        /// <summary>
        /// A plain property in this stub, unlike the library's dependency property, so a binding
        /// cannot target it.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return this.ItemsControl.ItemsSource; }
            set { this.ItemsControl.ItemsSource = value; }
        }
    }
}
