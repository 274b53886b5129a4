/*
 * Holds the editable fields of an order for binding and records whether the user has changed any
 * of them. Each value is kept through a static property definition and read or written with
 * GetValue and SetValue from the Caliburn model base. Most setters first pass the current and new
 * value to SetHasChanged, which sets HasChanged to true when they differ, unless ChargementEnCours
 * is true. Callers that fill the model from stored data are expected to set ChargementEnCours
 * around that load so that populating it does not count as a user edit.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.Commande
{
    public class CommandeModel : ModelAbstractBase
    {
        #region HasChanged

        /// <summary>
        /// Only SetHasChanged sets this to true, and nothing in this class sets it back to false,
        /// so clearing it after a save or reload is up to the caller.
        /// </summary>
        public bool HasChanged
        {
            get => GetValue(HasChangedProperty);
            set => SetValue(HasChangedProperty, value);
        }

        /// <summary>
        /// Property definitions are static, so each one is created once per type and shared by
        /// every CommandeModel instance, while each instance keeps its own values.
        /// </summary>
        private static readonly IPropertyDefinition<bool> HasChangedProperty = Property<CommandeModel, bool>(x => x.HasChanged);

        #endregion

        #region Commentaire

        private static readonly IPropertyDefinition<string> CommentaireProperty = Property<CommandeModel, string>(x => x.Commentaire);

        #endregion

        #region ChargementEnCours        

        /// <summary>
        /// This is a plain auto-property, not a registered property definition, so it does not go
        /// through SetValue. It only acts as a switch that SetHasChanged reads.
        /// </summary>
        public bool ChargementEnCours { get; set; }
        

        /// <summary>
        /// Takes values as object so that one helper can serve string, bool and DateTime?
        /// properties. A difference never turns HasChanged back off; it can only raise it.
        /// </summary>
        private void SetHasChanged(object oldValue, object newValue)
        {
            if (!ChargementEnCours)
            {
                // object.Equals compares by value and accepts nulls. "A" to "A" and null to null
                // leave HasChanged unchanged, but "A" to "B" or null to a date sets it to true.
                if (!Equals(oldValue, newValue))
                {
                    HasChanged = true;
                }
            }
        }        

        #endregion

        #region Propriétés facilitant le Binding

        public string Commentaire
        {
            get => GetValue(CommentaireProperty);
            set
            {
                // The comparison must run before SetValue, because afterwards the getter already
                // returns the new value and the two sides would always be equal.
                SetHasChanged(Commentaire, value);
                SetValue(CommentaireProperty, value);
            }
        }

        private static readonly IPropertyDefinition<string> CouleurExterieureProperty =
            Property<CommandeModel, string>(x => x.CouleurExterieure);

        public string CouleurExterieure
        {
            get => GetValue(CouleurExterieureProperty);
            set
            {
                SetHasChanged(CouleurExterieure, value);
                SetValue(CouleurExterieureProperty, value);
            }
        }

        private static readonly IPropertyDefinition<string> CouleurInterieureProperty =
            Property<CommandeModel, string>(x => x.CouleurInterieure);

        public string CouleurInterieure
        {
            get => GetValue(CouleurInterieureProperty);
            set
            {
                SetHasChanged(CouleurInterieure, value);
                SetValue(CouleurInterieureProperty, value);
            }
        }

        private static readonly IPropertyDefinition<DateTime?> DateLivraisonProperty =
            Property<CommandeModel, DateTime?>(x => x.DateLivraison);

        public DateTime? DateLivraison
        {
            get => GetValue(DateLivraisonProperty);
            set
            {
                // Nullable dates are boxed, so clearing a date (value to null) counts as a change,
                // while writing null over null does not.
                SetHasChanged(DateLivraison, value);
                SetValue(DateLivraisonProperty, value);
            }
        }        

        private static readonly IPropertyDefinition<string> FournisseurAdresse1Property =
            Property<CommandeModel, string>(x => x.FournisseurAdresse1);

        /// <summary>
        /// This setter skips SetHasChanged, like FournisseurAdresse2, FournisseurNom and
        /// LibelleMontantPremierLoyerTTC, so writing to it never sets HasChanged.
        /// </summary>
        public string FournisseurAdresse1
        {
            get => GetValue(FournisseurAdresse1Property);
            set => SetValue(FournisseurAdresse1Property, value);
        }       

        private static readonly IPropertyDefinition<string> FournisseurAdresse2Property =
           Property<CommandeModel, string>(x => x.FournisseurAdresse2);

        public string FournisseurAdresse2
        {
            get => GetValue(FournisseurAdresse2Property);
            set => SetValue(FournisseurAdresse2Property, value);
        }        

        private static readonly IPropertyDefinition<string> FournisseurNomProperty =
            Property<CommandeModel, string>(x => x.FournisseurNom);

        public string FournisseurNom
        {
            get => GetValue(FournisseurNomProperty);
            set => SetValue(FournisseurNomProperty, value);
        }

        private static readonly IPropertyDefinition<string> FournisseurCodeProperty =
            Property<CommandeModel, string>(x => x.FournisseurCode);

        public string FournisseurCode
        {
            get => GetValue(FournisseurCodeProperty);
            set
            {
                SetHasChanged(FournisseurCode, value);
                SetValue(FournisseurCodeProperty, value);
                // After the code is stored, a change notification is raised for
                // PeutRechercherFournisseur so that bindings on that property read its value
                // again.
                NotifyOfPropertyChange(() => PeutRechercherFournisseur);
            }
        }

        private static readonly IPropertyDefinition<string> FournisseurInterlocuteurProperty =
            Property<CommandeModel, string>(x => x.FournisseurInterlocuteur);

        public string FournisseurInterlocuteur
        {
            get => GetValue(FournisseurInterlocuteurProperty);
            set
            {
                SetHasChanged(FournisseurInterlocuteur, value);
                SetValue(FournisseurInterlocuteurProperty, value);
            }
        }

        private static readonly IPropertyDefinition<string> LieuLivraisonProperty =
            Property<CommandeModel, string>(x => x.LieuLivraison);

        public string LieuLivraison
        {
            get => GetValue(LieuLivraisonProperty);
            set
            {
                SetHasChanged(LieuLivraison, value);
                SetValue(LieuLivraisonProperty, value);
            }
        }

        private static readonly IPropertyDefinition<bool> PeutRechercherFournisseurProperty =
            Property<CommandeModel, bool>(x => x.PeutRechercherFournisseur);

        /// <summary>
        /// Unlike the other fields that track changes, this is a flag and not order data, yet
        /// changing it still sets HasChanged when no load is in progress.
        /// </summary>
        public bool PeutRechercherFournisseur
        {
            get => GetValue(PeutRechercherFournisseurProperty);
            set
            {
                SetHasChanged(PeutRechercherFournisseur, value);
                SetValue(PeutRechercherFournisseurProperty, value);
            }
        }

        private static readonly IPropertyDefinition<string> LibelleMontantPremierLoyerTTCProperty =
            Property<CommandeModel, string>(x => x.LibelleMontantPremierLoyerTTC);

        public string LibelleMontantPremierLoyerTTC
        {
            get => GetValue(LibelleMontantPremierLoyerTTCProperty);
            set => SetValue(LibelleMontantPremierLoyerTTCProperty, value);
        }

        #endregion
    }
}
