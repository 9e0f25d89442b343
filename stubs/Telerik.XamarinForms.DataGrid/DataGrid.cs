// Stand-in for Telerik UI for Xamarin's data grid, which is not served here: a Xamarin.Forms Grid
// with a header row and one row for each item, each column's property bound as text.
using System.Collections;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public enum DataGridSelectionUnit
    {
        Row
    }

    public class DataGridTextColumn
    {
        public string PropertyName { get; set; }
        public string HeaderText { get; set; }
    }

    public class RadDataGrid : Grid
    {
        private IEnumerable itemsSource;

        public RadDataGrid()
        {
            Columns.CollectionChanged += (sender, e) => Fill();
        }

        public DataGridSelectionUnit SelectionUnit { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public ObservableCollection<DataGridTextColumn> Columns { get; } = new ObservableCollection<DataGridTextColumn>();

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set { itemsSource = value; Fill(); }
        }

        private void Fill()
        {
            Children.Clear();
            for (int column = 0; column < Columns.Count; column++)
            {
                Children.Add(new Label { Text = Columns[column].HeaderText, FontAttributes = FontAttributes.Bold }, column, 0);
                int row = 1;
                foreach (var item in itemsSource ?? new object[0])
                {
                    var cell = new Label { BindingContext = item };
                    cell.SetBinding(Label.TextProperty, Columns[column].PropertyName);
                    Children.Add(cell, column, row++);
                }
            }
        }
    }
}
