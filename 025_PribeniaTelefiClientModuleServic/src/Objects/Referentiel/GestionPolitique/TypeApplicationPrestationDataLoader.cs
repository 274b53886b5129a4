/*
 * Supplies the ITypeApplicationPrestation entries from code and not from a service. GetData yields
 * four hard-coded entries, and each one goes through a Localize chain that takes the Text property
 * and a label before Done closes it. The codes are the ones TypeApplicationPrestationContainer
 * looks up.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.UI,
        typeof(ITypeApplicationPrestationDataLoader))]
    public class TypeApplicationPrestationDataLoader : RefObjectDataLoaderCode<string, string, ITypeApplicationPrestation>,
        ITypeApplicationPrestationDataLoader
    {
        #region Public Constructors

        public TypeApplicationPrestationDataLoader()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A lazy iterator: the entries are built again on every enumeration, in the order BIEN,
        /// CONTRACTANT, COCONTRACTANT, CAUTION.
        /// </summary>
        public override IEnumerable<ITypeApplicationPrestation> GetData()
        {
            yield return
                Localize(new TypeApplicationPrestationLocal("BIEN", "BIEN", "BIEN", 1, true))
                    .Localize(l => l.Text, "Bien")
                    .Done();
            yield return
                Localize(new TypeApplicationPrestationLocal("CONTRACTANT", "CONTRACTANT", "CONTRACTANT", 2, true))
                    .Localize(l => l.Text, "Contractant")
                    .Done();
            // CONTRACTANT, COCONTRACTANT and CAUTION all have order 2, and only BIEN has 1.
            yield return
                Localize(new TypeApplicationPrestationLocal("COCONTRACTANT", "COCONTRACTANT", "COCONTRACTANT", 2, true))
                    .Localize(l => l.Text, "Co-Contractant")
                    .Done();
            yield return
                Localize(new TypeApplicationPrestationLocal("CAUTION", "CAUTION", "CAUTION", 2, true))
                    .Localize(l => l.Text, "Caution")
                    .Done();
        }

        #endregion

        #region Protected Methods

        protected override IEnumerable<LocalizedPropertyMetadata<ITypeApplicationPrestation>> GetLocalizedPropertyMetadatas()
        {
            // No metadata is declared beyond the Localize calls made for each entry in GetData.
            yield break;
        }

        #endregion
    }
}
