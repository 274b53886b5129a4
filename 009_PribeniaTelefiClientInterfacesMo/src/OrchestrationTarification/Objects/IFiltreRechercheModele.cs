/*
 * Declares the criteria of a model search: referential values (base, make, range, energy, nature),
 * a free label and code, fiscal power, catalogue price, registration date and a span in months.
 * The nullable criteria can stay unset.
 */
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IFiltreRechercheModele
    {
        /// <summary>
        /// Chooses whether SIV models are loaded, like DoitChargerModeleSiv on IDemande.
        /// </summary>
        Boolean DoitChargerModelesSIV { get; set; }
        IBaseModele BaseModele { get; set; }
        string CodeModeleCYSATIX { get; set; }
        IEnergie Energie { get; set; }
        INatureBien NatureBien { get; set; }
        IGamme Gamme { get; set; }
        string Libelle { get; set; }
        IMarque Marque { get; set; }
        Nullable<int> PuissanceFiscale { get; set; }
        Nullable<double> PrixCatalogueTTC { get; set; }
        DateTime? DateImmatriculation { get; set; }
        Nullable<int> PlageEnMois { get; set; }
    }
}
