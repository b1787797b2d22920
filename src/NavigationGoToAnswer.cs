namespace EditorExtension
{
    using System.Windows.Forms;

    using PluginSystem.API;
    using PluginSystem.Plugin;

    /// <summary>
    /// The navigation go to answer.
    /// </summary>
    public class NavigationGoToAnswer : SuperMemoExtension
    {
        /// <summary>
        /// Gets Name.
        /// </summary>
        public override string Name
        {
            get
            {
                return @"Nawigacja\Przejdź do pola odpowiedzi";
            }
        }

        /// <summary>
        /// Gets enabled state.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Both comparisons are always evaluated; the command is available only in Browse
                // or Learn.
                return SuperMemo.Mode == SMMode.Browse | SuperMemo.Mode == SMMode.Learn;
            }
        }

        /// <summary>
        /// The get shortcut.
        /// </summary>
        /// <returns>
        /// The shortcut
        /// </returns>
        public override Keys GetShortcut()
        {
            return Keys.Alt | Keys.PageDown;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        public override void Execute()
        {
            // In Learn mode current editing is ended first, and only then does the cursor jump to
            // the answer field.
            if (SuperMemo.Mode == SMMode.Learn)
            {
                SuperMemo.QuitEditing();
            }

            // The script passes "answer" as the area name.
            SuperMemo.InvokeJavaScript(@"window.external.AreaEdit(""answer"");");
        }
    }
}
