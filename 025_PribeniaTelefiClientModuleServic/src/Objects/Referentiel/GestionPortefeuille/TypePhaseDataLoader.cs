using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Injecteur de données TypePhase
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AbstractService, typeof (ITypePhaseDataLoader))]
    public class TypePhaseDataLoader : RefObjectDataLoaderCode<int, int, ITypePhase>, ITypePhaseDataLoader
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypePhaseDataLoader"/>.
        /// </summary>
        public TypePhaseDataLoader()
        {
        }

        /// <summary>
        /// Permet d'obtenir les données du chargement
        /// </summary>
        /// <returns>Une collection de données.</returns>
        public override IEnumerable<ITypePhase> GetData()
        {
            // The three phases are fixed in code, with code, value, string code and order all
            // equal; the container accessors read codes 0, 1 and 2, so these values must stay in
            // step with them.
            yield return
                Localize(new TypePhaseLocal(0, 0, "0", 0, true))
                .Localize(l => l.Text, "En Cours")
                .Done();
            yield return
                Localize(new TypePhaseLocal(1, 1, "1", 1, true))
                .Localize(l => l.Text, "En Etude")
                .Done();
            yield return
                Localize(new TypePhaseLocal(2, 2, "2", 2, true))
                .Localize(l => l.Text, "Transférée Ekip")
                .Done();
        }

        /// <summary>
        /// Permet d'obtenir les metatatas a appliquer a l'objet localisé de la référence de données
        /// cree a partir de l'objet de données adaptable.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<ITypePhase>> GetLocalizedPropertyMetadatas()
        {
            // No localized metadata applies; the text of each phase is set directly in GetData.
            yield break;
        }
    }
}
