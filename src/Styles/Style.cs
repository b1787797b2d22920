/*
 * Holds one named text style and turns the selected HTML into a span that carries the style's
 * color and font style as inline CSS; a style shows as text by its name only.
 */
namespace EditorExtension.Styles
{
    public class Style
    {
        private string m_Name;
        private string m_Color;
        private string m_FontStyle;

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public string Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }

        public string FontStyle
        {
            get
            {
                return m_FontStyle;
            }
            set
            {
                m_FontStyle = value;
            }
        }

        /// <summary>
        /// Null or empty properties are left out, so a style with neither gives style="". For
        /// example, Color "#F00" and FontStyle "italic" applied to "x" give &lt;span
        /// style="color:#F00;font-style:italic;"&gt;x&lt;/span&gt;.
        /// </summary>
        public string ToHtml(string selectedHtml)
        {
            var css = string.Empty;
            if (!string.IsNullOrEmpty(m_Color))
                css += "color:" + m_Color + ";";
            if (!string.IsNullOrEmpty(m_FontStyle))
                css += "font-style:" + m_FontStyle + ";";
            return "<span style=\"" + css + "\">" + selectedHtml + "</span>";
        }

        /// <summary>
        /// ListBox and string.Join show a style through this, so an unnamed style shows as empty
        /// text.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }
}
