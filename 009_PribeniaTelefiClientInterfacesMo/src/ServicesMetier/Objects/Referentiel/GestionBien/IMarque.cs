using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Cette interface permet de définir la structure associée à une marque
    /// </summary>
    public interface IMarque : IRefObject<string, string, IMarque>
    {
        /// <summary>
        /// The length of the manufacturer warranty for this make.
        /// </summary>
        int DureeGarantie { get; }

        /// <summary>
        /// The only setter here, so the flag can change after loading.
        /// </summary>
        bool EstPanonceau { get; set; }

        /// <summary>
        /// Libellé de la marque
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Liste de codes des Marchés authorisés dans un contexte donné
        /// </summary>
        /// <remarks>Propriété pour optimiser les temps de chargement de caches pour chaque marque</remarks>
        ICollection<string> Marches { get; }

        /// <summary>
        /// Nombre de gammes dans un contexte donné
        /// </summary>
        /// <remarks>Propriété pour optimiser les temps de chargement de caches pour chaque marque</remarks>
        int NombreGammes { get; }

        /// <summary>
        /// Liste de types de biens authorisés dans un contexte donné
        /// </summary>
        /// <remarks>Propriété pour optimiser les temps de chargement de caches pour chaque marque</remarks>
        ICollection<string> RestrictionNatures { get; }

        /// <summary>
        /// True when this make is one on the sign of the given dealership.
        /// </summary>
        bool EstMarqueBienPannonceau(Concession concession);

        /// <summary>
        /// Indique si c'est une marque de bien
        /// </summary>
        bool EstMarqueBienPourMarcheEtNature(string marcheCode, string natureCode);

        /// <summary>
        /// Indique si c'est une marque de bien
        /// </summary>
        bool EstMarqueBienPourMarcheEtNature(IMarche marche, INatureBien nature);

        /// <summary>
        /// Combines the market and nature check with the dealership sign check.
        /// </summary>
        bool EstMarqueBienPourMarcheEtNatureEtPannonceau(string marcheCode, string natureCode, Concession concession);
    }
}
