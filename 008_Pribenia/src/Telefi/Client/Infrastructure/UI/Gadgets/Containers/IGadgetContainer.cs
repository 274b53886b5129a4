/*
 * Contract for a container that exposes a settable RegionEnvironment value.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Containers
{
    public interface IGadgetContainer
    {
        RegionEnvironment RegionEnvironment { get; set; }
    }
}
