#pragma warning disable 1591 //Disable warning concerning missing XML header

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Chargeur de livraisons qui charge les livraisons
    /// </summary>
    [InversionOfControlComponent(service: typeof(ILivraisonDataLoader))]
    public class LivraisonDataLoader : RefObjectDataLoaderCode<string, string, ILivraison>, ILivraisonDataLoader
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="LivraisonDataLoader" /> class. Constructor
        /// </summary>
        public LivraisonDataLoader()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Méthode de chargement des livraisons
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<ILivraison> GetData()
        {
            // The list is built in code, not loaded from a service. Code, value and string code
            // are all "1" and the order is 1, which is the key
            // LivraisonContainer.LivraisonImmediate reads.
            yield return Localize(new LivraisonLocal("1", "1", "1", 1, true)).Localize((l) => l.Text, "Livraison Immédiate")
                .Done();
            // The order 2 places normal delivery after immediate delivery. The code "2" is the key
            // LivraisonContainer.LivraisonNormal reads.
            yield return Localize(new LivraisonLocal("2", "2", "2", 2, true)).Localize((l) => l.Text, "Livraison normale")
                .Done();
        }

        /// <summary>
        /// MEthode permettant de récupérer les propriétés localisées du ILivraison
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<LocalizedPropertyMetadata<ILivraison>> GetLocalizedPropertyMetadatas()
        {
            // No property is localised through metadata here, because each text is already
            // localised inline in GetData.
            yield break;
        }
        #endregion
    }
}

#pragma warning restore 1591
