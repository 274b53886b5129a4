using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.CalculatriceFinanciere
{
    /// <summary>
    /// Modele de données dédié à la vue de la calculatrice financière
    /// </summary>
    public class CalculatriceFinanciereModel : ModelAbstractBase
    {
        #region Propriétés

        /// <summary>
        /// Determine si l'utilisateur a selectionné un credit ou non
        /// </summary>
        public bool EstUnCredit
        {
            // Reads the stored value, which starts as true through the default factory given to
            // EstUnCreditProperty, so a new model opens on the credit case until the view sets it
            // to false.
            get { return GetValue<bool>(EstUnCreditProperty); }
            // SetValue goes through the model framework rather than a backing field, so the view
            // bound to this property is notified of the change.
            set { SetValue<bool>(EstUnCreditProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le prix d'achat d'un produit
        /// </summary>
        public double MontantPrixAchat
        {
            // No default factory is given for this amount, so a new model starts at 0.0 and the
            // calculator has to cope with a zero price.
            get { return GetValue<double>(MontantPrixAchatProperty); }
            set { SetValue<double>(MontantPrixAchatProperty, value); }
        }

        /// <summary>
        /// Propriété représentant l'apport du client
        /// </summary>
        public double MontantApport
        {
            // The deposit is stored independently of the price; nothing here keeps it lower than
            // MontantPrixAchat.
            get { return GetValue<double>(MontantApportProperty); }
            set { SetValue<double>(MontantApportProperty, value); }
        }

        /// <summary>
        /// Propriété représentant la durée exprimé en nombre de mois
        /// </summary>
        public int Duree
        {
            // Duree is an int counting months, so a partial month cannot be stored; with no
            // default factory a new model starts at zero months.
            get { return GetValue<int>(DureeProperty); }
            set { SetValue<int>(DureeProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant des frais de dossier
        /// </summary>
        public string MontantFraisDossier
        {
            // Unlike the other amounts, the file fees are kept as a string, so the text typed in
            // the view is stored as is and any conversion to a number happens outside this model.
            get { return GetValue<string>(MontantFraisDossierProperty); }
            set { SetValue<string>(MontantFraisDossierProperty, value); }
        }

        /// <summary>
        /// Propriété représentant la mensualité souhaitée
        /// </summary>
        public double MontantMensualite
        {
            // The wanted monthly payment is stored as entered; this model does not derive it from
            // the rate, term or amount.
            get { return GetValue<double>(MontantMensualiteProperty); }
            set { SetValue<double>(MontantMensualiteProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le taux
        /// </summary>
        public double Taux
        {
            // The rate is a plain double with no unit enforced here, so the caller decides whether
            // it holds a percentage or a fraction.
            get { return GetValue<double>(TauxProperty); }
            set { SetValue<double>(TauxProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant du capital à financer
        /// </summary>
        public double MontantFinancement
        {
            // The financed capital is stored as its own value and is not recomputed from price
            // minus deposit when either of them changes.
            get { return GetValue<double>(MontantFinancementProperty); }
            set { SetValue<double>(MontantFinancementProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le cout du financement
        /// </summary>
        public double CoutFinancement
        {
            get { return GetValue<double>(CoutFinancementProperty); }
            set { SetValue<double>(CoutFinancementProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le cout total du financement
        /// </summary>
        public double CoutTotal
        {
            // CoutTotal and CoutFinancement are separate stored values; nothing in this model
            // keeps one consistent with the other.
            get { return GetValue<double>(CoutTotalProperty); }
            set { SetValue<double>(CoutTotalProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant du 1er loyer
        /// </summary>
        public double MontantPremierLoyer
        {
            // The first rent, the deposit and the buy-back value sit next to the credit amounts,
            // and EstUnCredit is what tells which set applies.
            get { return GetValue<double>(MontantPremierLoyerProperty); }
            set { SetValue<double>(MontantPremierLoyerProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant du dépot
        /// </summary>
        public double MontantDepot
        {
            get { return GetValue<double>(MontantDepotProperty); }
            set { SetValue<double>(MontantDepotProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant de la valeur de rachat
        /// </summary>
        public double MontantValeurRachat
        {
            // Defaults to 0.0 like the other amounts, since no default factory is supplied.
            get { return GetValue<double>(MontantValeurRachatProperty); }
            set { SetValue<double>(MontantValeurRachatProperty, value); }
        }

        #endregion

        #region Les propriétés du modele

        /// <summary>
        /// Definition de la propriété EstUnCredit
        /// </summary>
        private static readonly
            IPropertyDefinition<bool>
            EstUnCreditProperty = Property<CalculatriceFinanciereModel, bool>(x => x.EstUnCredit, () => true);

        /// <summary>
        /// Definition de la propriété MontantPrixAchat
        /// </summary>
        private static readonly IPropertyDefinition<double>
            MontantPrixAchatProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantPrixAchat);

        /// <summary>
        /// Definition de la propriété MontantApport
        /// </summary>
        private static readonly IPropertyDefinition<double>
            MontantApportProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantApport);

        /// <summary>
        /// Definition de la propriété Duree
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeProperty = Property<CalculatriceFinanciereModel, int>(x => x.Duree);

        /// <summary>
        /// Definition de la propriété MontantFraisDossier
        /// </summary>
        private static readonly
            IPropertyDefinition<string>
            MontantFraisDossierProperty = Property<CalculatriceFinanciereModel, string>(x => x.MontantFraisDossier);

        /// <summary>
        /// Definition de la propriété MontantMensualite
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            MontantMensualiteProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantMensualite);

        /// <summary>
        /// Definition de la propriété Taux
        /// </summary>
        private static readonly IPropertyDefinition<double> TauxProperty = Property<CalculatriceFinanciereModel, double>(x => x.Taux);

        /// <summary>
        /// Definition de la propriété MontantFinancement
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            MontantFinancementProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantFinancement);

        /// <summary>
        /// Definition de la propriété CoutFinancement
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            CoutFinancementProperty = Property<CalculatriceFinanciereModel, double>(x => x.CoutFinancement);

        /// <summary>
        /// Definition de la propriété CoutTotal
        /// </summary>
        private static readonly IPropertyDefinition<double> CoutTotalProperty = Property<CalculatriceFinanciereModel, double>(x => x.CoutTotal);

        /// <summary>
        /// Definition de la propriété MontantPremierLoyer
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            MontantPremierLoyerProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantPremierLoyer);

        /// <summary>
        /// Definition de la propriété MontantDepot
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantDepotProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantDepot);

        /// <summary>
        /// Definition de la propriété MontantValeurRachat
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            MontantValeurRachatProperty = Property<CalculatriceFinanciereModel, double>(x => x.MontantValeurRachat);

        #endregion
    }
}
