/*
 * Internal enum of animation kinds: one rotation and three axis translations.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.ElementFlow
{
    internal enum AnimationType
    {
        Rotation,
        TranslationX,
        TranslationY,
        TranslationZ
    }
}
