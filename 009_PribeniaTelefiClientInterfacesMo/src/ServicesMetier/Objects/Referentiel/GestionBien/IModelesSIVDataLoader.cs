/*
 * Loads the ModelesSIV business object for a search criterion, using a culture supplied by the
 * caller.
 */
using Pribenia.Telefi.Bo.Biens;
using System.Globalization;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IModelesSIVDataLoader
    {
        ModelesSIV ReferentielGetSivModele(CultureInfo cultureInfo, BienRechercheCritere critere);
    }
}
