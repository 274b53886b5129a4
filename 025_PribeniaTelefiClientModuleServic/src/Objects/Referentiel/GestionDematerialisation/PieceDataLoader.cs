#region

using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    /// <summary>
    /// Objet permettant d'accéder aux données des pieces du module ServiceMetier
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.BusinessObject,
        typeof(IPieceDataLoader))]
    public class PieceDataLoader
        : RefObjectDataLoaderAdapter<int, int, IPiece, GestionDocReferentielPiece>, IPieceDataLoader
    {
        #region Champs prives
        private readonly IServiceLocator ServiceLocator;
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion Champs prives

        #region Constructeurs / Destructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PieceDataLoader" />.
        /// </summary>
        /// <param name="serviceLocator">The service locator.</param>
        /// <param name="serviceMetierTelefi">The serviceMetierTelefi.</param>
        /// <exception cref="System.ArgumentNullException">serviceMetierTelefi</exception>
        public PieceDataLoader(IServiceLocator serviceLocator, IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Only the business service is checked for null; a null service locator is stored as
            // is and fails only where it is used.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceLocator = serviceLocator;
            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion Constructeurs / Destructeurs

        #region Méthodes prives

        /// <summary>
        /// Maps one service row to a local piece: the row's Code is used as both code and value,
        /// and its text form as the string code, so Code 12 gives code 12, value 12 and string code
        /// "12". Every piece is created active, and the index argument is not used.
        /// </summary>
        protected override IPiece CreateRefObject(GestionDocReferentielPiece dataToAdapt, int indexOfDataToAdapt)
        {
            return new PieceLocal(
                    dataToAdapt.Code,
                    dataToAdapt.Code,
                    dataToAdapt.Code.ToString(),
                    dataToAdapt.Ordre,
                    true,
                    dataToAdapt.CategorieACQCode,
                    dataToAdapt.TypeACQCode,
                    dataToAdapt.LibelleAccord
                );
        }

        /// <summary>
        /// Recupere les metadata pour les proprietes a internationnaliser.
        /// </summary>
        /// <returns>Liste des metadatas pour les proprietes a internationnaliser.</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Yields nothing, so no property of a piece is translated by culture; the labels come
            // as the service returns them for the requested culture.
            yield break;
        }

        /// <summary>
        /// Charge les donnees brutes a adapter via la methode <see cref="RefObjectDataLoaderAdapter{TCode,
        /// TValue,TRefObject,TInterne}.CreateRefObject"/>
        /// </summary>
        /// <param name="cultureInfo">Le contexte de la culture</param>
        /// <returns>
        /// Liste des données brutes à adapter via la méthode <see cref="RefObjectDataLoaderAdapter{TCode,
        /// TValue,TRefObject,TInterne}.CreateRefObject"/>
        /// </returns>
        protected override IEnumerable<GestionDocReferentielPiece> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
        {
            // Called by the base adapter for each load with the requested culture; each returned
            // row goes through CreateRefObject.
            return ServiceMetierTelefi.ReferentielGetAllGestionDocPiece(cultureInfo);
        }

        #endregion Méthodes prives
    }
}
