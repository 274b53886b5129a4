/*
 * Contract for building a TL3Tarification from a request, its file fees and its paliers.
 */
using Pribenia.Tortetec.Financier;
using System.Collections.Generic;

namespace Pribenia.Tortetec.Tarification.Service.Interface
{
    public interface ITL3Loader
    {
        TL3Tarification LoadTarification(TL3Demande Demande, TL3FraisDossier fraisDossier, IList<TL3Palier> Paliers);
    }
}
