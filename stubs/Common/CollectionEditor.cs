// Host API stand-in: a dialog that lists, adds, removes and edits items. It edits copies, so
// Cancel leaves the items handed in as they were.
namespace PluginSystem.Common
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class CollectionEditor<T> : DlgSelectItem<T> where T : class, new()
    {
        public CollectionEditor(IEnumerable<T> items)
            : base("Edycja listy", "Elementy", items.Select(item => (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null)), -1)
        {
            Width = 600;
            m_List.Dock = DockStyle.Left;
            var grid = new PropertyGrid { Dock = DockStyle.Fill };
            Controls.Add(grid);
            grid.BringToFront();
            m_List.SelectedIndexChanged += (sender, e) => grid.SelectedObject = m_List.SelectedItem;
            var add = new Button { Text = "Dodaj" };
            add.Click += (sender, e) => m_List.SelectedIndex = m_List.Items.Add(new T());
            var remove = new Button { Text = "Usuń" };
            remove.Click += (sender, e) => m_List.Items.Remove(m_List.SelectedItem);
            m_Buttons.Controls.AddRange(new Control[] { add, remove });
        }

        public List<T> Result
        {
            get
            {
                return m_List.Items.Cast<T>().ToList();
            }
        }
    }
}
