/*
 * Named list of styles, the type the style file is serialized as.
 */
using System.Collections.Generic;

namespace EditorExtension.Styles
{
    public class StyleCollection : List<Style>
    {
    }
}
