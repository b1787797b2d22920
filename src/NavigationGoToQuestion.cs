namespace EditorExtension
{
    using System.Windows.Forms;

    using PluginSystem.API;
    using PluginSystem.Plugin;

    /// <summary>
    /// The navigation go to question.
    /// </summary>
    public class NavigationGoToQuestion : SuperMemoExtension
    {
        /// <summary>
        /// Gets Name.
        /// </summary>
        public override string Name
        {
            get
            {
                return @"Nawigacja\Przejdź do pola pytania";
            }
        }

        /// <summary>
        /// Gets enabled state.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // The non-short-circuit | reads Mode twice; the command is available only in
                // Browse or Learn.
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
            return Keys.Alt | Keys.PageUp;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        public override void Execute()
        {
            // In Learn mode any current editing is ended before the cursor moves to the question
            // field.
            if (SuperMemo.Mode == SMMode.Learn)
            {
                SuperMemo.QuitEditing();
            }

            // The verbatim string keeps the doubled quotes, so the script passes "question" as the
            // area name.
            SuperMemo.InvokeJavaScript(@"window.external.AreaEdit(""question"");");
        }
    }
}
