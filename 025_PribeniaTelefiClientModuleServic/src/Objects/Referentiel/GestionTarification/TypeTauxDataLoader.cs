/*
 * Produces the three rate types from code. GetData yields one TypeTauxLocal per type, each with
 * its Text set through the Localize chain and finished by Done, in the sequence TEG, TAEG, TICA.
 * No localized property metadata is declared.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(ITypeTauxDataLoader))]
    public class TypeTauxDataLoader : RefObjectDataLoaderCode<String, Int32, ITypeTaux>, ITypeTauxDataLoader
    {
        #region Constructors
        public TypeTauxDataLoader() { }
        #endregion

        #region Public Methods
        public override IEnumerable<ITypeTaux> GetData()
        {
            // Code, string code, Int32 value and order share one number. Ordering by that field
            // therefore ranks TICA (1) before TEG (2) and TAEG (3), whatever the yield sequence.
            yield return Localize(new TypeTauxLocal("2", 2, "2", 2, true)).Localize(_ => _.Text, "TEG").Done();
            yield return Localize(new TypeTauxLocal("3", 3, "3", 3, true)).Localize(_ => _.Text, "TAEG").Done();
            yield return Localize(new TypeTauxLocal("1", 1, "1", 1, true)).Localize(_ => _.Text, "TICA").Done();
        }

        protected override IEnumerable<LocalizedPropertyMetadata<ITypeTaux>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
        #endregion
    }
}
