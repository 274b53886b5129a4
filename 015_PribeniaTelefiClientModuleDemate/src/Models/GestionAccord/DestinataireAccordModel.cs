/*
 * Holds the editable state of one recipient row for a financing agreement: who receives it, the
 * attention line, a comment, the e-mail address and fax number with a tick for each, and flags
 * that drive row display and the add and remove buttons. Each property reads and writes its value
 * through a static property definition registered with the model framework via Property<>, so
 * GetValue and SetValue go through the base model rather than backing fields. Setting the e-mail
 * or fax number also recomputes its tick, so filling a channel selects it and clearing it
 * deselects it.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord
{
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    public class DestinataireAccordModel : ModelAbstractBase
    {
        /// <summary>
        /// There is one static definition per property, shared by all instances. Each lambda names
        /// the property it backs, and the get and set accessors below must use the matching
        /// definition.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> AfficherDestinataireProperty = Property<DestinataireAccordModel, bool>(x => x.AfficherDestinataire);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> ALAttentionDeProperty = Property<DestinataireAccordModel, string>(x => x.ALAttentionDe);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CommentaireProperty = Property<DestinataireAccordModel, string>(x => x.Commentaire);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> DestinataireProperty = Property<DestinataireAccordModel, string>(x => x.Destinataire);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EMailEstCocheProperty = Property<DestinataireAccordModel, bool>(x => x.EMailEstCoche);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> EMailProperty = Property<DestinataireAccordModel, string>(x => x.EMail);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> IsUsedProperty = Property<DestinataireAccordModel, bool>(x => x.IsUsed);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> BoutonAjouterVisibleProperty = Property<DestinataireAccordModel, bool>(x => x.BoutonAjouterVisible);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> BoutonSupprimerVisibleProperty = Property<DestinataireAccordModel, bool>(x => x.BoutonSupprimerVisible);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> NumeroFaxEstCocheProperty = Property<DestinataireAccordModel, bool>(x => x.NumeroFaxEstCoche);

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NumeroFaxProperty = Property<DestinataireAccordModel, string>(x => x.NumeroFax);

        public bool AfficherDestinataire
        {
            get => this.GetValue(AfficherDestinataireProperty);
            set => this.SetValue(AfficherDestinataireProperty, value);
        }

        public string ALAttentionDe
        {
            get => this.GetValue(ALAttentionDeProperty);
            set => this.SetValue(ALAttentionDeProperty, value);
        }

        public string Commentaire
        {
            get => this.GetValue(CommentaireProperty);
            set => this.SetValue(CommentaireProperty, value);
        }

        public string Destinataire
        {
            get => this.GetValue(DestinataireProperty);
            set => this.SetValue(DestinataireProperty, value);
        }

        public string EMail
        {
            get => this.GetValue(EMailProperty);
            set
            {
                this.SetValue(EMailProperty, value);
                // The tick follows the address: a non-empty value sets EMailEstCoche to true, and
                // null or "" sets it to false. Any EMailEstCoche value assigned before EMail is
                // overwritten, so an object initializer that sets both must list EMail first, as
                // the shown callers do.
                this.SetValue(EMailEstCocheProperty, !string.IsNullOrEmpty(value));
            }
        }

        public bool EMailEstCoche
        {
            get => this.GetValue(EMailEstCocheProperty);
            set => this.SetValue(EMailEstCocheProperty, value);
        }

        public bool IsUsed
        {
            get => this.GetValue(IsUsedProperty);
            set => this.SetValue(IsUsedProperty, value);
        }

        public string NumeroFax
        {
            get => this.GetValue(NumeroFaxProperty);
            set
            {
                this.SetValue(NumeroFaxProperty, value);
                // Same rule as EMail: assigning NumeroFax resets NumeroFaxEstCoche from whether
                // the number is empty, overwriting any earlier manual tick.
                this.SetValue(NumeroFaxEstCocheProperty, !string.IsNullOrEmpty(value));
            }
        }

        public bool NumeroFaxEstCoche
        {
            get => this.GetValue(NumeroFaxEstCocheProperty);
            set => this.SetValue(NumeroFaxEstCocheProperty, value);
        }

        /// <summary>
        /// Cache ou non le bouton + Ajouter
        /// </summary>
        public bool BoutonAjouterVisible
        {
            get => this.GetValue(BoutonAjouterVisibleProperty);
            set => this.SetValue(BoutonAjouterVisibleProperty, value);
        }

        /// <summary>
        /// GestionAccordCommun.MiseAJourEtatBoutons sets this to false on the first row and true on
        /// every later row.
        /// </summary>
        public bool BoutonSupprimerVisible
        {
            get => this.GetValue(BoutonSupprimerVisibleProperty);
            set => this.SetValue(BoutonSupprimerVisibleProperty, value);
        }
    }
}
