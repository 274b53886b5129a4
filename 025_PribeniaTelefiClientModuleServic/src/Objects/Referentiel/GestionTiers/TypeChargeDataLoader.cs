/// <summary>Source file of TypeChargeDataLoader.cs (TELEFI project)</summary>
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces; 
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Class definition.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(ITypeChargeDataLoader))]
    public class TypeChargeDataLoader : Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectDataLoaderAdapter<string, string, ITypeCharge, TypeCharge>, ITypeChargeDataLoader
    {
        #region Fields

        /// <summary>
        /// ServiceMetier Telefi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeChargeDataLoader"/> class.
        /// </summary>
        /// <param name="serviceMetierTelefi">The service metier telefi.</param>
        public TypeChargeDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Fail at construction rather than on the first load, since the singleton would
            // otherwise keep a null service.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region Methods Protected


        /// <summary>
        /// Creates the ref object.
        /// </summary>
        /// <param name="dataToAdapt">The data to adapt.</param>
        /// <param name="indexOfDataToAdapt">Index of the data to adapt.</param>
        /// <returns>
        /// The created object.
        /// </returns>
        protected override ITypeCharge CreateRefObject(TypeCharge dataToAdapt, int indexOfDataToAdapt)
        {
            // Code is passed as key, value and string code alike, so the entry shows the code
            // rather than a label. The order is the position in the service list, e.g. the first
            // item gets 0. Every entry is created active.
            return new TypeChargeLocal(
            dataToAdapt.Code,
            dataToAdapt.Code,
            dataToAdapt.Code,
            indexOfDataToAdapt,
            true);
        }

        /// <summary>
        /// No localized property metadata is supplied for this entry type.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }


        /// <summary>
        /// Loads the datas to adapt.
        /// </summary>
        /// <param name="cultureInfo">The culture info.</param>
        /// <returns>
        /// </returns>
        protected override IEnumerable<TypeCharge> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The list returned for the culture is adapted in its given order, which becomes the
            // entry order.
            return ServiceMetierTelefi.ReferentielGetAllTypeCharge(cultureInfo);
        }
        #endregion
    }
}
