// Host API stand-in for the item editor: no browser, it holds the selected HTML it is handed and
// writes each call of the plug-in to the console.
namespace PluginSystem.API
{
    using System;

    public static class SuperMemo
    {
        private static SMMode m_Mode;
        private static string m_SelectedHtml;
        private static string m_CurrentCourseOverridePath;

        public static SMMode Mode
        {
            get
            {
                return m_Mode;
            }
            set
            {
                m_Mode = value;
            }
        }

        public static string CurrentCourseOverridePath
        {
            get
            {
                return m_CurrentCourseOverridePath;
            }
            set
            {
                m_CurrentCourseOverridePath = value;
            }
        }

        public static void QuitEditing()
        {
            Console.WriteLine("Zakończono edycję");
        }

        public static void InvokeJavaScript(string script)
        {
            Console.WriteLine("Skrypt: " + script);
        }

        public static string GetSelectedHtml()
        {
            return m_SelectedHtml;
        }

        public static void SetSelectedHtml(string html)
        {
            m_SelectedHtml = html;
        }

        public static void ReplaceSelectedTextWithHtml(string html)
        {
            m_SelectedHtml = html;
            Console.WriteLine("Nowe zaznaczenie: " + html);
        }
    }
}
