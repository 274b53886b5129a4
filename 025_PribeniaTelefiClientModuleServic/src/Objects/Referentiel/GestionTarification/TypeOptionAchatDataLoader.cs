/*
 * Supplies the purchase option types from code rather than from a service. GetData yields two
 * fixed TypeOptionAchatLocal entries, and each passes through the Localize chain to set its Text
 * before Done returns it. No localized property metadata is declared.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{  
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(ITypeOptionAchatDataLoader))]
    public class TypeOptionAchatDataLoader : RefObjectDataLoaderCode<String, String, ITypeOptionAchat>, ITypeOptionAchatDataLoader
    {
        #region Constructors
        public TypeOptionAchatDataLoader() { }
        #endregion

        #region Public Methods
        public override IEnumerable<ITypeOptionAchat> GetData()
        {
            // Code, value and string code are the same literal that TypeOptionAchatContainer looks
            // up. Order 1 places MONTANT ahead of POURCENTAGE, which has order 2.
            yield return Localize(new TypeOptionAchatLocal("MONTANT", "MONTANT", "MONTANT", 1, true)).Localize(_ => _.Text, "Montant").Done();
            yield return Localize(new TypeOptionAchatLocal("POURCENTAGE", "POURCENTAGE", "POURCENTAGE", 2, true)).Localize(_ => _.Text, "Pourcentage").Done();
        }

        /// <summary>
        /// Returns an empty sequence, so only the Text set in GetData is localized.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<ITypeOptionAchat>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
        #endregion
    }
}
