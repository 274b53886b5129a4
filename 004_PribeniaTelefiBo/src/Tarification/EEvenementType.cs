/*
 * Kinds of event, numbered from 1, so the default value 0 matches no member.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    public enum EEvenementType
    {
        Automatique = 1,
        Libre = 2,
        Technique = 3
    }
}
