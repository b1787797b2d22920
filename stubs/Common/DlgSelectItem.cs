// Host API stand-in: a dialog that asks for one item of a list.
namespace PluginSystem.Common
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class DlgSelectItem<T> : Form where T : class
    {
        protected readonly ListBox m_List = new ListBox { Dock = DockStyle.Fill };
        protected readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        protected DlgSelectItem(string title, string label, IEnumerable<T> list, int defaultItem)
        {
            Text = title;
            m_List.Items.AddRange(list.ToArray());
            if (defaultItem >= 0 && defaultItem < m_List.Items.Count)
                m_List.SelectedIndex = defaultItem;
            AcceptButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            CancelButton = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            m_Buttons.Controls.AddRange(new[] { (Control)AcceptButton, (Control)CancelButton });
            Controls.AddRange(new Control[] { m_List, m_Buttons, new Label { Text = label, Dock = DockStyle.Top } });
        }

        public static T SelectItem(string title, string label, IEnumerable<T> list, int defaultItem)
        {
            using (var dlg = new DlgSelectItem<T>(title, label, list, defaultItem))
            {
                return dlg.ShowDialog() == DialogResult.OK ? (T)dlg.m_List.SelectedItem : null;
            }
        }
    }
}
