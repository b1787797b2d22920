/*
 * Keeps per-course text styles in an XML file under the current course override folder, and lets
 * the user edit them in a dialog or wrap the selected HTML in one. EditStyles and ApplyStyle both
 * reload from disk through LoadStyles first, which offers sample styles when no file exists. The
 * static m_Styles field is the shared cache that loading, saving and the Styles property read or
 * replace.
 */
using System;
using PluginSystem.API;
using System.IO;
using PluginSystem.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginSystem.Helpers;

namespace EditorExtension.Styles
{
    public static class StyleManager
    {
        /// <summary>
        /// Index of the style picked last time, passed to the picker as its initial selection; it
        /// starts at 0 and lasts only for the process.
        /// </summary>
        private static int m_LastSelectedStyle = 0;
        private static StyleCollection m_Styles;
        public static StyleCollection Styles
        {
            get
            {
                // Loads lazily once; when the file is missing it returns null without prompting
                // and leaves the cache unset.
                if (m_Styles != null)
                    return m_Styles;

                var fileName = GetStyleFileName();

                if (File.Exists(fileName))
                {
                    m_Styles = SerializationHelper.DeserializeFromFile<StyleCollection>(fileName);
                    return m_Styles;
                }

                return null;
            }

        }

        private static void LoadStyles()
        {
            // Unlike the Styles getter, this always rereads the file and replaces any cached
            // collection.
            var fileName = GetStyleFileName();
            if (File.Exists(fileName))
            {
                m_Styles = SerializationHelper.DeserializeFromFile<StyleCollection>(fileName);
            }
            else
            {
                // Yes writes three sample styles to disk; No keeps an empty collection in memory
                // without saving it.
                if (MessageBox.Show("W danym kursie style nie są jeszcze zdefiniowane. Czy dodać przykładowe style?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    CreateDefaultStyles();
                }
                else
                {
                    m_Styles = new StyleCollection();
                }
            }
        }
        
        private static void CreateDefaultStyles()
        {
            m_Styles = new StyleCollection();
            m_Styles.Add(new Style() { Name = "questionWarning", Color = "#FF0000" });
            m_Styles.Add(new Style() { Name = "itemAmout", Color = "#E0A000" });
            m_Styles.Add(new Style() { Name = "pronunciation", Color = "#008080", FontStyle = "italic" });
            SaveStyles();
        }

        private static void SaveStyles()
        {
            var fileName = GetStyleFileName();
            SerializationHelper.SerializeToFile(fileName, m_Styles);
        }

        private static string GetStyleFileName()
        {
            return Path.Combine(SuperMemo.CurrentCourseOverridePath, "Styles.xml");
        }

        private static void ReformatItems(IList<Style> styles, IList<Style> list)
        {

        }

        public static void EditStyles()
        {
            LoadStyles();
            using (var dlg = new CollectionEditor<Style>(m_Styles))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ReformatItems(m_Styles, dlg.Result);
                    // The same instance is cleared and refilled, so any other reference to
                    // m_Styles sees the edited list.
                    m_Styles.Clear();
                    m_Styles.AddRange(dlg.Result);
                    SaveStyles();
                }
            }
        }

        public static void ApplyStyle()
        {
            var selectedText = SuperMemo.GetSelectedHtml();
            // An empty selection stops here, before any file or dialog access.
            if (!string.IsNullOrEmpty(selectedText))
            {
                LoadStyles();
                var selectedItem = DlgSelectItem<Style>.SelectItem("Wybór stylu", "Wybierz styl", m_Styles, m_LastSelectedStyle);
                if (selectedItem != null)
                {
                    // Remembered so the next ApplyStyle preselects the same style.
                    m_LastSelectedStyle = m_Styles.IndexOf(selectedItem);
                    SuperMemo.ReplaceSelectedTextWithHtml(selectedItem.ToHtml(selectedText));

                }
            }
        }
    }
}
