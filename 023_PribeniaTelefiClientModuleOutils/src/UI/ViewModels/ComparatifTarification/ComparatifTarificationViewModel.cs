/*
 * Builds a side-by-side comparison of the two quote slots kept by the dossier context and lets the
 * user restore one of them. The constructor takes the comparison dictionary from the context once.
 * GetInitialModel then asks BuildModelItem for slots 1 and 2. BuildModelItem looks up product
 * labels in the referential repository and fills in the amounts, the total cost from
 * GetCoutTotalCredit and the service labels from GetLibellesPrestation. Restaurer hands the chosen
 * index back to the context and switches the shell to the pricing screen.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifTarification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ForceSelf)]
    public class ComparatifTarificationViewModel : OutilsAideVenteViewModelBase<ComparatifTarificationModel>
    {
        #region Fields

        private readonly IMontageDossierContext MontageDossierContext;

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Saved quotes keyed by slot number; only keys 1 and 2 are ever read.
        /// </summary>
        private readonly IDictionary<int, TarifBOWrapper> Tarifs;

        #endregion Fields

        #region Constructors

        public ComparatifTarificationViewModel(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
        {
            // All three dependencies are checked before any field is set, so a missing one stops
            // construction with the parameter's name.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (montageDossierContext == null)
            {
                throw new ArgumentNullException("montageDossierContext");
            }

            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }

            ReferentielRepository = referentielRepository;
            MontageDossierContext = montageDossierContext;
            ShellViewModel = shellViewModel;

            // When the context has no comparison stored, an empty dictionary stands in, so
            // GetInitialModel still yields two hidden placeholder slots instead of failing on a
            // null lookup.
            Tarifs = montageDossierContext.GetComparatifTarifs() ?? new SortedDictionary<int, TarifBOWrapper>();
        }

        #endregion Constructors

        #region Methods

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public override void GestureKeyCalculer()
        {
        }

        /// <summary>
        /// The context restores the quote at this slot before the shell opens the Tarification
        /// screen of MontageDossier.
        /// </summary>
        public void Restaurer(int index)
        {
            MontageDossierContext.ComparatifRestaureTarif(index);
            ShellViewModel.OpenScreen("MontageDossier", "Tarification");
        }

        /// <summary>
        /// Turns one slot into a row. A missing wrapper, or one without a quote, gives a hidden row
        /// showing "-" with every amount null. Otherwise the amounts are copied from the quote.
        /// </summary>
        protected ComparatifTarificationItemModel BuildModelItem(int index, TarifBOWrapper tarifBOWrapper)
        {
            ComparatifTarificationItemModel modelItem = new ComparatifTarificationItemModel();
            modelItem.Index = index;

            if (tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                modelItem.ProduitFinancementLibelle = "-";
                modelItem.MontantPrixAchatTTC = null;
                modelItem.MontantApportTTC = null;
                modelItem.Duree = null;
                modelItem.MontantDepotGarantieTTC = null;
                modelItem.MontantOptionAchatTTC = null;
                modelItem.MontantRepriseTTC = null;
                modelItem.TotalAvecAssurance = null;
                modelItem.ItemVisible = false;
            }
            else
            {
                IProduitFinancement produitFinancement = null;
                IProduitCommercial produitCommercial = null;
                ITypeFinancement typeFinancement = null;

                // Chained lookups: financing product id, then commercial product and financing
                // type by their codes. Each step yields null when the step before it found
                // nothing, and the label then falls back to "-".
                if (tarifBOWrapper.TarifBO.ProduitFinancement != null)
                {
                    produitFinancement = ReferentielRepository.ProduitsFinancement.Get(tarifBOWrapper.TarifBO.ProduitFinancement.IdProduitFinancement);
                    produitCommercial = produitFinancement != null ? ReferentielRepository.ProduitCommercialRepository.Get(produitFinancement.ProduitCommercialCode) : null;

                    typeFinancement = produitFinancement != null ? ReferentielRepository.TypesFinancement.Get(produitFinancement.TypeFinancementCode) : null;
                    // EstUnCredit and PossedeUneReprise are set only when a financing type is
                    // found; otherwise they keep the item model's defaults.
                    if (typeFinancement != null)
                    {
                        modelItem.EstUnCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(typeFinancement.ProduitFinancierCode);
                        modelItem.PossedeUneReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(typeFinancement.TypeEngagementRepriseCode);
                    }
                }

                modelItem.ProduitFinancementLibelle = produitCommercial != null ? produitCommercial.Libelle : "-";
                modelItem.MontantPrixAchatTTC = tarifBOWrapper.TarifBO.Bien.PrixAchatTTC;
                modelItem.MontantApportTTC = tarifBOWrapper.TarifBO.Apport;
                modelItem.Duree = tarifBOWrapper.TarifBO.Duree;
                modelItem.MontantDepotGarantieTTC = tarifBOWrapper.TarifBO.MontantDepotDeGarantie;
                modelItem.MontantOptionAchatTTC = tarifBOWrapper.TarifBO.MontantOptionAchat;
                // No buy-back commitment on the quote leaves the buy-back amount null rather than
                // zero.
                modelItem.MontantRepriseTTC = tarifBOWrapper.TarifBO.EngagementDeReprise == null ? (double?)null : tarifBOWrapper.TarifBO.EngagementDeReprise.MontantEngagement;
                modelItem.TotalAvecAssurance = this.GetCoutTotalCredit(tarifBOWrapper.TarifBO);
                // The list copied is from EcheancierApparent, the same schedule GetCoutTotalCredit
                // sums.
                modelItem.Paliers = tarifBOWrapper.TarifBO.EcheancierApparent != null && tarifBOWrapper.TarifBO.EcheancierApparent.Paliers != null ? tarifBOWrapper.TarifBO.EcheancierApparent.Paliers.ToList() : null;
                modelItem.LibellesPrestation = this.GetLibellesPrestation(tarifBOWrapper.TarifBO);
                // The flag is computed from the label list, so the list must be filled first.
                modelItem.PossedeDesPrestations = modelItem.LibellesPrestation.Count > 0;
                modelItem.ItemVisible = true;
            }

            return modelItem;
        }

        /// <summary>
        /// Calcul du coût total du crédit
        /// </summary>
        protected double? GetCoutTotalCredit(Tarif tarif)
        {
            // Sums months times monthly payment (services included, rounded to cents) over every
            // step of the displayed schedule. For a lease, the purchase option minus the purchase
            // price is added to that sum; for a credit, the amount financed is subtracted. The
            // result is null when there is no schedule.
            double? differenceDisponibleDepense = null;

            if (tarif.EcheancierApparent != null && tarif.EcheancierApparent.Paliers != null)
            {
                differenceDisponibleDepense = 0.0d;
                foreach (Palier palier in tarif.EcheancierApparent.Paliers)
                {
                    double? nombreMoisPalierCourant = (palier.NombreMois == null) ? null : (double?)palier.NombreMois;
                    // Each monthly amount is rounded to two decimals before it is multiplied, and
                    // a missing amount counts as 0.
                    double? montantNetFinancierMensuel = Math.Round(palier.ValeurMensuelAvecPrestation.GetValueOrDefault(), 2);
                    //// (n mois) * (montant TTC)
                    double? differenceParPalier = (nombreMoisPalierCourant) * (montantNetFinancierMensuel);
                    differenceDisponibleDepense = (differenceDisponibleDepense + differenceParPalier);
                }

                ITypeFinancement typeFinancement = tarif.ProduitFinancement != null && tarif.ProduitFinancement.TypeFinancement != null ? ReferentielRepository.TypesFinancement.Get(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement) : null;
                // Without a financing type neither cost applies (a credit has no purchase option),
                // so no total is given, as for a quote without a schedule.
                if (typeFinancement == null)
                {
                    return null;
                }

                // Worked example: one step of 36 months at 300.004 gives 36 × 300.00 = 10800. For
                // a lease with a 5000 option on a 20000 price, that is 10800 + 5000 − 20000 =
                // −4200. For a credit financing 10000, it is 10800 − 10000 = 800.
                if (!ReferentielRepository.ProduitFinancierContainer.EstCredit(typeFinancement.ProduitFinancierCode))
                {
                    var difference = (differenceDisponibleDepense + (tarif.MontantOptionAchat - tarif.Bien.PrixAchatTTC));
                    return Math.Round(difference.Value, 2);
                }
                else
                {
                    return Math.Round(differenceDisponibleDepense.Value - tarif.MontantAFinancerTTC, 2);
                }
            }

            return null;
        }

        protected override ComparatifTarificationModel GetInitialModel()
        {
            ComparatifTarificationModel model = new ComparatifTarificationModel();

            model.Items = new BindableCollection<ComparatifTarificationItemModel>();

            int indexItem;

            // Always exactly two rows, numbered 1 and 2, whatever the dictionary holds. An absent
            // key yields a null wrapper and so a hidden placeholder row.
            for (indexItem = 1; indexItem <= 2; indexItem++)
            {
                TarifBOWrapper tarifBOWrapper = null;

                if (Tarifs.ContainsKey(indexItem))
                {
                    tarifBOWrapper = Tarifs[indexItem];
                }

                model.Items.Add(BuildModelItem(indexItem, tarifBOWrapper));
            }

            return model;
        }

        /// <summary>
        /// Builds one label per distinct main service across all the parties, with its number of
        /// occurrences, followed by the short labels of the main options on the asset. Contractant
        /// and Bien must be non-null; for every other party, a null party or a null list is
        /// skipped.
        /// </summary>
        protected List<string> GetLibellesPrestation(Tarif tarif)
        {
            List<string> libellesPrestation = new List<string>();

            List<PrestaTelefi> toutesPrestations = new List<PrestaTelefi>();
            if (tarif.Contractant.ListPrestation != null)
            {
                foreach (var presta in tarif.Contractant.ListPrestation)
                {
                    toutesPrestations.Add(presta);
                }
            }
            if (tarif.CoContractant != null && tarif.CoContractant.ListPrestation != null)
            {
                foreach (var presta in tarif.CoContractant.ListPrestation)
                {
                    toutesPrestations.Add(presta);
                }
            }
            if (tarif.Caution != null && tarif.Caution.ListPrestation != null)
            {
                foreach (var presta in tarif.Caution.ListPrestation)
                {
                    toutesPrestations.Add(presta);
                }
            }
            if (tarif.PersonnePhysiqueAssuree != null && tarif.PersonnePhysiqueAssuree.ListPrestation != null)
            {
                foreach (var presta in tarif.PersonnePhysiqueAssuree.ListPrestation)
                {
                    toutesPrestations.Add(presta);
                }
            }

            // Sorting by service code fixes the order of the grouped labels; under the default
            // string comparison, entries with no service come first.
            toutesPrestations = toutesPrestations.OrderBy(x => x.Prestation != null ? x.Prestation.CodePrestation : null).ToList();

            // Boucle sur les prestations principales
            foreach (var item in toutesPrestations.Where(x => string.IsNullOrEmpty(x.CodePrestationPrincipale) && x.Prestation != null).GroupBy(x => x.Prestation.CodePrestation).Select(grp => new
            {
                Libelle = grp.Select(x => x.Prestation.LibelleCommercial).Distinct().FirstOrDefault(),
                Count = grp.Select(x => x.CodePrestationPrincipale).Count()
            }).ToList())
            {
                libellesPrestation.Add(string.Format("{0} ({1})", item.Libelle, item.Count.ToString()));
            }

            // Boucle sur les prestations d'options
            if (tarif.Bien.ListPrestation != null && tarif.Bien.ListPrestation.Count > 0)
            {
                // Options whose parent code is empty are added with their short label and no
                // count; options attached to another service are left out.
                foreach (var prestaOption in tarif.Bien.ListPrestation)
                {
                    if (string.IsNullOrEmpty(prestaOption.CodePrestationPrincipale))
                    {
                        libellesPrestation.Add(prestaOption.Prestation.LibelleCourtCommercial);
                    }
                }
            }

            return libellesPrestation;
        }

        #endregion Methods
    }
}
