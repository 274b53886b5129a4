/*
 * Builds the fixed list of price-policy filter types in code instead of loading it from a service.
 * It yields three active entries: PROMO, STANDARD and TOUTES. These codes match the strings that
 * the container's Promo, Standard and Toutes properties pass to Get, so renaming one here breaks
 * that lookup.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Chargeur de type IRefObjectDataLoader de l'interface <see cref="ITypeFiltrePolitiquePrixDataLoader"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(ITypeFiltrePolitiquePrixDataLoader))]
    public class TypeFiltrePolitiquePrixDataLoader : RefObjectDataLoaderCode<string, string, ITypeFiltrePolitiquePrix>, ITypeFiltrePolitiquePrixDataLoader
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypeFiltrePolitiquePrixDataLoader"/>.
        /// </summary>
        public TypeFiltrePolitiquePrixDataLoader()
        {
        }

        #endregion

        #region Methodes redéfinies

        /// <summary>
        /// Recupere les données
        /// </summary>
        public override IEnumerable<ITypeFiltrePolitiquePrix> GetData()
        {
            // Code, value and string code are the same string, and order 1 sorts PROMO first. The
            // Text property gets its label through the chained Localize calls before Done returns
            // the object.
            yield return Localize(new TypeFiltrePolitiquePrixLocal("PROMO", "PROMO", "PROMO", 1, true)).Localize(l => l.Text, "Promo").Done();
            // Order 2 places STANDARD between PROMO and TOUTES.
            yield return Localize(new TypeFiltrePolitiquePrixLocal("STANDARD", "STANDARD", "STANDARD", 2, true)).Localize(l => l.Text, "Standard").Done();
            // Order 3 sorts TOUTES last.
            yield return Localize(new TypeFiltrePolitiquePrixLocal("TOUTES", "TOUTES", "TOUTES", 3, true)).Localize(l => l.Text, "Toutes").Done();
        }

        /// <summary>
        /// Recupere les propriétés à localiser pour chaque éléments.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<ITypeFiltrePolitiquePrix>> GetLocalizedPropertyMetadatas()
        {
            // Returns an empty sequence because each item's Text is already localized inside
            // GetData.
            yield break;
        }

        #endregion
    }
}
