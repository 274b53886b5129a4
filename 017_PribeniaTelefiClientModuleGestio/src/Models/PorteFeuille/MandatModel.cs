/*
 * Holds one mandate record as a bindable client-side model, with every value kept in storage
 * managed by the ModelAbstractBase base class rather than in backing fields. Each property is
 * paired with a static IPropertyDefinition built once from a lambda that names that property, and
 * its getter and setter pass that definition to GetValue and SetValue. No member computes or
 * checks anything: display flags, colour labels and status text are plain values set by whoever
 * fills the model. Because the definitions are static readonly, they are created once for the type
 * before the first instance is used and shared by every instance.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;


namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Inherits all storage and value access from ModelAbstractBase, so adding a property means
    /// adding both a definition field and a wrapper property that passes it to GetValue and
    /// SetValue.
    /// </summary>
    public class MandatModel : ModelAbstractBase
    {
        /// <summary>
        /// The lambda passed to Property identifies which member a definition belongs to, and its
        /// generic type follows the wrapper property's type: long here, while the other identifier
        /// fields below use int.
        /// </summary>
        private static readonly IPropertyDefinition<long> IdMandatProperty = Property<MandatModel, long>(x => x.IdMandat);
        private static readonly IPropertyDefinition<int> IdRibProperty = Property<MandatModel, int>(x => x.IdRib);
        private static readonly IPropertyDefinition<int> CodeTiersProperty = Property<MandatModel, int>(x => x.CodeTiers);
        private static readonly IPropertyDefinition<string> NoRumProperty = Property<MandatModel, string>(x => x.NoRum);
        private static readonly IPropertyDefinition<string> CodeLoginCreationProperty = Property<MandatModel, string>(x => x.CodeLoginCreation);

        /// <summary>
        /// The creation, signature and signature-entry dates are nullable, so an absent date can be
        /// held as null, whereas DateFin and DateCreationDernierMandat are plain DateTime and
        /// cannot be null.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateCreationProperty = Property<MandatModel, DateTime?>(x => x.DateCreation);
        private static readonly IPropertyDefinition<DateTime> DateFinProperty = Property<MandatModel, DateTime>(x => x.DateFin);
        private static readonly IPropertyDefinition<DateTime?> DateSignatureProperty = Property<MandatModel, DateTime?>(x => x.DateSignature);
        private static readonly IPropertyDefinition<DateTime?> DateSignatureSaisieProperty = Property<MandatModel, DateTime?>(x => x.DateSignatureSaisie);
        private static readonly IPropertyDefinition<string> CodeLoginSignatureProperty = Property<MandatModel, string>(x => x.CodeLoginSignature);
        private static readonly IPropertyDefinition<string> DernierStatutProperty = Property<MandatModel, string>(x => x.DernierStatut);
        private static readonly IPropertyDefinition<string> ResumeProperty = Property<MandatModel, string>(x => x.Resume);
        private static readonly IPropertyDefinition<string> CouleurStatutMandatProperty = Property<MandatModel, string>(x => x.CouleurStatutMandat);
        /// <summary>
        /// These boolean and colour fields are stored exactly as given, and nothing in this class
        /// derives them from the status or the dates.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherSignerMandatProperty = Property<MandatModel, bool>(x => x.PeutAfficherSignerMandat);
        private static readonly IPropertyDefinition<bool> PeutSignerMandatProperty = Property<MandatModel, bool>(x => x.PeutSignerMandat);
        private static readonly IPropertyDefinition<string> CouleurSignatureMandatProperty = Property<MandatModel, string>(x => x.CouleurSignatureMandat);
        private static readonly IPropertyDefinition<bool> EstTransfereeEkipProperty = Property<MandatModel, bool>(x => x.EstTransfereeEkip);
        private static readonly IPropertyDefinition<DateTime> DateCreationDernierMandatProperty = Property<MandatModel, DateTime>(x => x.DateCreationDernierMandat);

        /// <summary>
        /// Identifiant du mandat
        /// </summary>
        public long IdMandat
        {
            // Reads through the shared static definition, and every getter in the class follows
            // this same pattern.
            get => GetValue(IdMandatProperty);
            // Writes go to the base class through SetValue instead of a field, so any handling the
            // base applies on assignment also happens here.
            set => SetValue(IdMandatProperty, value);
        }

        /// <summary>
        /// Identifiant du RIB
        /// </summary>
        public int IdRib
        {
            get => GetValue(IdRibProperty);
            set => SetValue(IdRibProperty, value);
        }

        /// <summary>
        /// Code Tiers de l'adhérent
        /// </summary>
        public int CodeTiers
        {
            get => GetValue(CodeTiersProperty);
            set => SetValue(CodeTiersProperty, value);
        }

        /// <summary>
        /// No RUM du mandat
        /// </summary>
        public string NoRum
        {
            get => GetValue(NoRumProperty);
            set => SetValue(NoRumProperty, value);
        }

        /// <summary>
        /// Code Login de création du mandat
        /// </summary>
        public string CodeLoginCreation
        {
            get => GetValue(CodeLoginCreationProperty);
            set => SetValue(CodeLoginCreationProperty, value);
        }

        /// <summary>
        /// Date de création du mandat
        /// </summary>
        public DateTime? DateCreation
        {
            get => GetValue(DateCreationProperty);
            set => SetValue(DateCreationProperty, value);
        }

        /// <summary>
        /// Date de fin du mandat
        /// </summary>
        public DateTime DateFin
        {
            get => GetValue(DateFinProperty);
            set => SetValue(DateFinProperty, value);
        }

        /// <summary>
        /// Date de signature du mandat
        /// </summary>
        public DateTime? DateSignature
        {
            get => GetValue(DateSignatureProperty);
            set => SetValue(DateSignatureProperty, value);
        }

        /// <summary>
        /// Date de saisie de la signature du mandat
        /// </summary>
        public DateTime? DateSignatureSaisie
        {
            get => GetValue(DateSignatureSaisieProperty);
            set => SetValue(DateSignatureSaisieProperty, value);
        }

        /// <summary>
        /// Code Login de signature du mandat
        /// </summary>
        public string CodeLoginSignature
        {
            get => GetValue(CodeLoginSignatureProperty);
            set => SetValue(CodeLoginSignatureProperty, value);
        }

        /// <summary>
        /// Libellé du dernier statut
        /// </summary>
        public string DernierStatut
        {
            // Holds only the label text of the latest status, and the matching colour label is
            // stored separately in CouleurStatutMandat.
            get => GetValue(DernierStatutProperty);
            set => SetValue(DernierStatutProperty, value);
        }
        /// <summary>
        /// Résumé du mandat (renvoyé par les stats)
        /// </summary>
        public string Resume
        {
            get => GetValue(ResumeProperty);
            set => SetValue(ResumeProperty, value);
        }

        /// <summary>
        /// Libellé de la couleur du statut du mandat
        /// </summary>
        public string CouleurStatutMandat
        {
            get => GetValue(CouleurStatutMandatProperty);
            set => SetValue(CouleurStatutMandatProperty, value);
        }

        /// <summary>
        /// Kept separate from PeutSignerMandat: the two flags are set independently, and this class
        /// enforces no relation between them.
        /// </summary>
        public bool PeutAfficherSignerMandat
        {
            get => GetValue(PeutAfficherSignerMandatProperty);
            set => SetValue(PeutAfficherSignerMandatProperty, value);
        }

        /// <summary>
        /// Set by the code that fills the model, with no check here tying it to DateSignature or
        /// CodeLoginSignature.
        /// </summary>
        public bool PeutSignerMandat
        {
            get => GetValue(PeutSignerMandatProperty);
            set => SetValue(PeutSignerMandatProperty, value);
        }

        /// <summary>
        /// Libellé de la couleur de la signature du mandat
        /// </summary>
        public string CouleurSignatureMandat
        {
            get => GetValue(CouleurSignatureMandatProperty);
            set => SetValue(CouleurSignatureMandatProperty, value);
        }

        /// <summary>
        /// Indique si le mandat est tranféré du client lourd à la solution ekip
        /// </summary>
        public bool EstTransfereeEkip
        {
            // A plain flag with no effect on any other property of this model.
            get => GetValue(EstTransfereeEkipProperty);
            set => SetValue(EstTransfereeEkipProperty, value);
        }

        /// <summary>
        /// Date de la création du dernier mandat
        /// </summary>
        public DateTime DateCreationDernierMandat
        {
            // Unlike DateCreation, this is typed as non-nullable DateTime, so callers cannot store
            // null here and must supply a concrete date.
            get => GetValue(DateCreationDernierMandatProperty);
            set => SetValue(DateCreationDernierMandatProperty, value);
        }
    }
}
