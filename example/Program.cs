// Example host doing the host program's part (README.md).
namespace Host
{
    using System;
    using System.IO;
    using System.Linq;

    using EditorExtension.Styles;
    using PluginSystem.API;
    using PluginSystem.Plugin;

    /// <summary>
    /// Console host that runs one editor command: args[0] is an SMMode name, args[1] a course
    /// folder, args[2] the selected HTML and args[3] the command to run.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Enum.Parse is case-sensitive here, so "Browse" parses but "browse" throws; fewer
            // than four arguments throws before anything runs.
            SuperMemo.Mode = (SMMode)Enum.Parse(typeof(SMMode), args[0]);
            // CreateDirectory also succeeds when the folder exists, so every run shares
            // args[1]/Override and any style file saved there.
            SuperMemo.CurrentCourseOverridePath = Directory.CreateDirectory(Path.Combine(args[1], "Override")).FullName;
            SuperMemo.SetSelectedHtml(args[2]);
            // Every subclass is created and listed, but only the one whose type name equals
            // args[3] is executed; each needs a public parameterless constructor for
            // CreateInstance.
            foreach (var type in typeof(StyleManager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SuperMemoExtension))))
            {
                var extension = (SuperMemoExtension)Activator.CreateInstance(type);
                Console.WriteLine("{0}: {1}, {2}", extension.Name, extension.GetShortcut(), extension.Enabled ? "włączone" : "wyłączone");
                // The match uses the type name, not extension.Name, so args[3] must be a class
                // name.
                if (type.Name == args[3] && extension.Enabled)
                    extension.Execute();
                else if (type.Name == args[3])
                    Console.WriteLine("Polecenie jest wyłączone");
            }

            // StyleManager commands are static methods, not extensions, so they are matched by
            // fixed names after the loop.
            if (args[3] == "EditStyles")
                StyleManager.EditStyles();
            if (args[3] == "ApplyStyle")
                StyleManager.ApplyStyle();
            // string.Join prints each style through Style.ToString, that is, by its name.
            if (args[3] == "Styles")
                Console.WriteLine(StyleManager.Styles == null || StyleManager.Styles.Count == 0 ? "Brak stylów" : string.Join(", ", StyleManager.Styles));
        }
    }
}
