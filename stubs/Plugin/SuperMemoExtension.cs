// Host API stand-in: a command of the item editor.
namespace PluginSystem.Plugin
{
    using System.Windows.Forms;

    public abstract class SuperMemoExtension
    {
        public abstract string Name
        {
            get;
        }

        public virtual bool Enabled
        {
            get
            {
                return true;
            }
        }

        public virtual Keys GetShortcut()
        {
            return Keys.None;
        }

        public abstract void Execute();
    }
}
