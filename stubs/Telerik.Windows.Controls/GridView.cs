// Stand-in for the grid control library, which no package registry serves: only what src/ calls.
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewItemsControl : ItemsControl
    {
        public GridViewItemsControl()
        {
            FrameworkElementFactory button = new FrameworkElementFactory(typeof(Button));
            button.SetValue(DockPanel.DockProperty, Dock.Bottom);
            button.SetValue(Button.ContentProperty, "Click here to add new item");
            button.AddHandler(Button.ClickEvent, new RoutedEventHandler(this.AddNewItem));

            FrameworkElementFactory newRow = new FrameworkElementFactory(typeof(GridViewNewRow), "PART_AddNewRow");
            newRow.SetValue(DockPanel.DockProperty, Dock.Bottom);
            newRow.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);

            // Read-only, so rows are added only through the new row.
            FrameworkElementFactory dataGrid = new FrameworkElementFactory(typeof(DataGrid));
            dataGrid.SetValue(DataGrid.IsReadOnlyProperty, true);
            dataGrid.SetValue(DataGrid.ItemsSourceProperty, new TemplateBindingExtension(ItemsControl.ItemsSourceProperty));

            // The last child of the DockPanel fills what the docked ones leave.
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(button);
            panel.AppendChild(newRow);
            panel.AppendChild(dataGrid);
            this.Template = new ControlTemplate(typeof(GridViewItemsControl)) { VisualTree = panel };
        }

        void AddNewItem(object sender, RoutedEventArgs e)
        {
            GridViewNewRow newRow = (GridViewNewRow)this.Template.FindName("PART_AddNewRow", this);
            // The DataGrid shares this view of the items, so it shows the new item at once.
            IEditableCollectionView items = this.Items;
            object item = items.AddNew();
            newRow.Items.Clear();
            foreach (PropertyInfo property in item.GetType().GetProperties())
            {
                GridViewCell cell = new GridViewCell();
                cell.SetBinding(TextBox.TextProperty, new Binding(property.Name) { Source = item, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                newRow.Items.Add(cell);
            }
            newRow.Visibility = Visibility.Visible;
        }
    }

    public class GridViewNewRow : ItemsControl
    {
        public GridViewNewRow()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            this.ItemsPanel = new ItemsPanelTemplate(panel);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                IEditableCollectionView items = ((ItemsControl)this.TemplatedParent).Items;
                items.CommitNew();
                // Collapsed, so that the next new item makes the row visible again.
                this.Visibility = Visibility.Collapsed;
            }
        }
    }

    public class GridViewCell : TextBox
    {
        public GridViewCell()
        {
            this.IsReadOnly = true;
            this.MinWidth = 100;
        }

        public bool IsInEditMode
        {
            get { return !this.IsReadOnly; }
            set
            {
                this.IsReadOnly = !value;
                if (value)
                    this.Focus();
            }
        }

        // A double-click edits the other cells of the row.
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            this.IsInEditMode = true;
        }
    }
}
