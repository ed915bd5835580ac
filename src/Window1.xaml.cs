/*
 * Binds a Telerik RadGridView to three sample customers and puts the first cell of the grid's
 * add-new row into edit mode whenever that row becomes visible. The constructor sets the data and
 * subscribes to Loaded, and the Loaded handler finds the new row in the items control's template.
 * The visibility handler then queues the edit at idle dispatcher priority.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using System.Windows.Threading;

namespace NewRowInEditMode
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();

            this.radGridView1.ItemsSource = CreateSampleData();

            this.radGridView1.Loaded += new RoutedEventHandler(radGridView1_Loaded);
        }

        private static BindingList<Customer> CreateSampleData()
        {
            List<Customer> data = new List<Customer>();
            data.Add(new Customer { FirstName = "John", LastName = "Smith", Age = 35 });
            data.Add(new Customer { FirstName = "Merry", LastName = "Jane", Age = 37 });
            data.Add(new Customer { FirstName = "John", LastName = "Doe", Age = 40 });
            // BindingList raises ListChanged when items are added or removed, which the grid can
            // follow.
            return new BindingList<Customer>(data);
        }

        void radGridView1_Loaded(object sender, RoutedEventArgs e)
        {
            GridViewItemsControl itemsControl = this.radGridView1.ItemsControl;
            // Requires the template to contain a GridViewNewRow named PART_AddNewRow; otherwise
            // newRow is null.
            GridViewNewRow newRow = itemsControl.Template.FindName("PART_AddNewRow", itemsControl) as GridViewNewRow;
            newRow.IsVisibleChanged += new DependencyPropertyChangedEventHandler(newRow_IsVisibleChanged);
        }

        void newRow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible acts; hiding the row is ignored.
            if ((bool)e.NewValue)
            {
                GridViewNewRow newRow = sender as GridViewNewRow;
                // SystemIdle waits until layout and other pending dispatcher work have run, so the
                // row's cells can exist by then.
                this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new Action<GridViewNewRow>(this.FocusFirstCellWithoutField), newRow);
            }
        }

        void FocusFirstCellWithoutField(GridViewNewRow gridViewNewRow)
        {
            // If the row has no cells, nothing happens.
            if (gridViewNewRow.Items.Count > 0)
            {
                GridViewCell firstCell = gridViewNewRow.Items[0] as GridViewCell;
                if (!firstCell.IsInEditMode)
                    firstCell.IsInEditMode = true;
            }
        }

        internal class Customer
        {
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public int Age { get; set; }
        }
    }
}
