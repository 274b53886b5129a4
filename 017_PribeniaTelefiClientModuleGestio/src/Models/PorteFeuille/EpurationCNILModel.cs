/*
 * Holds the CNIL purge and transfer data of one file as a bindable model: a targeting rule code,
 * five optional dates and a transfer detail text. Each public property reads and writes its value
 * through GetValue and SetValue from ModelAbstractBase. Each value is keyed by a static property
 * definition built once for the class from a lambda that selects that property. No property is
 * computed from another, so whoever fills the model has to keep the planned and actual dates
 * consistent.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle des informations d'épuration CNIL et de transfert d'un dossier.
    /// </summary>
    public class EpurationCNILModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        /// <summary>
        /// Definitions are static and shared by every instance, while the per-instance value sits
        /// behind GetValue and SetValue. The lambda ties each definition to its property, so a
        /// rename carries over at compile time.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeRGProperty = Property<EpurationCNILModel, string>(x => x.CodeRG);

        private static readonly IPropertyDefinition<DateTime?> DateDeclenchementProperty = Property<EpurationCNILModel, DateTime?>(x => x.DateDeclenchement);

        /// <summary>
        /// Each date here is DateTime?, so the type can carry null for a date that is not known,
        /// instead of a default DateTime.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateEpurationAutomatiqueProperty = Property<EpurationCNILModel, DateTime?>(x => x.DateEpurationAutomatique);

        private static readonly IPropertyDefinition<DateTime?> DateInformationProperty = Property<EpurationCNILModel, DateTime?>(x => x.DateInformation);

        private static readonly IPropertyDefinition<DateTime?> DateTransfertProperty = Property<EpurationCNILModel, DateTime?>(x => x.DateTransfert);

        private static readonly IPropertyDefinition<DateTime?> DateTransfertAutomatiqueProperty = Property<EpurationCNILModel, DateTime?>(x => x.DateTransfertAutomatique);

        private static readonly IPropertyDefinition<string> DetailTransfertEkipProperty = Property<EpurationCNILModel, string>(x => x.DetailTransfertEkip);

        #endregion

        #region Propriétés

        /// <summary>
        /// Code de la règle de ciblage
        /// </summary>
        public string CodeRG
        {
            // A getter and its setter must use the same definition. Pairing one with another
            // property's definition would make the two properties share one stored value.
            get { return this.GetValue(CodeRGProperty); }
            set { this.SetValue(CodeRGProperty, value); }
        }

        /// <summary>
        /// Date de déclenchement de la règle
        /// </summary>
        public DateTime? DateDeclenchement
        {
            get { return this.GetValue(DateDeclenchementProperty); }
            set { this.SetValue(DateDeclenchementProperty, value); }
        }

        /// <summary>
        /// Date prévue de l'épuration automatique
        /// </summary>
        public DateTime? DateEpurationAutomatique
        {
            get { return this.GetValue(DateEpurationAutomatiqueProperty); }
            set { this.SetValue(DateEpurationAutomatiqueProperty, value); }
        }

        /// <summary>
        /// Date prévue de l'information de l'agence
        /// </summary>
        public DateTime? DateInformation
        {
            get { return this.GetValue(DateInformationProperty); }
            set { this.SetValue(DateInformationProperty, value); }
        }

        /// <summary>
        /// Date du transfert
        /// </summary>
        public DateTime? DateTransfert
        {
            // DateTransfert is stored apart from DateTransfertAutomatique below, and setting one
            // leaves the other unchanged.
            get { return this.GetValue(DateTransfertProperty); }
            set { this.SetValue(DateTransfertProperty, value); }
        }

        /// <summary>
        /// Date prévue du transfert automatique
        /// </summary>
        public DateTime? DateTransfertAutomatique
        {
            get { return this.GetValue(DateTransfertAutomatiqueProperty); }
            set { this.SetValue(DateTransfertAutomatiqueProperty, value); }
        }

        /// <summary>
        /// Détail du transfert
        /// </summary>
        public string DetailTransfertEkip
        {
            get { return this.GetValue(DetailTransfertEkipProperty); }
            set { this.SetValue(DetailTransfertEkipProperty, value); }
        }

        #endregion
    }
}
