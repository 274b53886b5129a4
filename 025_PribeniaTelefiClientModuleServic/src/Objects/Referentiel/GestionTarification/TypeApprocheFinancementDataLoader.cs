#region

using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Classe fournissant les données nécessaires au chargement de la liste des types d'approche financement par repartition.
    /// </summary>
    [InversionOfControlComponent(typeof(ITypeApprocheFinancementDataLoader))]
    public class TypeApprocheFinancementDataLoader : RefObjectDataLoaderCode<string, string, ITypeApprocheFinancement>, ITypeApprocheFinancementDataLoader
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut du type d'approche financement par repartition.
        /// </summary>
        public TypeApprocheFinancementDataLoader()
        {
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Méthode qui permet de récupérer l'ensemble des types d'approche financement par repartition
        /// </summary>
        public override IEnumerable<ITypeApprocheFinancement> GetData()
        {
            // Code, value and visible code are all "B"; the order 1 places budget before duration,
            // and the text is localized as "Budget".
            yield return Localize(new TypeApprocheFinancementLocal("B", "B", "B", 1, true)).Localize(l => l.Text, "Budget").Done();
            // Uses "D" and order 2; these codes must stay in step with the Budget and Duree
            // accessors in the container.
            yield return Localize(new TypeApprocheFinancementLocal("D", "D", "D", 2, true)).Localize(l => l.Text, "Durée").Done();
        }

        /// <summary>
        /// Retourne les métadonnées des valeurs localisées.
        /// </summary>
        /// <returns>Les métadonnées des valeurs localisées</returns>
        protected override IEnumerable<LocalizedPropertyMetadata<ITypeApprocheFinancement>> GetLocalizedPropertyMetadatas()
        {
            // No localized property metadata is declared; labels come only from the Localize calls
            // in GetData.
            yield break;
        }

        #endregion
    }
}
