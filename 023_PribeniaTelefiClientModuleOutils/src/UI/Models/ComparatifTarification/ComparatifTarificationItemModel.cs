/*
 * Describes one entry of a pricing comparison as a ModelAbstractBase, with every value stored
 * under a static definition. Duree and the amounts are nullable, so an entry can leave a figure
 * absent instead of forcing zero. Paliers and LibellesPrestation carry plain lists, with Palier
 * taken from the Bo.Tarification namespace. The flags EstUnCredit, PossedeDesPrestations and
 * PossedeUneReprise sit beside the data they describe but are set independently of it. ItemVisible
 * is the only property whose definition supplies an extra starting delegate.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifTarification
{
    public class ComparatifTarificationItemModel : ModelAbstractBase
    {
        #region Properties

        /// <summary>
        /// Nullable, so a null duration and 0 remain distinct; any binding or arithmetic that uses
        /// it must handle the null case.
        /// </summary>
        public int? Duree
        {
            get { return GetValue(DureeProperty); }
            set { SetValue(DureeProperty, value); }
        }

        /// <summary>
        /// EstUnCredit is stored independently of which amounts are filled in, so an entry may hold
        /// MontantOptionAchatTTC or MontantDepotGarantieTTC whatever this flag says.
        /// </summary>
        public bool EstUnCredit
        {
            get { return GetValue(EstUnCreditProperty); }
            set { SetValue(EstUnCreditProperty, value); }
        }

        /// <summary>
        /// Index is the only number on the entry that is not nullable.
        /// </summary>
        public int Index
        {
            get { return GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        public bool ItemVisible
        {
            get { return GetValue(ItemVisibleProperty); }
            set { SetValue(ItemVisibleProperty, value); }
        }

        /// <summary>
        /// A List&lt;string&gt; rather than a BindableCollection, so adding labels in place reports
        /// no collection change; assigning a new list goes through SetValue instead.
        /// </summary>
        public List<string> LibellesPrestation
        {
            get { return GetValue(LibellesPrestationProperty); }
            set { SetValue(LibellesPrestationProperty, value); }
        }

        /// <summary>
        /// The TTC amounts are double?, so a missing figure is null. Summing them needs
        /// GetValueOrDefault or a null check, because lifted addition of 1000.0 and a null
        /// MontantRepriseTTC yields null, not 1000.0.
        /// </summary>
        public double? MontantApportTTC
        {
            get { return GetValue(MontantApportTTCProperty); }
            set { SetValue(MontantApportTTCProperty, value); }
        }

        public double? MontantDepotGarantieTTC
        {
            get { return GetValue(MontantDepotGarantieTTCProperty); }
            set { SetValue(MontantDepotGarantieTTCProperty, value); }
        }

        public double? MontantOptionAchatTTC
        {
            get { return GetValue(MontantOptionAchatTTCProperty); }
            set { SetValue(MontantOptionAchatTTCProperty, value); }
        }

        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        public double? MontantRepriseTTC
        {
            get { return GetValue(MontantRepriseTTCProperty); }
            set { SetValue(MontantRepriseTTCProperty, value); }
        }

        /// <summary>
        /// Like LibellesPrestation, this is a plain list whose inner changes go unobserved;
        /// PossedeDesPrestations is not derived from either list.
        /// </summary>
        public List<Palier> Paliers
        {
            get { return GetValue(PaliersProperty); }
            set { SetValue(PaliersProperty, value); }
        }

        public bool PossedeDesPrestations
        {
            get { return GetValue(PossedeDesPrestationsProperty); }
            set { SetValue(PossedeDesPrestationsProperty, value); }
        }

        /// <summary>
        /// PossedeUneReprise is not tied to MontantRepriseTTC here, so the code that fills the
        /// entry must set the flag and the amount together.
        /// </summary>
        public bool PossedeUneReprise
        {
            get { return GetValue(PossedeUneRepriseProperty); }
            set { SetValue(PossedeUneRepriseProperty, value); }
        }

        /// <summary>
        /// TotalAvecAssurance is a stored value, not computed from the other amounts on this entry.
        /// </summary>
        public double? TotalAvecAssurance
        {
            get { return GetValue(TotalAvecAssuranceProperty); }
            set { SetValue(TotalAvecAssuranceProperty, value); }
        }

        public string ProduitFinancementLibelle
        {
            get { return GetValue(ProduitFinancementLibelleProperty); }
            set { SetValue(ProduitFinancementLibelleProperty, value); }
        }

        #endregion

        #region Properties Definition

        private static readonly IPropertyDefinition<int?> DureeProperty = Property<ComparatifTarificationItemModel, int?>(x => x.Duree);
        private static readonly IPropertyDefinition<bool> EstUnCreditProperty = Property<ComparatifTarificationItemModel, bool>(x => x.EstUnCredit);
        private static readonly IPropertyDefinition<int> IndexProperty = Property<ComparatifTarificationItemModel, int>(x => x.Index);
        /// <summary>
        /// Only this definition passes a second argument, the delegate () =&gt; true, which
        /// supplies the value ItemVisible starts from before anything assigns it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ItemVisibleProperty = Property<ComparatifTarificationItemModel, bool>(x => x.ItemVisible, () => true);
        private static readonly IPropertyDefinition<List<string>> LibellesPrestationProperty = Property<ComparatifTarificationItemModel, List<string>>(x => x.LibellesPrestation);
        private static readonly IPropertyDefinition<double?> MontantApportTTCProperty = Property<ComparatifTarificationItemModel, double?>(x => x.MontantApportTTC);
        private static readonly IPropertyDefinition<double?> MontantDepotGarantieTTCProperty = Property<ComparatifTarificationItemModel, double?>(x => x.MontantDepotGarantieTTC);
        private static readonly IPropertyDefinition<double?> MontantOptionAchatTTCProperty = Property<ComparatifTarificationItemModel, double?>(x => x.MontantOptionAchatTTC);
        private static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = Property<ComparatifTarificationItemModel, double?>(x => x.MontantPrixAchatTTC);
        private static readonly IPropertyDefinition<double?> MontantRepriseTTCProperty = Property<ComparatifTarificationItemModel, double?>(x => x.MontantRepriseTTC);
        private static readonly IPropertyDefinition<List<Palier>> PaliersProperty = Property<ComparatifTarificationItemModel, List<Palier>>(x => x.Paliers);
        private static readonly IPropertyDefinition<bool> PossedeDesPrestationsProperty = Property<ComparatifTarificationItemModel, bool>(x => x.PossedeDesPrestations);
        private static readonly IPropertyDefinition<bool> PossedeUneRepriseProperty = Property<ComparatifTarificationItemModel, bool>(x => x.PossedeUneReprise);
        private static readonly IPropertyDefinition<double?> TotalAvecAssuranceProperty = Property<ComparatifTarificationItemModel, double?>(x => x.TotalAvecAssurance);
        private static readonly IPropertyDefinition<string> ProduitFinancementLibelleProperty = Property<ComparatifTarificationItemModel, string>(x => x.ProduitFinancementLibelle);

        #endregion
    }
}
