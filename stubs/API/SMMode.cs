// Host API stand-in: the item editor's modes.
namespace PluginSystem.API
{
    public enum SMMode
    {
        Browse,
        Learn,
        Edit
    }
}
