/*
 * Collects the criteria for looking up models of a good: brand, range, base model, energy, nature,
 * label, fiscal power, catalogue price, registration date and a span in months. No criterion is
 * required. Reference and nullable ones default to null, and DoitChargerModelesSIV defaults to
 * false.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Critères de recherche des modèles du bien.
    /// </summary>
    public class FiltreRechercheModele : IFiltreRechercheModele
    {
        public Boolean DoitChargerModelesSIV { get; set; }
        public IBaseModele BaseModele { get; set; }
        public string CodeModeleCYSATIX { get; set; }
        public IEnergie Energie { get; set; }
        public INatureBien NatureBien { get; set; }
        public IGamme Gamme { get; set; }
        public string Libelle { get; set; }
        public IMarque Marque { get; set; }
        public Nullable<int> PuissanceFiscale { get; set; }
        public Nullable<double> PrixCatalogueTTC { get; set; }
        public DateTime? DateImmatriculation { get; set; }
        public Nullable<int> PlageEnMois { get; set; }
    }
}
