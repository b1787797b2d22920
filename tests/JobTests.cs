namespace EditorExtension.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using EditorExtension.Styles;
    using PluginSystem.API;
    using PluginSystem.Helpers;
    using PluginSystem.Plugin;
    using Xunit;

    public class JobTests
    {
        private readonly StringWriter m_Output = new StringWriter();
        private readonly string m_StyleFile;

        public JobTests()
        {
            // A random folder under the temp path means no style file carries over between tests.
            SuperMemo.CurrentCourseOverridePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            m_StyleFile = Path.Combine(SuperMemo.CurrentCourseOverridePath, "Styles.xml");
            // StyleManager's state is static: each test starts as a new host.
            foreach (var field in typeof(StyleManager).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                field.SetValue(null, null);
            // Output() later splits everything written since this point into lines.
            Console.SetOut(m_Output);
        }

        /// <summary>
        /// Both navigation commands use Alt with a page key, are disabled in Edit mode, and in
        /// Learn mode quit editing before sending their script, which the expected output order
        /// shows.
        /// </summary>
        [Theory]
        [InlineData(typeof(NavigationGoToQuestion), "question", Keys.PageUp)]
        [InlineData(typeof(NavigationGoToAnswer), "answer", Keys.PageDown)]
        public void NavigationRunsInBrowseAndLearnAndQuitsEditingInLearn(Type type, string area, Keys key)
        {
            var command = (SuperMemoExtension)Activator.CreateInstance(type);
            Assert.Equal(Keys.Alt | key, command.GetShortcut());
            SuperMemo.Mode = SMMode.Edit;
            Assert.False(command.Enabled);
            SuperMemo.Mode = SMMode.Browse;
            Assert.True(command.Enabled);
            command.Execute();
            SuperMemo.Mode = SMMode.Learn;
            Assert.True(command.Enabled);
            command.Execute();
            var script = "Skrypt: window.external.AreaEdit(\"" + area + "\");";
            Assert.Equal(new[] { script, "Zakończono edycję", script }, Output());
        }

        [Fact]
        public void EditStylesOffersSamplesUntilAFileExistsAndSavesOnOkOnly()
        {
            // The first dialog is a yes/no question. Answering No gives an empty editor, and
            // Cancel must write no file even after an item was added.
            Answer(StyleManager.EditStyles, question => DialogResult.No, editor =>
            {
                Assert.Empty(List(editor).Items);
                List(editor).Items.Add(new Style());
                return DialogResult.Cancel;
            });
            Assert.False(File.Exists(m_StyleFile));
            // Answering Yes writes the sample file before the editor opens. Removing the first
            // sample and pressing OK saves the rest.
            Answer(StyleManager.EditStyles, question => DialogResult.Yes, editor =>
            {
                Assert.True(File.Exists(m_StyleFile));
                List(editor).Items.RemoveAt(0);
                return DialogResult.OK;
            });
            Assert.Equal(new[] { "itemAmout", "pronunciation" }, SerializationHelper.DeserializeFromFile<StyleCollection>(m_StyleFile).Select(style => style.Name));
        }

        [Fact]
        public void ApplyStyleWrapsTheSelectionAndPreselectsTheLastStyle()
        {
            // Style a only has a color and style b only a font style, so each wrap below is
            // recognisable in the output.
            SerializationHelper.SerializeToFile(m_StyleFile, new StyleCollection { new Style { Name = "a", Color = "#F00" }, new Style { Name = "b", FontStyle = "italic" } });
            SuperMemo.SetSelectedHtml("x");
            // The first call preselects index 0, and b is chosen. The second call preselects b,
            // the last style chosen, then picks a, which wraps the selection already changed to
            // the italic span. Cancel writes nothing. With an empty selection no dialog may open
            // at all.
            Answer(StyleManager.ApplyStyle, dialog => Choose(dialog, 0, 1));
            Answer(StyleManager.ApplyStyle, dialog => Choose(dialog, 1, 0));
            Answer(StyleManager.ApplyStyle, dialog => DialogResult.Cancel);
            SuperMemo.SetSelectedHtml(string.Empty);
            Answer(StyleManager.ApplyStyle);
            var italic = "<span style=\"font-style:italic;\">x</span>";
            Assert.Equal(new[] { "Nowe zaznaczenie: " + italic, "Nowe zaznaczenie: <span style=\"color:#F00;\">" + italic + "</span>" }, Output());
        }

        [Fact]
        public void StylesIsNullWithoutAFileAndTheSavedListOnceItExists()
        {
            // Styles must not keep its null result: once the file is written, the next read
            // returns the saved list.
            Assert.Null(StyleManager.Styles);
            SerializationHelper.SerializeToFile(m_StyleFile, new StyleCollection { new Style { Name = "a" } });
            Assert.Equal("a", StyleManager.Styles.Single().Name);
        }

        private static ListBox List(Form dialog)
        {
            // Single throws unless the form has exactly one ListBox as a direct child, which holds
            // for both dialog types.
            return dialog.Controls.OfType<ListBox>().Single();
        }

        /// <summary>
        /// Checks which item the dialog preselected, then picks another one and confirms.
        /// </summary>
        private static DialogResult Choose(Form dialog, int preselected, int chosen)
        {
            Assert.Equal(preselected, List(dialog).SelectedIndex);
            List(dialog).SelectedIndex = chosen;
            return DialogResult.OK;
        }

        // Runs the job, answering each dialog it opens in turn.
        private static void Answer(Action job, params Func<Form, DialogResult>[] answers)
        {
            // Forms already answered are kept here so that each one is answered once. answers[i]
            // goes to the i-th dialog that becomes visible.
            var shown = new List<Form>();
            EventHandler onIdle = (sender, e) =>
            {
                // ToList takes a snapshot because closing a form changes OpenForms. Forms that are
                // created but not yet shown are skipped until they become visible.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(open => open.Visible && !shown.Contains(open)).ToList())
                {
                    shown.Add(form);
                    // Setting DialogResult on a modal form closes it, and ShowDialog returns that
                    // value. A dialog beyond the answers given throws IndexOutOfRangeException.
                    form.DialogResult = answers[shown.Count - 1](form);
                }
            };
            Application.Idle += onIdle;
            job();
            // The handler is removed so it cannot answer dialogs from later jobs.
            Application.Idle -= onIdle;

            // The exact count fails both when a dialog is left unanswered and when the job opens
            // fewer dialogs than expected; with no answers the job must open none.
            Assert.Equal(answers.Length, shown.Count);
        }

        private string[] Output()
        {
            // Empty entries are dropped so the final newline adds no empty line.
            return m_Output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
