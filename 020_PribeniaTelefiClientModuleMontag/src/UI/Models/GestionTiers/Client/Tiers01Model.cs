/*
 * Extends TiersModelBase, keeping its inherited members unchanged, with one flag,
 * EstContractantPartage. The flag is stored through the Caliburn model framework under a public
 * static definition, so other code can pass that definition to the base class's value methods.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client
{
    /// <summary>
    /// Modèle de l'onglet : Tiers
    /// </summary>
    public class Tiers01Model : TiersModelBase
    {
        #region Identifiant des propriétés

        /// <summary>
        /// Flag Contractant Partagé
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstContractantPartageProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers01Model, bool>(x => x.EstContractantPartage);

        #endregion

        #region Propriétés du modèle

        /// <summary>
        /// Flag Contractant Partagé
        /// </summary>
        public bool EstContractantPartage
        {
            // Both accessors use the same definition, so a read returns the last value written on
            // this instance through either the property or SetValue with
            // EstContractantPartageProperty.
            get { return GetValue<bool>(EstContractantPartageProperty); }
            set { SetValue(EstContractantPartageProperty, value); }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public Tiers01Model()
        {
        }

        #endregion
    }
}
