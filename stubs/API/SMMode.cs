// Host API stand-in: the modes of the host's item editor.
namespace PluginSystem.API
{
    public enum SMMode
    {
        Browse,
        Learn,
        Edit
    }
}
