/*
 * Computes, for one financing request, a tax-saving comparison across three columns: cash, credit
 * and Loa. The constructor reads the request's amounts once from the financial-engine context
 * through Initialisation, which also fills a placeholder table holding only row labels.
 * ModifierSaisies then takes the user's durations, rates and CO2. When the credit rate, tax rate
 * and both durations are positive, it recomputes the credit instalment, the depreciation ceiling
 * and a seven-row result table, where later rows are built from earlier ones. Results are exposed
 * through read-only properties, and TableauResutat is replaced as a whole on each run.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using System;
    using System.Collections.Generic;
    using Caliburn.PresentationFramework;
    using Pribenia.Tortetec.Metier.Financier;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.ComparatifEconomieImpot;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifEconomieImpot;

    /// <summary>
    /// Registered as transient with the container, so each resolution builds a new instance and
    /// runs Initialisation again against the injected dossier context.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.AvailableFromInterfacesAndClass)]
    public class SimulateurComparatifEconomieImpot
    {
        private readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Obtained once in the constructor from the dossier context; Initialisation reads the
        /// request (asset, tariff, service metadata) through it.
        /// </summary>
        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;
        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Set once in Initialisation from the asset nature; it chooses HT or TTC source amounts
        /// there and the credit formula in GetSortieTresorerie.
        /// </summary>
        private bool EstVUL;

        public SimulateurComparatifEconomieImpot(
            IApplicationDateTime applicationDateTime,
            IReferentielRepository referentielRepository,
            IMontageDossierContext montageDossierContext)
        {
            // Every dependency is checked before any is stored, so a null argument fails before
            // Initialisation touches the context.
            if (applicationDateTime is null)
            {
                throw new ArgumentNullException(nameof(applicationDateTime));
            }

            if (referentielRepository is null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            if (montageDossierContext is null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }

            ApplicationDateTime = applicationDateTime;
            ReferentielRepository = referentielRepository;
            // Must be assigned before Initialisation, which dereferences it straight away.
            MoteurFinancierContextProvider = montageDossierContext.GetMoteurFinancierContextProvider();
            // Runs last because it needs both ReferentielRepository and
            // MoteurFinancierContextProvider already set.
            Initialisation();
        }

        public int Co2 { get; private set; }

        public int DureeAmortissement { get; private set; }

        public int DureeFinancement { get; private set; }

        public int DureeUtilisation { get; private set; }

        public double MontantApport { get; private set; }

        public double MontantDepot { get; private set; }

        public double MontantFinancement { get; private set; }

        public double MontantLoyers { get; private set; }

        public double MontantMensualite { get; private set; }

        public double MontantOptionAchat { get; private set; }

        /// <summary>
        /// Comes from one of two referential parameters chosen by Co2; reintegration applies to the
        /// part of the purchase price above it.
        /// </summary>
        public double MontantPlafondAmortissement { get; private set; }

        public double MontantPremierLoyer { get; private set; }

        public double MontantPrixAchat { get; private set; }

        public INatureBien NatureBien { get; private set; }

        /// <summary>
        /// Holds seven rows in a fixed order; Initialisation sets label-only rows, and
        /// GenerationTableauResultat assigns a new computed collection instead of changing the
        /// existing one.
        /// </summary>
        public BindableCollection<ComparatifEconomieImpotItemModel> TableauResutat { get; private set; }

        public double TauxCredit { get; private set; }

        public double TauxImposition { get; private set; }

        /// <summary>
        /// Filled from the tariff's TEG rate in Initialisation.
        /// </summary>
        public double TauxLoa { get; private set; }

        /// <summary>
        /// The new inputs are stored and the instalment is cleared first, so when the guard below
        /// fails the instalment reads zero while TableauResutat keeps its previous rows.
        /// </summary>
        public void ModifierSaisies(
            int dureeUtilisation,
            int dureeAmortissement,
            double tauxImposition,
            double tauxCredit,
            int co2)
        {
            TauxCredit = tauxCredit;
            TauxImposition = tauxImposition;
            Co2 = co2;
            DureeAmortissement = dureeAmortissement;
            DureeUtilisation = dureeUtilisation;
            TauxImposition = tauxImposition;
            MontantMensualite = 0;

            // Positive durations protect the divisions by DureeAmortissement in GetAmortissement
            // and GetReintegration; Co2 is not checked, and zero or below simply selects the
            // second ceiling.
            if (TauxCredit > 0 && TauxImposition > 0 && DureeAmortissement > 0 && DureeUtilisation > 0)
            {
                // The instalment feeds cash outflow and financial costs, and the ceiling feeds
                // reintegration, so both are refreshed before the table is built.
                GetMensualiteCredit();
                GetPlafondAmortissement();
                GenerationTableauResultat();
            }
        }

        /// <summary>
        /// Depreciation and reintegration are computed before tolerated depreciation and deductible
        /// charges, which in turn come before the tax saving, since later rows read earlier ones.
        /// The collection order matches EconomieImpotItemsParDefaut so the labels line up.
        /// </summary>
        private void GenerationTableauResultat()
        {
            var sortieTresorerie = GetSortieTresorerie();
            var amortissement = GetAmortissement();
            var reintegration = GetReintegration();
            var amortissementTolere = GetAmortissementTolere(amortissement, reintegration);
            var fraisFinancier = GetFraisFinancier();
            var chargesFiscaleDeductible = GetChargesFiscaleDeductible(amortissement, reintegration, sortieTresorerie, fraisFinancier);
            var economieImpot = GetEconomieImpot(chargesFiscaleDeductible);

            var economieImpotItems = new BindableCollection<ComparatifEconomieImpotItemModel>
            {
                sortieTresorerie,
                amortissement,
                reintegration,
                amortissementTolere,
                fraisFinancier,
                chargesFiscaleDeductible,
                economieImpot
            };

            TableauResutat = economieImpotItems;
        }

        /// <summary>
        /// Label-only rows in the same order as the computed table; amounts keep their defaults and
        /// only the last row is flagged EstDernierLigne, as GetEconomieImpot does for the computed
        /// row.
        /// </summary>
        protected BindableCollection<ComparatifEconomieImpotItemModel> EconomieImpotItemsParDefaut()
        {
            return new BindableCollection<ComparatifEconomieImpotItemModel>
            {
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.SortieTresorerie
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.Amortissement
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.Reintegration
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.AmortissementTolere
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.FraisFinancier
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.ChargesFiscaleDeductible
                    },
                 new()
                    {
                        Description = ComparatifEconomieImpotResource.EconomieImpot,
                        EstDernierLigne = true
                    }
            };
        }

        protected ComparatifEconomieImpotItemModel GetAmortissement()
        {
            // Depreciation is prorated over usage: price 30000, usage 36 and depreciation 60 give
            // truncate(30000 × 36 / 60) = 18000. When usage exceeds the depreciation period, the
            // full price is taken. The Loa column stays 0.
            var montantAmortissmentCreditLoa = DureeUtilisation > DureeAmortissement
                ? MontantPrixAchat
                : Math.Truncate(MontantPrixAchat * DureeUtilisation / DureeAmortissement);

            return new ComparatifEconomieImpotItemModel
            {
                 Description = ComparatifEconomieImpotResource.Amortissement,
                 MontantCash = montantAmortissmentCreditLoa,
                 MontantCredit = montantAmortissmentCreditLoa,
                 MontantLoa = 0
            };
        }

        protected ComparatifEconomieImpotItemModel GetAmortissementTolere(ComparatifEconomieImpotItemModel amortissement, ComparatifEconomieImpotItemModel reintegration)
        {
            var amortissementTolere = new ComparatifEconomieImpotItemModel();

            amortissementTolere.Description = ComparatifEconomieImpotResource.AmortissementTolere;

            // A missing input row yields a row carrying only its label, with amounts left at their
            // defaults.
            if (amortissement is null || reintegration is null)
            {
                return amortissementTolere;
            }

            // Depreciation minus its reintegrated part, for example 18000 − 6000 = 12000; Loa has
            // no depreciation, so it is 0.
            amortissementTolere.MontantCash = amortissement.MontantCash - reintegration.MontantCash;
            amortissementTolere.MontantCredit = amortissement.MontantCredit - reintegration.MontantCredit;
            amortissementTolere.MontantLoa = 0;

            return amortissementTolere;
        }

        protected ComparatifEconomieImpotItemModel GetChargesFiscaleDeductible(ComparatifEconomieImpotItemModel amortissement, ComparatifEconomieImpotItemModel reintegration, ComparatifEconomieImpotItemModel sortieTresorerie, ComparatifEconomieImpotItemModel fraisFinancier)
        {
            var chargesFiscaleDeductible = new ComparatifEconomieImpotItemModel();

            chargesFiscaleDeductible.Description = ComparatifEconomieImpotResource.ChargesFiscaleDeductible;

            if (amortissement is null || reintegration is null || sortieTresorerie is null || fraisFinancier is null)
            {
                return chargesFiscaleDeductible;
            }

            // Cash deducts tolerated depreciation only, and credit adds the interest from
            // fraisFinancier. Loa starts from the lease outflow, removes the deposit that
            // GetSortieTresorerie added into it, then removes the Loa reintegration.
            chargesFiscaleDeductible.MontantCash = amortissement.MontantCash - reintegration.MontantCash;
            chargesFiscaleDeductible.MontantCredit = amortissement.MontantCredit - reintegration.MontantCredit + fraisFinancier.MontantCredit;
            chargesFiscaleDeductible.MontantLoa = sortieTresorerie.MontantLoa - MontantDepot - reintegration.MontantLoa;

            return chargesFiscaleDeductible;
        }

        protected ComparatifEconomieImpotItemModel GetEconomieImpot(ComparatifEconomieImpotItemModel chargesFiscaleDeductible)
        {
            var economieImpot = new ComparatifEconomieImpotItemModel();

            economieImpot.Description = ComparatifEconomieImpotResource.EconomieImpot;

            if (chargesFiscaleDeductible is null)
            {
                return economieImpot;
            }

            // The local is named tauxCredit but holds TauxImposition as a fraction: with 25,
            // charges of 12000 give truncate(12000 × 0.25) = 3000. Math.Truncate rounds toward
            // zero, so negative charges give a negative saving rounded toward zero.
            var tauxCredit = TauxImposition / 100;

            economieImpot.MontantCash = Math.Truncate(chargesFiscaleDeductible.MontantCash * tauxCredit);
            economieImpot.MontantCredit = Math.Truncate(chargesFiscaleDeductible.MontantCredit * tauxCredit);
            economieImpot.MontantLoa = Math.Truncate(chargesFiscaleDeductible.MontantLoa * tauxCredit);
            // Marks this row as the table's final one, the same way the default table's last row
            // is marked.
            economieImpot.EstDernierLigne = true;

            return economieImpot;
        }

        protected ComparatifEconomieImpotItemModel GetFraisFinancier()
        {
            // Interest on the credit is the total repaid minus the amount financed: an instalment
            // of 500 over 48 months is 24000, minus 22000 financed, giving 2000. Cash and Loa
            // carry no financial cost here.
            return new()
            {
                Description = ComparatifEconomieImpotResource.FraisFinancier,
                MontantCash = 0,
                MontantCredit = Math.Truncate((MontantMensualite * DureeFinancement) - MontantFinancement),
                MontantLoa = 0
            };
        }

        protected void GetMensualiteCredit()
        {
            // Insurance is fixed at zero, and only the instalment returned by the financial
            // primitive is kept. The primitive uses MontantFinancement, TauxCredit and
            // DureeFinancement as they stand at call time.
            const double montantAssuranceParMois = 0.0d;

            var coutCredit = 0d;
            MontantMensualite = PrimitivesFinancieres.O_PRIBENIACreditMensualite(MontantFinancement, TauxCredit, DureeFinancement, montantAssuranceParMois, out coutCredit);
        }

        private void GetPlafondAmortissement()
        {
            var montantPlafond = 0d;

            // A value strictly above 200 selects the first parameter. A value of 200 or below,
            // including a missing CO2 read as 0, selects the second.
            if (Co2 > 200)
            {
                ReferentielRepository.ParametreContainer.EconomiePremierPlafondAmortissementSimulation.Value.TryCast<double>(out montantPlafond);
            }
            else
            {
                ReferentielRepository.ParametreContainer.EconomieSecondPlafondAmortissementSimulation.Value.TryCast<double>(out montantPlafond);
            }

            MontantPlafondAmortissement = montantPlafond;
        }

        protected ComparatifEconomieImpotItemModel GetReintegration()
        {
            double montantReintegrationCash = 0;
            double montantReintegrationCredit = 0;
            double montantReintegrationLoa = 0;

            // Light commercial vehicles get no reintegration in any column. Otherwise the excess
            // of price over ceiling is reintegrated: price 40000, ceiling 30000, usage 36 and
            // depreciation 60 give truncate(10000 × 36 / 60) = 6000 for cash and credit.
            if (!ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(NatureBien))
            {
                montantReintegrationCash = montantReintegrationCredit = Math.Truncate(Math.Max(0, MontantPrixAchat - MontantPlafondAmortissement) * Math.Min(DureeUtilisation, DureeAmortissement) / DureeAmortissement);

                // The Loa column prorates the same excess over a fixed 60 instead of
                // DureeAmortissement and does not cap usage. So usage 72 gives 10000 × 72 / 60 =
                // 12000, while cash and credit stay capped at 10000.
                montantReintegrationLoa = Math.Truncate(Math.Max(0, MontantPrixAchat - MontantPlafondAmortissement) * DureeUtilisation / 60);
            }

            return new ComparatifEconomieImpotItemModel
            {
                Description = ComparatifEconomieImpotResource.Reintegration,
                MontantCash = montantReintegrationCash,
                MontantCredit = montantReintegrationCredit,
                MontantLoa = montantReintegrationLoa
            };
        }

        protected ComparatifEconomieImpotItemModel GetSortieTresorerie()
        {
            var sortieTresorerie = new ComparatifEconomieImpotItemModel();

            sortieTresorerie.Description = ComparatifEconomieImpotResource.SortieTresorerie;

            // Paying cash means the full price leaves treasury.
            sortieTresorerie.MontantCash = MontantPrixAchat;

            // For a light commercial vehicle: all instalments plus the part of the price not
            // financed, for example 500 × 48 + 30000 − 22000 = 32000. Otherwise: the down payment
            // plus all instalments.
            if (EstVUL)
            {
                sortieTresorerie.MontantCredit = Math.Truncate((MontantMensualite * DureeFinancement) + MontantPrixAchat - MontantFinancement);
            }
            else
            {
                sortieTresorerie.MontantCredit = Math.Truncate(MontantApport + (MontantMensualite * DureeFinancement));
            }

            // The first rent is counted on its own, so regular rents cover the remaining
            // DureeFinancement − 1 periods: 3000 + 1000 deposit + 47 × 400 + 500 option = 23300.
            sortieTresorerie.MontantLoa = Math.Truncate(MontantPremierLoyer + MontantDepot + ((DureeFinancement - 1) * MontantLoyers) + MontantOptionAchat);

            return sortieTresorerie;
        }

        protected void Initialisation()
        {
            // The request is read only here; later calculations use these stored values, so
            // changes made to the request after construction are not reflected.
            NatureBien = MoteurFinancierContextProvider.Demande.Bien.Nature;
            DureeFinancement = MoteurFinancierContextProvider.Demande.Tarif.Duree.Value;
            TauxLoa = MoteurFinancierContextProvider.Demande.Tarif.TauxTEG.Value;
            // Default credit rate, so the instalment computed at the end of this method has a rate
            // before ModifierSaisies supplies one.
            TauxCredit = 10;
            EstVUL = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(MoteurFinancierContextProvider.Demande.Bien.Nature);

            // Non-VUL amounts are TTC, and the per-period service amount is removed from the first
            // rent and from the first tier's rent. The VUL branch uses the HT price, the HT first
            // rent and the tier's MontantSansPrestation. Only Paliers[0] is read, whatever the
            // number of tiers.
            if (!EstVUL)
            {
                MontantPrixAchat = Math.Truncate(MoteurFinancierContextProvider.Demande.Bien.MontantPrixAchatTTC.Value);
                MontantFinancement = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantValeurPreteeTTC);
                MontantDepot = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantDepotDeGarantie.Value);
                MontantPremierLoyer = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault() - MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);

                // Without an option amount, MontantOptionAchat keeps its default of 0.
                if (MoteurFinancierContextProvider.Demande.Tarif.MontantOptionAchatTTC.HasValue)
                {
                    MontantOptionAchat = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantOptionAchatTTC.Value);
                }

                MontantApport = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantApportTTC.Value);
                MontantLoyers = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.Paliers[0].Montant - MoteurFinancierContextProvider.Demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);
            }
            else
            {
                MontantPrixAchat = Math.Truncate(MoteurFinancierContextProvider.Demande.Bien.MontantPrixAchatHT.Value);
                MontantFinancement = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantValeurPreteeTTC);
                MontantDepot = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantDepotDeGarantie.Value);
                MontantPremierLoyer = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantPremierLoyerHT.Value);

                if (MoteurFinancierContextProvider.Demande.Tarif.MontantOptionAchatHT.HasValue)
                {
                    MontantOptionAchat = MoteurFinancierContextProvider.Demande.Tarif.MontantOptionAchatHT.Value;
                }

                MontantApport = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.MontantApportTTC.Value);
                MontantLoyers = Math.Truncate(MoteurFinancierContextProvider.Demande.Tarif.Paliers[0].MontantSansPrestation);
            }

            // A missing CO2 rate becomes 0, which later selects the second ceiling.
            Co2 = MoteurFinancierContextProvider.Demande.Bien.TauxCO2 ?? 0;
            // Instalment and ceiling are precomputed from the defaults, but the table gets labels
            // only; computed rows appear only after ModifierSaisies passes its guard.
            GetMensualiteCredit();
            GetPlafondAmortissement();
            TableauResutat = EconomieImpotItemsParDefaut();
        }
    }
}
