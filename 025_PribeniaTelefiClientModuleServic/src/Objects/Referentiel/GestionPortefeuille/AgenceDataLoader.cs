#region

using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Classe fournissant les données nécessaires au chargement de la liste des agences.
    /// </summary>
    [InversionOfControlComponent(typeof(IAgenceDataLoader))]
    public class AgenceDataLoader : RefObjectDataLoaderAdapter<string, string, IAgence, Agence>, IAgenceDataLoader
    {
        #region Attributs

        /// <summary>
        /// Server-side business service used to fetch the agencies; it is set once in the
        /// constructor.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion
        #region Constructeurs

        /// <summary>
        /// Constructeur d'agences par défaut.
        /// </summary>
        /// <param name="serviceMetierTelefi">Le service métier de la télé-fiche.</param>
        public AgenceDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.LibelleAgence)
        {
            // Rejected at construction so the failure shows here and not later, when the list is
            // loaded from the server.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion
        #region Méthodes protégées

        /// <summary>
        /// Crée un élément d'un référentiel d'éléments à partir d'un objet.
        /// </summary>
        /// <param name="dataToAdapt">Objet.</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément dans l'ensemble des objets.</param>
        /// <returns>Elément du référentiel d'élément.</returns>
        protected override IAgence CreateRefObject(Agence dataToAdapt, int indexOfDataToAdapt)
        {
            // CodeAgence serves as code, value and visible code. The position in the server result
            // becomes the order, so the display order follows the server's order. Every agency is
            // created active.
            return new AgenceLocal(dataToAdapt.CodeAgence, dataToAdapt.CodeAgence, dataToAdapt.CodeAgence, indexOfDataToAdapt, true, dataToAdapt.ListCodeService);
        }

        /// <summary>
        /// Retourne les métadonnées des valeurs localisées.
        /// </summary>
        /// <returns>Les métadonnées des valeurs localisées</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized metadata; the label comes only from the LibelleAgence selector given to
            // the base constructor.
            yield break;
        }

        /// <summary>
        /// Charge la donnée à adapter.
        /// </summary>
        /// <param name="cultureInfo">Culture du serveur.</param>
        /// <returns>La donnée à adapter.</returns>
        protected override IEnumerable<Agence> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Goes to the server through WCF each time it is called, with the culture it receives.
            return ServiceMetierTelefi.ReferentielGetAllAgence(cultureInfo);
        }

        #endregion
    }
}
