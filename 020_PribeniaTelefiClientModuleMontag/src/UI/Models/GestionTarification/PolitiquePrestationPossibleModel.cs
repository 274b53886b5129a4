/*
 * Holds the data of one PolitiquePrestationPossible entry: an identifier, a type code, a label,
 * details, a comment and a selectable flag. Each value is exposed as a property whose storage is
 * handed to the Caliburn model framework. Each static definition is built once per type from a
 * lambda that names its property. Every getter and setter passes that definition to the base
 * class's GetValue or SetValue, so values live in the base class's per-instance store rather than
 * in fields. The empty constructor leaves callers to fill the properties after creating the
 * object.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Common;
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    /// <summary>
    /// Renseigne le modéle d'une PolitiquePrestationPossible
    /// </summary>
    public class PolitiquePrestationPossibleModel : ModelAbstractBase
    {
        #region Identifiant des propriétés


        /// <summary>
        /// Commentaire
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CommentaireProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, string>(x => x.Commentaire);

        /// <summary>
        /// Détails
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> DetailsProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, string>(x => x.Details);

        /// <summary>
        /// Est Sélectionnable
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstSelectionnableProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, bool>(x => x.EstSelectionnable);

        /// <summary>
        /// Identifiant unique Politique de prestation
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> IdPolitiquePrestationProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, string>(x => x.IdPolitiquePrestation);

        /// <summary>
        /// Libellé
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> LibelleProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, string>(x => x.Libelle);

        /// <summary>
        /// Code TypesPolitiquePrestationPossible
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> TypesPolitiquePrestationPossibleCodeProperty = Caliburn.ModelFramework.ModelBase.Property<PolitiquePrestationPossibleModel, string>(x => x.TypesPolitiquePrestationPossibleCode);

        #endregion

        #region Propriétés du modèle

        /// <summary>
        /// Commentaire
        /// </summary>
        public string Commentaire
        {
            // The getter and the setter must both use CommentaireProperty; pointing either one at
            // another definition would make two properties share one stored value.
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// Détails
        /// </summary>
        public string Details
        {
            // Details is stored as given, with no trimming or length check in this class.
            get { return GetValue<string>(DetailsProperty); }
            set { SetValue(DetailsProperty, value); }
        }

        /// <summary>
        /// Est Sélectionnable
        /// </summary>
        public bool EstSelectionnable
        {
            // EstSelectionnable is the only bool here. This class assigns it no initial value, so
            // any read before the first assignment returns whatever the base framework supplies.
            get { return GetValue<bool>(EstSelectionnableProperty); }
            set { SetValue(EstSelectionnableProperty, value); }
        }

        /// <summary>
        /// Identifiant unique Politique de prestation
        /// </summary>
        public string IdPolitiquePrestation
        {
            // IdPolitiquePrestation is kept as a string and is neither parsed nor checked here, so
            // any format the caller supplies is kept unchanged.
            get { return GetValue<string>(IdPolitiquePrestationProperty); }
            set { SetValue(IdPolitiquePrestationProperty, value); }
        }

        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle
        {
            // Libelle and the other string properties are independent slots; setting one never
            // changes another.
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Code TypesPolitiquePrestationPossible
        /// </summary>
        public string TypesPolitiquePrestationPossibleCode
        {
            // The field name ending in Property only follows the property name by convention. On a
            // rename the compiler checks the lambda inside the definition, but the field name has
            // to be changed by hand.
            get { return GetValue<string>(TypesPolitiquePrestationPossibleCodeProperty); }
            set { SetValue(TypesPolitiquePrestationPossibleCodeProperty, value); }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public PolitiquePrestationPossibleModel()
        {
        }

        #endregion
    }

}
