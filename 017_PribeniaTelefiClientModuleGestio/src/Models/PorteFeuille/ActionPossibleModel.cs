#region Using

using System.Runtime.Serialization;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

#endregion

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Classe : ActionPossibleModel décrivant le modèle d'une action possible de portefeuille
    /// </summary>
    [DataContract]
    public class ActionPossibleModel : ModelAbstractBase
    {
        #region Définition des propriétés

        /// <summary>
        /// Indicateur Est Actif
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstActiveProperty =
            Caliburn.ModelFramework.ModelBase.Property<ActionPossibleModel, bool>(x => x.EstActive);

        /// <summary>
        /// Affaire lançable en multi-Affaire
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstMultiAffaireProperty =
            Caliburn.ModelFramework.ModelBase.Property<ActionPossibleModel, bool>(x => x.EstMultiAffaire);

        /// <summary>
        /// Indicateur Est Visible
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstVisibleProperty =
            Caliburn.ModelFramework.ModelBase.Property<ActionPossibleModel, bool>(x => x.EstVisible);

        /// <summary>
        /// Indicateur Est Action Client
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstActionClientProperty =
            Caliburn.ModelFramework.ModelBase.Property<ActionPossibleModel, bool>(x => x.EstActionClient);

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionPossibleModel"/> class.
        /// </summary>
        public ActionPossibleModel()
        {
        }

        #endregion

        #region Propriétés

        // Indicateur "EstActive"
        /// <summary>
        /// Indicateur Est Actif
        /// </summary>
        [DataMember]
        public bool EstActive
        {
            // The value is stored through the model framework's property definition and not a
            // field, so changes are tracked and notified.
            get { return GetValue(EstActiveProperty); }
            set { SetValue(EstActiveProperty, value); }
        }

        /// <summary>
        /// Affaire lançable en multi-Affaire
        /// </summary>
        [DataMember]
        public bool EstMultiAffaire
        {
            // Tells whether the action can be started for several business files at once.
            get { return GetValue(EstMultiAffaireProperty); }
            set { SetValue(EstMultiAffaireProperty, value); }
        }

        // Indicateur "EstVisible"
        /// <summary>
        /// Indicateur Est Visible
        /// </summary>
        [DataMember]
        public bool EstVisible
        {
            // Visible and active are separate flags, so an action can be shown but disabled.
            get { return GetValue(EstVisibleProperty); }
            set { SetValue(EstVisibleProperty, value); }
        }

        /// <summary>
        /// Indicateur Est Action Client
        /// </summary>
        [DataMember]
        public bool EstActionClient
        {
            // Marks an action that concerns the client, separate from the visible and active
            // flags.
            get { return GetValue(EstActionClientProperty); }
            set { SetValue(EstActionClientProperty, value); }
        }

        #endregion
    }
}
