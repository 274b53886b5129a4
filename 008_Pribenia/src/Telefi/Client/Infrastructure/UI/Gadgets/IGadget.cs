/*
 * Contract for a gadget that carries a settable OptionButtonTypes button kind.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Containers;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets
{
    public interface IGadget
    {
        OptionButtonTypes ButtonType { get; set; }
    }
}
