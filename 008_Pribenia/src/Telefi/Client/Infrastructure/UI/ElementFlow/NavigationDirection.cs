/*
 * Four serializable navigation directions, numbered 0 for Left to 3 for Down.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.ElementFlow
{
    [Serializable]
    public enum NavigationDirection
    {
        Left,

        Right,

        Up,

        Down
    }
}
