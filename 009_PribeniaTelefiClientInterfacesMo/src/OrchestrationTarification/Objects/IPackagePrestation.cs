using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface des packages de prestations.
    /// </summary>
    public interface IPackagePrestation : IEquatable<IPackagePrestation>
    {
        /// <summary>
        /// Obtient les prestations incluses dans ce packages
        /// </summary>
        IList<IPrestationEtat> PrestasCommercialesPackage { get; set; }
        
        /// <summary>
        /// Obtient le code du package
        /// </summary>
        string CodePackage { get; set; }

        /// <summary>
        /// Obtient une valeur indiquant si le package est actif
        /// </summary>
        bool EstActif { get; set; }

        /// <summary>
        /// Obtient l'etat du package
        /// </summary>
        IPrestationEtat PackageEtat { get; set; }

        /// <summary>
        /// Obtient un indicateur déterminant si toute les prestations du packages ont été calculées
        /// </summary>
        bool EstComplet { get; set; }

        /// <summary>
        /// Indique si le packages contient les prestations pass en paramétres
        /// </summary>
        /// <param name="prestas">Collections des prestations</param>
        /// <returns>Vrai = Présent</returns>
        bool SontPrestaCommercialesDansLePackage(IEnumerable<IPrestationEtat> prestas);

        /// <summary>
        /// Indique si le packages contient la prestation pass en paramétre
        /// </summary>
        /// <param name="code">Code de la prestation</param>
        /// <param name="type">Type d'application de la prestation</param>
        /// <returns>Vrai = Présent</returns>
        bool EstPrestaCommercialeDansLePackage(string code, ITypeApplicationPrestation type);

        /// <summary>
        /// Ajoute la prestation au package ou Met à jour la prestation déjà dans le packages
        /// </summary>
        /// <param name="presta">Prestation</param>
        void AjoutOuMetAJourPrestaComm(IPrestationEtat presta);
    }
    
}
