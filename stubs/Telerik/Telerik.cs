// Stand-in for Telerik UI for WPF, which no package registry serves: only what WpfApplication1 uses,
// each on WPF's own control. The real Telerik UI for WPF assemblies replace it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
    }

    public class RadButton : Button
    {
    }

    public class GridViewCheckBoxColumn : DataGridCheckBoxColumn
    {
        public BindingBase DataMemberBinding
        {
            get
            {
                return this.Binding;
            }
            set
            {
                this.Binding = value;
            }
        }

        public Style EditorStyle
        {
            get
            {
                return this.EditingElementStyle;
            }
            set
            {
                this.EditingElementStyle = value;
            }
        }

        /// <summary>
        /// Nothing in this stub reads this property, whereas Telerik uses it to decide editing
        /// behaviour.
        /// </summary>
        public bool AutoSelectOnEdit { get; set; }

        /// <summary>
        /// Only stored here, so the grid ignores edit triggers, unlike Telerik's column.
        /// </summary>
        public GridView.GridViewEditTriggers EditTriggers { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewEditTriggers
    {
        CurrentCellClick
    }
}
