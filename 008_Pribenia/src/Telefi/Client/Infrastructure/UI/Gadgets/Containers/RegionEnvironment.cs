/*
 * Regions a container can sit in. NotSet is 0, so an unassigned value reads NotSet.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Containers
{
    public enum RegionEnvironment
    {
        NotSet,
        Left,
        Top,
        Right,
        Bottom
    }
}
