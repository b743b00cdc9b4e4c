/*
 * Adds a checkbox column to the grid named gridView each time the button handler runs, binding it
 * to Property2 of every row item and styling it from window resources.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Resources;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;

namespace WpfApplication1
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            GridViewCheckBoxColumn l_CheckBoxColumn = new GridViewCheckBoxColumn();

            l_CheckBoxColumn.Header = "Dynamic GridViewCheckBoxColumn";
            // The column enters edit mode on the first click of the current cell, and
            // AutoSelectOnEdit is also set for that editor.
            l_CheckBoxColumn.AutoSelectOnEdit = true;
            l_CheckBoxColumn.EditTriggers = GridViewEditTriggers.CurrentCellClick;
            l_CheckBoxColumn.DataMemberBinding = new Binding("Property2");

            // The indexer yields null for a missing key, and the as cast yields null for a
            // non-Style resource, so either case leaves the default style.
            l_CheckBoxColumn.CellStyle = Resources["s1"] as Style;

            l_CheckBoxColumn.EditorStyle = Resources["CheckBoxStyle1"] as Style;

            // Each click adds another such column, since no existing one is looked up.
            this.gridView.Columns.Add(l_CheckBoxColumn);
        }
    }
}
