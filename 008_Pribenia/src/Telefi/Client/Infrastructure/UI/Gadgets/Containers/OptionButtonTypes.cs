/*
 * Serializable enum of three option button kinds. Settings is 0 and the default.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Containers
{
    [Serializable]
    public enum OptionButtonTypes
    {
        Settings,
        Resize,
        Other
    }
}
