/*
 * Contract for a progressivity check run against a built TL3Tarification.
 */
namespace Pribenia.Tortetec.Tarification
{
    public interface ITL3ControlProgressivite
    {
        void Controler(TL3Tarification tarification);
    }
}
