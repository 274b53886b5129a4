using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Synchronisateur de données pour les donnée locale des professions.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IProfessionDataLoader))]
    public class ProfessionDataLoader : RefObjectDataLoaderAdapter<string, string, IProfession, Bo.Tiers.Profession>, IProfessionDataLoader
    {
        #region Fields
        /// <summary>
        /// Service métier TELEFI.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="ProfessionDataLoader"/>.
        /// </summary>
        /// <param name="serviceMetierTelefi">Service métier TELEFI.</param>
        public ProfessionDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(p => p.Libelle)
        {
            // Rejected at construction so a missing service fails at resolution time rather than
            // on the first data load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region Service protected methods
        /// <summary>
        /// Converti les données issue de la source en élément local.
        /// </summary>
        /// <param name="dataToAdapt">Donnée à convertir.</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément dans la liste fournie par <see cref="RefObjectDataLoaderAdapter{TCode, TStringCode, TElement, TBo}.LoadDatasToAdapt" />.</param>
        /// <returns>
        /// Objet localisé.
        /// </returns>
        protected override IProfession CreateRefObject(Bo.Tiers.Profession dataToAdapt, int indexOfDataToAdapt)
        {
            // The business code is used as code, value and string code alike. That is why
            // GetByStringCode("340") can find an entry by its raw code.
            return new ProfessionLocal
            (
                dataToAdapt.Code
                , dataToAdapt.Code
                , dataToAdapt.Code
                , indexOfDataToAdapt
                , true
                , dataToAdapt.ListCodeSousTypeTiers
            );
        }

        /// <summary>
        /// Renvoie les propriétés de type Stringportant un attribut <see cref="LocalizedPropertyAttribute"/> sur la classe des données à adapter <typeparamref name="TBo"/>.
        /// </summary>
        /// <returns>
        /// Enumérable sur les attributs des propriétés et leur objet augmenté avec les données accessibles relatives.
        /// </returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Returns an empty sequence, so no property of the loaded object is treated as
            // localized by this loader.
            yield break;
        }

        /// <summary>
        /// Charge la liste des données à adapter.
        /// </summary>
        /// <param name="cultureInfo">Culture à utiliser ou configuration régionale. Cette information peut ne pas être nécessaire selon les cas (code métier par exemple) et peut valoir <c>null</c>.</param>
        /// <returns>Enumérable sur les éléments résultat du chargement.</returns>
        /// <exception cref="RefObjectDataLoaderException">Une exception non gérée s'est produite lors du chargement de la donnée depuis sa source.</exception>
        protected override IEnumerable<Bo.Tiers.Profession> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is forwarded as given and may be null. The result is returned without a
            // null check.
            return ServiceMetierTelefi.ReferentielGetAllProfession(cultureInfo);
        }
        #endregion
    }
}
