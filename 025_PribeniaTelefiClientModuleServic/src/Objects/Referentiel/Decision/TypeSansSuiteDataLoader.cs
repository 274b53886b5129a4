using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    //-------------------------------------------------------------------
    /// <summary>
    ///   Chargeur de données d'une collection d'objets de type 
    ///   <see cref="ITypeSansSuite"/>.
    /// </summary>
    //-------------------------------------------------------------------
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, typeof(ITypeSansSuiteDataLoader))]
    public class TypeSansSuiteDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeSansSuite, CodificationDecision>, ITypeSansSuiteDataLoader
    {

        #region Fields

        /// <summary>
        /// Service used to fetch the types closed with no further action; set once in the
        /// constructor and never replaced, so each loader instance always queries the same service.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion // Fields

        #region Constructors

        //---------------------------------------------------------------
        /// <summary>
        ///   Constructeur.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///   si l'argument <paramref name="serviceMetierTelefi"/> est la
        ///   référence nulle.
        /// </exception>
        //---------------------------------------------------------------
        public TypeSansSuiteDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Fails at construction rather than on the first load, so a missing service surfaces
            // when the component is resolved.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion // Constructors

        #region Methods

        //---------------------------------------------------------------
        /// <summary>
        ///   Crée un nouvel objet de type <see cref="ITypeSansSuite"/> à partir
        ///   de la donnée brute <paramref name="dataToAdapt"/>.
        /// </summary>
        /// <param name="dataToAdapt">
        ///   La donnée à adapter.
        /// </param>
        /// <param name="indexOfDataToAdapt">
        ///   L'index de la donnée à adapter.
        /// </param>
        /// <returns>
        ///   L'objet adapté.
        /// </returns>
        //---------------------------------------------------------------
        protected override ITypeSansSuite CreateRefObject(CodificationDecision dataToAdapt, int indexOfDataToAdapt)
        {
            // The decision code is passed both as the code and as the string code, so the two
            // always match. The position in the service result becomes the order: the fifth entry
            // returned gets order 4. Every item is created active.
            return new TypeSansSuiteLocal(dataToAdapt.Code, dataToAdapt.Libelle, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        //---------------------------------------------------------------
        /// <summary>
        ///   Retourne l'ensemble des métadonnées des propriétés d'un objet
        ///   de type <see cref="ITypeSansSuite"/>. 
        /// </summary>
        /// <returns>
        ///   L'ensemble des métadonnées des propriétés d'un objet
        ///   de type <see cref="ITypeSansSuite"/>. 
        /// </returns>
        //---------------------------------------------------------------
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized property metadata is supplied for this type; the label already arrives
            // localized from the service.
            yield break;
        }

        //---------------------------------------------------------------
        /// <summary>
        ///   Retourne l'ensemble des donnéees à adapter.
        /// </summary>
        /// <param name="cultureInfo">
        ///   La culture utilisée pour localiser les donnée.
        /// </param>
        /// <returns>
        ///   L'ensemble des donnéees à adapter.
        /// </returns>
        //---------------------------------------------------------------
        protected override IEnumerable<CodificationDecision> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is forwarded to the service, so labels come back in that culture; the
            // order of the returned sequence sets each item's order.
            return ServiceMetierTelefi.ReferentielGetAllTypeSansSuite(cultureInfo);
        }

        #endregion // Methods
    }
}
