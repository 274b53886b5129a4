/*
 * Holds the state of the Tarification02 pricing screen as a flat set of bindable values with no
 * behaviour. It covers product and policy codes, financing amounts and rates, file-fee and pledge
 * settings, trade-in, future and buyback values, and the summary totals. Each value is declared as
 * a static property definition and read or written through the base class's GetValue and SetValue,
 * so storage and any change handling belong to that base. Several rates exist twice, once as the
 * typed text and once as a nullable number. The model never converts between such pairs or derives
 * any value from another; keeping them consistent falls to the code that fills it.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    /// <summary>
    /// Modèle de l'écran Tarification02 : produit, politiques de prix et de prestation, montants et taux du
    /// financement, frais de dossier, gage, reprise et récapitulatif. Les montants saisis sont tenus en texte.
    /// </summary>
    public class Tarification02Model : ModelAbstractBase
    {
        /// <summary>
        /// Apport is held as text, like the other typed-in amounts and rates below. An entry that
        /// is partial or not a number, such as "12,", is stored exactly as given, and turning it
        /// into a number is left to whoever reads it.
        /// </summary>
        public static readonly IPropertyDefinition<string> ApportProperty = Property<Tarification02Model, string>(x => x.Apport);

        /// <summary>
        /// These hold the codes of the allowed benefit and price policies, one string each. Their
        /// labels live in PolitiquePrestationLibelle and PolitiquePrixLibelle and are set
        /// separately, so a code and its label can disagree.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodePoliquePrestationPossibleProperty = Property<Tarification02Model, string>(x => x.CodePoliquePrestationPossible);

        public static readonly IPropertyDefinition<string> CodePoliquePrixPossibleProperty = Property<Tarification02Model, string>(x => x.CodePoliquePrixPossible);

        /// <summary>
        /// CodeSaisi keeps the text as entered, with no format or length check in this model.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodeSaisiProperty = Property<Tarification02Model, string>(x => x.CodeSaisi);

        /// <summary>
        /// This flag has no effect inside this class. Code that recomputes the duration must read
        /// it itself.
        /// </summary>
        public static readonly IPropertyDefinition<bool> ConserverDureeTotaleProperty = Property<Tarification02Model, bool>(x => x.ConserverDureeTotale);

        /// <summary>
        /// Both costs are nullable: null means no figure is available, which a plain double could
        /// not distinguish from a cost of 0.
        /// </summary>
        public static readonly IPropertyDefinition<double?> CoutMensuelADPProperty = Property<Tarification02Model, double?>(x => x.CoutMensuelADP);

        public static readonly IPropertyDefinition<double?> CoutTotaliteFinancementADPProperty = Property<Tarification02Model, double?>(x => x.CoutTotaliteFinancementADP);

        public static readonly IPropertyDefinition<bool> DoitSaisirInformationsRepriseProperty = Property<Tarification02Model, bool>(x => x.DoitSaisirInformationsReprise);

        /// <summary>
        /// The duration is nullable, so an empty field is null rather than 0. C# lifted arithmetic
        /// propagates null: with Duree null, Duree + 12 is also null. Code doing arithmetic on it
        /// should test HasValue first.
        /// </summary>
        public static readonly IPropertyDefinition<int?> DureeProperty = Property<Tarification02Model, int?>(x => x.Duree);

        public static readonly IPropertyDefinition<bool> EstTauxCibleProperty = Property<Tarification02Model, bool>(x => x.EstTauxCible);

        /// <summary>
        /// The fee bounds are nullable, and null means no bound is set. Nothing here clamps the
        /// total or the flat amount into the range. With bounds of 50 and 500, for example, a total
        /// of 800 is still stored and returned as 800.
        /// </summary>
        public static readonly IPropertyDefinition<double?> FraisDossierBorneMaxProperty = Property<Tarification02Model, double?>(x => x.FraisDossierBorneMax);

        public static readonly IPropertyDefinition<double?> FraisDossierBorneMinProperty = Property<Tarification02Model, double?>(x => x.FraisDossierBorneMin);

        /// <summary>
        /// The file-fee spreading and its limits are non-nullable ints, unlike the pledge spreading
        /// further down. An absent limit therefore cannot be told apart from 0 here, and this class
        /// does not keep Etalement between Min and Max.
        /// </summary>
        public static readonly IPropertyDefinition<int> FraisDossierEtalementProperty = Property<Tarification02Model, int>(x => x.FraisDossierEtalement);

        public static readonly IPropertyDefinition<int> FraisDossierEtalementMaxProperty = Property<Tarification02Model, int>(x => x.FraisDossierEtalementMax);

        public static readonly IPropertyDefinition<int> FraisDossierEtalementMinProperty = Property<Tarification02Model, int>(x => x.FraisDossierEtalementMin);

        /// <summary>
        /// The flat amount and the rate of the file fee are both nullable, so either can be absent
        /// while the other is set. The model does not choose between them.
        /// </summary>
        public static readonly IPropertyDefinition<double?> FraisDossierMontantForfaitaireProperty = Property<Tarification02Model, double?>(x => x.FraisDossierMontantForfaitaire);

        /// <summary>
        /// The total and the pre-tax total are independent doubles, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<double> FraisDossierMontantTotalProperty = Property<Tarification02Model, double>(x => x.FraisDossierMontantTotal);

        public static readonly IPropertyDefinition<double> FraisDossierMontantTotalHTProperty = Property<Tarification02Model, double>(x => x.FraisDossierMontantTotalHT);

        /// <summary>
        /// This value is text, while the fee rate next to it is a nullable number. The model keeps
        /// the two apart.
        /// </summary>
        public static readonly IPropertyDefinition<string> FraisDossierRestitutionCacherProperty = Property<Tarification02Model, string>(x => x.FraisDossierRestitutionCacher);

        public static readonly IPropertyDefinition<double?> FraisDossierTauxProperty = Property<Tarification02Model, double?>(x => x.FraisDossierTaux);

        /// <summary>
        /// The three pledge flags are independent. Nothing here makes AvecGageExonere and
        /// AvecGagePayant exclusive or ties them to AvecGage, so every combination of true and
        /// false can be stored.
        /// </summary>
        public static readonly IPropertyDefinition<bool> GestionGageAvecGageProperty = Property<Tarification02Model, bool>(x => x.GestionGageAvecGage);

        public static readonly IPropertyDefinition<bool> GestionGageAvecGageExonereProperty = Property<Tarification02Model, bool>(x => x.GestionGageAvecGageExonere);

        public static readonly IPropertyDefinition<bool> GestionGageAvecGagePayantProperty = Property<Tarification02Model, bool>(x => x.GestionGageAvecGagePayant);

        /// <summary>
        /// Pledge spreading and its limits are nullable, so each can be absent. As with file fees,
        /// nothing keeps Etalement within Min and Max.
        /// </summary>
        public static readonly IPropertyDefinition<int?> GestionGageEtalementProperty = Property<Tarification02Model, int?>(x => x.GestionGageEtalement);

        public static readonly IPropertyDefinition<int?> GestionGageEtalementMaxProperty = Property<Tarification02Model, int?>(x => x.GestionGageEtalementMax);

        public static readonly IPropertyDefinition<int?> GestionGageEtalementMinProperty = Property<Tarification02Model, int?>(x => x.GestionGageEtalementMin);

        public static readonly IPropertyDefinition<string> GestionGageFraisGageCodeProperty = Property<Tarification02Model, string>(x => x.GestionGageFraisGageCode);

        /// <summary>
        /// The global and per-period pledge amounts are stored separately. Neither is computed from
        /// the other or from the spreading, so changing GestionGageEtalement leaves both as they
        /// were.
        /// </summary>
        public static readonly IPropertyDefinition<double?> GestionGageMontantGlobalTTCProperty = Property<Tarification02Model, double?>(x => x.GestionGageMontantGlobalTTC);

        public static readonly IPropertyDefinition<double?> GestionGageMontantParPeriodeTTCProperty = Property<Tarification02Model, double?>(x => x.GestionGageMontantParPeriodeTTC);

        /// <summary>
        /// Nullable, so a missing mileage estimate is distinct from 0.
        /// </summary>
        public static readonly IPropertyDefinition<int?> KilometragePrevisionnelProperty = Property<Tarification02Model, int?>(x => x.KilometragePrevisionnel);

        /// <summary>
        /// The amount and the number of offered rents are non-nullable and kept apart. They are not
        /// multiplied or checked against each other here.
        /// </summary>
        public static readonly IPropertyDefinition<double> LoyersOffertsMontantProperty = Property<Tarification02Model, double>(x => x.LoyersOffertsMontant);

        public static readonly IPropertyDefinition<int> LoyersOffertsNombreProperty = Property<Tarification02Model, int>(x => x.LoyersOffertsNombre);

        public static readonly IPropertyDefinition<string> MethodeCotationProperty = Property<Tarification02Model, string>(x => x.MethodeCotation);

        /// <summary>
        /// MontantAFinancerTTC is a plain double while MontantPrixAchatTTC is nullable, so only the
        /// purchase price can report that it is not known.
        /// </summary>
        public static readonly IPropertyDefinition<double> MontantAFinancerTTCProperty = Property<Tarification02Model, double>(x => x.MontantAFinancerTTC);

        /// <summary>
        /// The deposit, purchase-option and first-rent amounts are text, and so are their matching
        /// rates further down (TauxDepotDeGarantieTTC, TauxOptionAchatTTC, TauxPremierLoyerTTC). No
        /// amount is derived from its rate here, or the reverse.
        /// </summary>
        public static readonly IPropertyDefinition<string> MontantDepotDeGarantieProperty = Property<Tarification02Model, string>(x => x.MontantDepotDeGarantie);

        public static readonly IPropertyDefinition<string> MontantOptionAchatTTCProperty = Property<Tarification02Model, string>(x => x.MontantOptionAchatTTC);

        /// <summary>
        /// The first rent is stored as text twice, with and without tax, and each version is set on
        /// its own.
        /// </summary>
        public static readonly IPropertyDefinition<string> MontantPremierLoyerProperty = Property<Tarification02Model, string>(x => x.MontantPremierLoyer);

        public static readonly IPropertyDefinition<string> MontantPremierLoyerHTProperty = Property<Tarification02Model, string>(x => x.MontantPremierLoyerHT);

        public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = Property<Tarification02Model, double?>(x => x.MontantPrixAchatTTC);

        /// <summary>
        /// The price-level code of the file is a plain string with no link to the
        /// NiveauPrixCodeSelectionne of any PrestationModel.
        /// </summary>
        public static readonly IPropertyDefinition<string> NiveauPrixCodeProperty = Property<Tarification02Model, string>(x => x.NiveauPrixCode);

        public static readonly IPropertyDefinition<string> OrganismeCotationProperty = Property<Tarification02Model, string>(x => x.OrganismeCotation);

        public static readonly IPropertyDefinition<string> PolitiquePrestationLibelleProperty = Property<Tarification02Model, string>(x => x.PolitiquePrestationLibelle);

        public static readonly IPropertyDefinition<string> PolitiquePrixLibelleProperty = Property<Tarification02Model, string>(x => x.PolitiquePrixLibelle);

        /// <summary>
        /// The commercial and financial product codes and the commercial label are independent
        /// strings, and no lookup connects them in this model.
        /// </summary>
        public static readonly IPropertyDefinition<string> ProduitCommercialCodeProperty = Property<Tarification02Model, string>(x => x.ProduitCommercialCode);

        public static readonly IPropertyDefinition<string> ProduitCommercialLibelleProperty = Property<Tarification02Model, string>(x => x.ProduitCommercialLibelle);

        public static readonly IPropertyDefinition<string> ProduitFinancierCodeProperty = Property<Tarification02Model, string>(x => x.ProduitFinancierCode);

        /// <summary>
        /// The trade-in amount and rate are text. DoitSaisirInformationsReprise and
        /// TypeEngagementRepriseCode are separate values that no member of this class reads.
        /// </summary>
        public static readonly IPropertyDefinition<string> RepriseTTCProperty = Property<Tarification02Model, string>(x => x.RepriseTTC);

        public static readonly IPropertyDefinition<string> StructureFinanciereCodeProperty = Property<Tarification02Model, string>(x => x.StructureFinanciereCode);

        /// <summary>
        /// This flag only records whether the option amount should follow the deposit amount.
        /// Setting MontantDepotDeGarantie here copies nothing into MontantOptionAchatTTC, whatever
        /// the flag holds.
        /// </summary>
        public static readonly IPropertyDefinition<bool> SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty = Property<Tarification02Model, bool>(x => x.SynchroniseMontantOptionAchatAvecMontantDepotGarantie);

        public static readonly IPropertyDefinition<string> TauxApportTTCProperty = Property<Tarification02Model, string>(x => x.TauxApportTTC);

        /// <summary>
        /// The scale rate is nullable. TauxPeriodique, declared further down, is a non-nullable
        /// double and cannot express that no periodic rate exists.
        /// </summary>
        public static readonly IPropertyDefinition<double?> TauxBaremeProperty = Property<Tarification02Model, double?>(x => x.TauxBareme);

        public static readonly IPropertyDefinition<string> TauxDepotDeGarantieTTCProperty = Property<Tarification02Model, string>(x => x.TauxDepotDeGarantieTTC);

        public static readonly IPropertyDefinition<string> TauxOptionAchatTTCProperty = Property<Tarification02Model, string>(x => x.TauxOptionAchatTTC);

        public static readonly IPropertyDefinition<double> TauxPeriodiqueProperty = Property<Tarification02Model, double>(x => x.TauxPeriodique);

        public static readonly IPropertyDefinition<string> TauxPremierLoyerTTCProperty = Property<Tarification02Model, string>(x => x.TauxPremierLoyerTTC);

        public static readonly IPropertyDefinition<string> TauxRepriseTTCProperty = Property<Tarification02Model, string>(x => x.TauxRepriseTTC);

        /// <summary>
        /// This is text, like FraisDossierRestitutionCacher, and neither is read by any member of
        /// this class.
        /// </summary>
        public static readonly IPropertyDefinition<string> TauxRestitutionCacherProperty = Property<Tarification02Model, string>(x => x.TauxRestitutionCacher);

        /// <summary>
        /// The TAEG, TEG and TICA rates as typed are kept as text in the Saisi properties, and as
        /// nullable numbers in TauxTaeg, TauxTeg and TauxTica. Each pair is independent, so editing
        /// TauxTAEGSaisi leaves TauxTaeg unchanged until other code writes it.
        /// </summary>
        public static readonly IPropertyDefinition<string> TauxTAEGSaisiProperty = Property<Tarification02Model, string>(x => x.TauxTAEGSaisi);

        public static readonly IPropertyDefinition<string> TauxTEGSaisiProperty = Property<Tarification02Model, string>(x => x.TauxTEGSaisi);

        public static readonly IPropertyDefinition<string> TauxTICASaisiProperty = Property<Tarification02Model, string>(x => x.TauxTICASaisi);

        /// <summary>
        /// TauxTaea is the only one of these four numeric rates with no typed-text counterpart.
        /// </summary>
        public static readonly IPropertyDefinition<double?> TauxTaeaProperty = Property<Tarification02Model, double?>(x => x.TauxTaea);

        public static readonly IPropertyDefinition<double?> TauxTaegProperty = Property<Tarification02Model, double?>(x => x.TauxTaeg);

        public static readonly IPropertyDefinition<double?> TauxTegProperty = Property<Tarification02Model, double?>(x => x.TauxTeg);

        public static readonly IPropertyDefinition<double?> TauxTicaProperty = Property<Tarification02Model, double?>(x => x.TauxTica);

        /// <summary>
        /// The summary totals cover with insurance, without insurance and insurance alone, each
        /// with and without tax, giving six independent doubles. None is recomputed when another
        /// changes, so a writer updating one must also set the others it affects.
        /// </summary>
        public static readonly IPropertyDefinition<double> TotalAvecAssuranceProperty = Property<Tarification02Model, double>(x => x.TotalAvecAssurance);

        public static readonly IPropertyDefinition<double> TotalAvecAssuranceHTProperty = Property<Tarification02Model, double>(x => x.TotalAvecAssuranceHT);

        public static readonly IPropertyDefinition<double> TotalHorsAssuranceProperty = Property<Tarification02Model, double>(x => x.TotalHorsAssurance);

        public static readonly IPropertyDefinition<double> TotalHorsAssuranceHTProperty = Property<Tarification02Model, double>(x => x.TotalHorsAssuranceHT);

        public static readonly IPropertyDefinition<double> TotalMontantAssurancesProperty = Property<Tarification02Model, double>(x => x.TotalMontantAssurances);

        public static readonly IPropertyDefinition<double> TotalMontantAssurancesHTProperty = Property<Tarification02Model, double>(x => x.TotalMontantAssurancesHT);

        /// <summary>
        /// These are free strings with no checked set of values, and setting either changes nothing
        /// else in the model.
        /// </summary>
        public static readonly IPropertyDefinition<string> TypeEngagementRepriseCodeProperty = Property<Tarification02Model, string>(x => x.TypeEngagementRepriseCode);

        public static readonly IPropertyDefinition<string> TypePolitiqueFiltreCodeProperty = Property<Tarification02Model, string>(x => x.TypePolitiqueFiltreCode);

        /// <summary>
        /// Future and buyback values are text, in tax-inclusive and tax-exclusive forms and in _SDG
        /// forms. The model stores each as given and derives none from another.
        /// </summary>
        public static readonly IPropertyDefinition<string> ValeurFutureAvecOptionTtcProperty = Property<Tarification02Model, string>(x => x.ValeurFutureAvecOptionTtc);

        public static readonly IPropertyDefinition<string> ValeurFutureBruteTtcProperty = Property<Tarification02Model, string>(x => x.ValeurFutureBruteTtc);

        public static readonly IPropertyDefinition<string> ValeurFuturePersoSocieteGestionTtcProperty = Property<Tarification02Model, string>(x => x.ValeurFuturePersoSocieteGestionTtc);

        public static readonly IPropertyDefinition<string> ValeurFuturesPersoPartenaireTtcProperty = Property<Tarification02Model, string>(x => x.ValeurFuturesPersoPartenaireTtc);

        public static readonly IPropertyDefinition<string> ValeurRachat_HTProperty = Property<Tarification02Model, string>(x => x.ValeurRachat_HT);

        public static readonly IPropertyDefinition<string> ValeurRachat_HT_SDGProperty = Property<Tarification02Model, string>(x => x.ValeurRachat_HT_SDG);

        public static readonly IPropertyDefinition<string> ValeurRachat_TTCProperty = Property<Tarification02Model, string>(x => x.ValeurRachat_TTC);

        public static readonly IPropertyDefinition<string> ValeurRachat_TTC_SDGProperty = Property<Tarification02Model, string>(x => x.ValeurRachat_TTC_SDG);

        /// <summary>
        /// Every property below follows this pattern: the getter returns the value stored for its
        /// definition and the setter passes the value to SetValue. Adding a property therefore
        /// needs both a static definition and this pair, with the definition's lambda pointing back
        /// at the property.
        /// </summary>
        public string Apport
        {
            get { return GetValue(ApportProperty); }
            set { SetValue(ApportProperty, value); }
        }

        public string CodePoliquePrestationPossible
        {
            get { return GetValue(CodePoliquePrestationPossibleProperty); }
            set { SetValue(CodePoliquePrestationPossibleProperty, value); }
        }

        public string CodePoliquePrixPossible
        {
            get { return GetValue(CodePoliquePrixPossibleProperty); }
            set { SetValue(CodePoliquePrixPossibleProperty, value); }
        }

        public string CodeSaisi
        {
            get { return GetValue(CodeSaisiProperty); }
            set { SetValue(CodeSaisiProperty, value); }
        }

        public bool ConserverDureeTotale
        {
            get { return GetValue(ConserverDureeTotaleProperty); }
            set { SetValue(ConserverDureeTotaleProperty, value); }
        }

        public double? CoutMensuelADP
        {
            get { return GetValue(CoutMensuelADPProperty); }
            set { SetValue(CoutMensuelADPProperty, value); }
        }

        public double? CoutTotaliteFinancementADP
        {
            get { return GetValue(CoutTotaliteFinancementADPProperty); }
            set { SetValue(CoutTotaliteFinancementADPProperty, value); }
        }

        public bool DoitSaisirInformationsReprise
        {
            get { return GetValue(DoitSaisirInformationsRepriseProperty); }
            set { SetValue(DoitSaisirInformationsRepriseProperty, value); }
        }

        /// <summary>
        /// Assigning null clears the duration. Because the type is int?, a null from the UI reaches
        /// the store unchanged rather than becoming 0.
        /// </summary>
        public int? Duree
        {
            get { return GetValue(DureeProperty); }
            set { SetValue(DureeProperty, value); }
        }

        public bool EstTauxCible
        {
            get { return GetValue(EstTauxCibleProperty); }
            set { SetValue(EstTauxCibleProperty, value); }
        }

        public double? FraisDossierBorneMax
        {
            get { return GetValue(FraisDossierBorneMaxProperty); }
            set { SetValue(FraisDossierBorneMaxProperty, value); }
        }

        public double? FraisDossierBorneMin
        {
            get { return GetValue(FraisDossierBorneMinProperty); }
            set { SetValue(FraisDossierBorneMinProperty, value); }
        }

        public int FraisDossierEtalement
        {
            get { return GetValue(FraisDossierEtalementProperty); }
            set { SetValue(FraisDossierEtalementProperty, value); }
        }

        public int FraisDossierEtalementMax
        {
            get { return GetValue(FraisDossierEtalementMaxProperty); }
            set { SetValue(FraisDossierEtalementMaxProperty, value); }
        }

        public int FraisDossierEtalementMin
        {
            get { return GetValue(FraisDossierEtalementMinProperty); }
            set { SetValue(FraisDossierEtalementMinProperty, value); }
        }

        public double? FraisDossierMontantForfaitaire
        {
            get { return GetValue(FraisDossierMontantForfaitaireProperty); }
            set { SetValue(FraisDossierMontantForfaitaireProperty, value); }
        }

        /// <summary>
        /// FraisDossierMontantTotal is a plain double, so unlike the nullable flat amount and rate,
        /// reading it always yields a number.
        /// </summary>
        public double FraisDossierMontantTotal
        {
            get { return GetValue(FraisDossierMontantTotalProperty); }
            set { SetValue(FraisDossierMontantTotalProperty, value); }
        }

        public double FraisDossierMontantTotalHT
        {
            get { return GetValue(FraisDossierMontantTotalHTProperty); }
            set { SetValue(FraisDossierMontantTotalHTProperty, value); }
        }

        public string FraisDossierRestitutionCacher
        {
            get { return GetValue(FraisDossierRestitutionCacherProperty); }
            set { SetValue(FraisDossierRestitutionCacherProperty, value); }
        }

        public double? FraisDossierTaux
        {
            get { return GetValue(FraisDossierTauxProperty); }
            set { SetValue(FraisDossierTauxProperty, value); }
        }

        /// <summary>
        /// Reading one pledge flag says nothing about the other two. Code deciding between an
        /// exempt and a paid pledge has to look at each flag.
        /// </summary>
        public bool GestionGageAvecGage
        {
            get { return GetValue(GestionGageAvecGageProperty); }
            set { SetValue(GestionGageAvecGageProperty, value); }
        }

        public bool GestionGageAvecGageExonere
        {
            get { return GetValue(GestionGageAvecGageExonereProperty); }
            set { SetValue(GestionGageAvecGageExonereProperty, value); }
        }

        public bool GestionGageAvecGagePayant
        {
            get { return GetValue(GestionGageAvecGagePayantProperty); }
            set { SetValue(GestionGageAvecGagePayantProperty, value); }
        }

        public int? GestionGageEtalement
        {
            get { return GetValue(GestionGageEtalementProperty); }
            set { SetValue(GestionGageEtalementProperty, value); }
        }

        public int? GestionGageEtalementMax
        {
            get { return GetValue(GestionGageEtalementMaxProperty); }
            set { SetValue(GestionGageEtalementMaxProperty, value); }
        }

        public int? GestionGageEtalementMin
        {
            get { return GetValue(GestionGageEtalementMinProperty); }
            set { SetValue(GestionGageEtalementMinProperty, value); }
        }

        public string GestionGageFraisGageCode
        {
            get { return GetValue(GestionGageFraisGageCodeProperty); }
            set { SetValue(GestionGageFraisGageCodeProperty, value); }
        }

        public double? GestionGageMontantGlobalTTC
        {
            get { return GetValue(GestionGageMontantGlobalTTCProperty); }
            set { SetValue(GestionGageMontantGlobalTTCProperty, value); }
        }

        public double? GestionGageMontantParPeriodeTTC
        {
            get { return GetValue(GestionGageMontantParPeriodeTTCProperty); }
            set { SetValue(GestionGageMontantParPeriodeTTCProperty, value); }
        }

        public int? KilometragePrevisionnel
        {
            get { return GetValue(KilometragePrevisionnelProperty); }
            set { SetValue(KilometragePrevisionnelProperty, value); }
        }

        public double LoyersOffertsMontant
        {
            get { return GetValue(LoyersOffertsMontantProperty); }
            set { SetValue(LoyersOffertsMontantProperty, value); }
        }

        public int LoyersOffertsNombre
        {
            get { return GetValue(LoyersOffertsNombreProperty); }
            set { SetValue(LoyersOffertsNombreProperty, value); }
        }

        public string MethodeCotation
        {
            get { return GetValue(MethodeCotationProperty); }
            set { SetValue(MethodeCotationProperty, value); }
        }

        public double MontantAFinancerTTC
        {
            get { return GetValue(MontantAFinancerTTCProperty); }
            set { SetValue(MontantAFinancerTTCProperty, value); }
        }

        /// <summary>
        /// Text amounts are returned exactly as stored, including null, empty or whitespace text.
        /// Callers that parse them must handle those cases themselves.
        /// </summary>
        public string MontantDepotDeGarantie
        {
            get { return GetValue(MontantDepotDeGarantieProperty); }
            set { SetValue(MontantDepotDeGarantieProperty, value); }
        }

        public string MontantOptionAchatTTC
        {
            get { return GetValue(MontantOptionAchatTTCProperty); }
            set { SetValue(MontantOptionAchatTTCProperty, value); }
        }

        public string MontantPremierLoyer
        {
            get { return GetValue(MontantPremierLoyerProperty); }
            set { SetValue(MontantPremierLoyerProperty, value); }
        }

        public string MontantPremierLoyerHT
        {
            get { return GetValue(MontantPremierLoyerHTProperty); }
            set { SetValue(MontantPremierLoyerHTProperty, value); }
        }

        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        public string NiveauPrixCode
        {
            get { return GetValue(NiveauPrixCodeProperty); }
            set { SetValue(NiveauPrixCodeProperty, value); }
        }

        public string OrganismeCotation
        {
            get { return GetValue(OrganismeCotationProperty); }
            set { SetValue(OrganismeCotationProperty, value); }
        }

        public string PolitiquePrestationLibelle
        {
            get { return GetValue(PolitiquePrestationLibelleProperty); }
            set { SetValue(PolitiquePrestationLibelleProperty, value); }
        }

        public string PolitiquePrixLibelle
        {
            get { return GetValue(PolitiquePrixLibelleProperty); }
            set { SetValue(PolitiquePrixLibelleProperty, value); }
        }

        public string ProduitCommercialCode
        {
            get { return GetValue(ProduitCommercialCodeProperty); }
            set { SetValue(ProduitCommercialCodeProperty, value); }
        }

        public string ProduitCommercialLibelle
        {
            get { return GetValue(ProduitCommercialLibelleProperty); }
            set { SetValue(ProduitCommercialLibelleProperty, value); }
        }

        public string ProduitFinancierCode
        {
            get { return GetValue(ProduitFinancierCodeProperty); }
            set { SetValue(ProduitFinancierCodeProperty, value); }
        }

        public string RepriseTTC
        {
            get { return GetValue(RepriseTTCProperty); }
            set { SetValue(RepriseTTCProperty, value); }
        }

        public string StructureFinanciereCode
        {
            get { return GetValue(StructureFinanciereCodeProperty); }
            set { SetValue(StructureFinanciereCodeProperty, value); }
        }

        /// <summary>
        /// The getter only reports the stored flag. No member reacts when it turns true, so any
        /// synchronisation has to be triggered by the caller.
        /// </summary>
        public bool SynchroniseMontantOptionAchatAvecMontantDepotGarantie
        {
            get { return GetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty); }
            set { SetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty, value); }
        }

        public string TauxApportTTC
        {
            get { return GetValue(TauxApportTTCProperty); }
            set { SetValue(TauxApportTTCProperty, value); }
        }

        public double? TauxBareme
        {
            get { return GetValue(TauxBaremeProperty); }
            set { SetValue(TauxBaremeProperty, value); }
        }

        public string TauxDepotDeGarantieTTC
        {
            get { return GetValue(TauxDepotDeGarantieTTCProperty); }
            set { SetValue(TauxDepotDeGarantieTTCProperty, value); }
        }

        public string TauxOptionAchatTTC
        {
            get { return GetValue(TauxOptionAchatTTCProperty); }
            set { SetValue(TauxOptionAchatTTCProperty, value); }
        }

        public double TauxPeriodique
        {
            get { return GetValue(TauxPeriodiqueProperty); }
            set { SetValue(TauxPeriodiqueProperty, value); }
        }

        public string TauxPremierLoyerTTC
        {
            get { return GetValue(TauxPremierLoyerTTCProperty); }
            set { SetValue(TauxPremierLoyerTTCProperty, value); }
        }

        public string TauxRepriseTTC
        {
            get { return GetValue(TauxRepriseTTCProperty); }
            set { SetValue(TauxRepriseTTCProperty, value); }
        }

        public string TauxRestitutionCacher
        {
            get { return GetValue(TauxRestitutionCacherProperty); }
            set { SetValue(TauxRestitutionCacherProperty, value); }
        }

        public string TauxTAEGSaisi
        {
            get { return GetValue(TauxTAEGSaisiProperty); }
            set { SetValue(TauxTAEGSaisiProperty, value); }
        }

        public string TauxTEGSaisi
        {
            get { return GetValue(TauxTEGSaisiProperty); }
            set { SetValue(TauxTEGSaisiProperty, value); }
        }

        public string TauxTICASaisi
        {
            get { return GetValue(TauxTICASaisiProperty); }
            set { SetValue(TauxTICASaisiProperty, value); }
        }

        /// <summary>
        /// TauxTaea returns null when no value was set. It has no typed text to fall back on,
        /// unlike TauxTaeg and the rates after it.
        /// </summary>
        public double? TauxTaea
        {
            get { return GetValue(TauxTaeaProperty); }
            set { SetValue(TauxTaeaProperty, value); }
        }

        public double? TauxTaeg
        {
            get { return GetValue(TauxTaegProperty); }
            set { SetValue(TauxTaegProperty, value); }
        }

        public double? TauxTeg
        {
            get { return GetValue(TauxTegProperty); }
            set { SetValue(TauxTegProperty, value); }
        }

        public double? TauxTica
        {
            get { return GetValue(TauxTicaProperty); }
            set { SetValue(TauxTicaProperty, value); }
        }

        /// <summary>
        /// Setting any total through its accessor leaves the other five totals exactly as they
        /// were.
        /// </summary>
        public double TotalAvecAssurance
        {
            get { return GetValue(TotalAvecAssuranceProperty); }
            set { SetValue(TotalAvecAssuranceProperty, value); }
        }

        public double TotalAvecAssuranceHT
        {
            get { return GetValue(TotalAvecAssuranceHTProperty); }
            set { SetValue(TotalAvecAssuranceHTProperty, value); }
        }

        public double TotalHorsAssurance
        {
            get { return GetValue(TotalHorsAssuranceProperty); }
            set { SetValue(TotalHorsAssuranceProperty, value); }
        }

        public double TotalHorsAssuranceHT
        {
            get { return GetValue(TotalHorsAssuranceHTProperty); }
            set { SetValue(TotalHorsAssuranceHTProperty, value); }
        }

        public double TotalMontantAssurances
        {
            get { return GetValue(TotalMontantAssurancesProperty); }
            set { SetValue(TotalMontantAssurancesProperty, value); }
        }

        public double TotalMontantAssurancesHT
        {
            get { return GetValue(TotalMontantAssurancesHTProperty); }
            set { SetValue(TotalMontantAssurancesHTProperty, value); }
        }

        public string TypeEngagementRepriseCode
        {
            get { return GetValue(TypeEngagementRepriseCodeProperty); }
            set { SetValue(TypeEngagementRepriseCodeProperty, value); }
        }

        public string TypePolitiqueFiltreCode
        {
            get { return GetValue(TypePolitiqueFiltreCodeProperty); }
            set { SetValue(TypePolitiqueFiltreCodeProperty, value); }
        }

        public string ValeurFutureAvecOptionTtc
        {
            get { return GetValue(ValeurFutureAvecOptionTtcProperty); }
            set { SetValue(ValeurFutureAvecOptionTtcProperty, value); }
        }

        public string ValeurFutureBruteTtc
        {
            get { return GetValue(ValeurFutureBruteTtcProperty); }
            set { SetValue(ValeurFutureBruteTtcProperty, value); }
        }

        public string ValeurFuturePersoSocieteGestionTtc
        {
            get { return GetValue(ValeurFuturePersoSocieteGestionTtcProperty); }
            set { SetValue(ValeurFuturePersoSocieteGestionTtcProperty, value); }
        }

        public string ValeurFuturesPersoPartenaireTtc
        {
            get { return GetValue(ValeurFuturesPersoPartenaireTtcProperty); }
            set { SetValue(ValeurFuturesPersoPartenaireTtcProperty, value); }
        }

        /// <summary>
        /// The buyback values, with and without tax and in their _SDG forms, are never checked
        /// against one another. Each getter returns just the text last given to its own setter.
        /// </summary>
        public string ValeurRachat_HT
        {
            get { return GetValue(ValeurRachat_HTProperty); }
            set { SetValue(ValeurRachat_HTProperty, value); }
        }

        public string ValeurRachat_HT_SDG
        {
            get { return GetValue(ValeurRachat_HT_SDGProperty); }
            set { SetValue(ValeurRachat_HT_SDGProperty, value); }
        }

        public string ValeurRachat_TTC
        {
            get { return GetValue(ValeurRachat_TTCProperty); }
            set { SetValue(ValeurRachat_TTCProperty, value); }
        }

        public string ValeurRachat_TTC_SDG
        {
            get { return GetValue(ValeurRachat_TTC_SDGProperty); }
            set { SetValue(ValeurRachat_TTC_SDGProperty, value); }
        }
    }
}
