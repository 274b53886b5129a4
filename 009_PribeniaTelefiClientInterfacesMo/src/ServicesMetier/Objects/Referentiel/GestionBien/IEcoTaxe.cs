using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// An eco-tax bonus or malus rule, keyed by an int id with a double amount as its value.
    /// </summary>
    public interface IEcoTaxe : IRefObject<int, double, IEcoTaxe>
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Montant de l'écotaxe
        /// </summary>
        double Montant { get; }

        /// <summary>
        /// Code type PRIBENIA
        /// </summary>
        string CodeTypePribenia { get; }

        /// <summary>
        /// Code type Ekip
        /// </summary>
        string CodeTypeEkip { get; }

        /// <summary>
        /// Code prestation associé
        /// </summary>
        string CodePrestation { get; }

        /// <summary>
        /// Période de validité
        /// </summary>
        Range<DateTime> PeriodeValidite { get; }

        /// <summary>
        /// Plage de taux CO2
        /// </summary>
        Range<double> PlageTauxCo2 { get; }

        /// <summary>
        /// Puissance fiscale
        /// </summary>
        int PuissanceFiscale { get; }

        /// <summary>
        /// Nbr années ancienneté du véhicule
        /// </summary>
        int? NbrAnneeAncienneteVehicule { get; }

        /// <summary>
        /// Code énergie associé
        /// </summary>
        string CodeTypeEnergie { get; }

        /// <summary>
        /// Type véhicule
        /// </summary>
        string TypeVehicule { get; }

        /// <summary>
        /// Indique si c'est un malus.
        /// </summary>
        bool EstMalus();

        /// <summary>
        /// Indique si c'est un bonus.
        /// </summary>
        bool EstBonus();

        /// <summary>
        /// Indique si c'est un supermalus.
        /// </summary>
        bool EstSuperMalus();
       
        /// <summary>
        /// Indique si c'est un bonus ou un malus.
        /// </summary>
        bool EstBonusOuMalus();
    }
}
