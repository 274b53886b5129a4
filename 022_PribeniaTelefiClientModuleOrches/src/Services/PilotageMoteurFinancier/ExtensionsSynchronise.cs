/*
 * Copies pricing data in both directions between a demande and the TL3/TL2 objects of the
 * financial engine. Going out, the TL3Tarification overload fills the engine request, its frais de
 * dossier and its progressive control from the demande. Coming back, the IDemande overload taking
 * a TL3Simu writes the duration, totals, rates, first loyer, frais de dossier and both palier
 * lists onto the demande through PropertyChangerResult and the metadata manipulator. Each rebuilt
 * palier gets its edit, merge, split and target flags from the private rule methods at the end,
 * which look at offered loyers, product and reprise types and the current target. The frais and
 * palier collections are cleared or replaced before they are refilled, so repeated calls do not
 * pile up entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier;

/// <summary>
/// Permet la synchronisation du moteur financier en prenant en compte les primitives ou des manipulateurs.
/// </summary>
/// <seealso cref="IMetaDonneesMoteurFinancierManipulateur"/>
public static class ExtensionsSynchronise
{
    /// <summary>
    /// These four services are resolved from ServiceLocator.Current once, when the static class is
    /// first used, and are then shared by every call. The locator therefore has to be configured
    /// before any extension method here runs; if a resolution throws during initialisation, the
    /// class becomes unusable for the rest of the process.
    /// </summary>
    private static readonly Arrondisseur Arrondisseur = ServiceLocator.Current.GetInstance<Arrondisseur>();
    private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();
    private static readonly TauxCalculateur TauxCalculateur = ServiceLocator.Current.GetInstance<TauxCalculateur>();
    private static readonly TaxeCalculateur TaxeCalculateur = ServiceLocator.Current.GetInstance<TaxeCalculateur>();

    /// <summary>
    /// Entry point for pushing a demande into the engine's tarification. It refreshes the request,
    /// then the FraisDossier member, then swaps the TL3FraisDossier entries of ListeFrais, and
    /// finally refreshes the progressive control. It does nothing when either the demande or the
    /// tarification is null.
    /// </summary>
    public static void Synchronise(this TL3Tarification tl3Tarification, IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (demande == null || tl3Tarification == null)
        {
            return;
        }

        tl3Tarification.Demande.Synchronise(demande);

        tl3Tarification.FraisDossier.Synchronise(demande, metaDonneesManipulateur);

        // ToList takes a snapshot of the current frais de dossier entries before removing them.
        // Removing items from ListeFrais while enumerating it directly would invalidate the
        // enumerator. Entries of other types in ListeFrais are left in place.
        foreach (TL3FraisDossier ancienFrais in tl3Tarification.ListeFrais.OfType<TL3FraisDossier>().ToList())
        {
            tl3Tarification.ListeFrais.Remove(ancienFrais);
        }

        // The new entries come from demande.ToListTL3FraisDossier and are appended after whatever
        // non-frais-de-dossier entries survived the removal above.
        foreach (TL3FraisDossier nouveauFrais in demande.ToListTL3FraisDossier(metaDonneesManipulateur))
        {
            tl3Tarification.ListeFrais.Add(nouveauFrais);
        }

        tl3Tarification.ControlProgressif.Synchronise(demande);
    }

    public static void Synchronise(this TL3Demande tl3Demande, IDemande demande)
    {
        if (tl3Demande == null || demande == null)
        {
            return;
        }

        // Periodicite is stored as the number of periods in a year, not as a reference code. The
        // palier methods further down use Periodicite.RefCode() instead.
        tl3Demande.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.NombrePeriodePourFaireUneAnnee;
        tl3Demande.PlageTaux = demande.MetaDonneesPolitiquePrix.GrilleDeTaux.ToListOfTL3PlageTaux();

        // The engine works either in TTC or in HT. The purchase price, the apport and the option
        // d'achat are all read in the same mode. A missing apport or option d'achat becomes 0, and
        // a missing price becomes the default value of its type.
        if (demande.EstContexteMoteurFinancierEnTTC())
        {
            tl3Demande.MtPrixAchat = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
            tl3Demande.MtApport = demande.Tarif.MontantApportTTC.HasValue ? demande.Tarif.MontantApportTTC.Value : 0;
            tl3Demande.MtValeurRachat = demande.Tarif.MontantOptionAchatTTC.HasValue ? demande.Tarif.MontantOptionAchatTTC.Value : 0;
        }
        else
        {
            tl3Demande.MtPrixAchat = demande.Bien.MontantPrixAchatHT.GetValueOrDefault();
            tl3Demande.MtApport = demande.Tarif.MontantApportHT.HasValue ? demande.Tarif.MontantApportHT.Value : 0;
            tl3Demande.MtValeurRachat = demande.Tarif.MontantOptionAchatHT.HasValue ? demande.Tarif.MontantOptionAchatHT.Value : 0;
        }

        // This test runs after the TTC/HT branch, so for a structure where all loyers are
        // identical it overrides whichever apport was just copied and forces it to 0.
        if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
        {
            tl3Demande.MtApport = 0;
        }

        tl3Demande.MtDepot = demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault(0);
        tl3Demande.TypeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxCourant.ToETypeTaux();
        // The engine expects the first loyer without the prestation and in HT. The per-period
        // prestation TTC is subtracted from the first loyer TTC, and the remainder is converted
        // with the loyer VAT. For example, a first loyer of 500 TTC with 20 of prestation sends
        // 480 to GetMontantHTWithTvaLoyer.
        tl3Demande.MtPremierLoyer = TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault(0) - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);

        // Contrainte is only written for the "crédit cool" financing type, as a one-element list
        // holding the reprise amount TTC (0 when absent). For other types the existing Contrainte
        // is left as it is.
        if (ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
        {
            var montantReprise = demande.Tarif.MontantRepriseTTC.GetValueOrDefault(0);
            tl3Demande.Contrainte = new List<double> { montantReprise };
        }

        // TauxLimite is rebuilt on every call with exactly two entries, in this order: the minimum
        // rate first, then the usury rate. Both entries carry the type of the current price
        // policy.
        tl3Demande.TauxLimite = new List<TL3Taux>();
        tl3Demande.TauxLimite.Add(new TL3Taux
        {
            TauxCible = demande.MetaDonneesPolitiquePrix.TauxMini,
            TypeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours.ToETypeTaux(),
        });

        tl3Demande.TauxLimite.Add(new TL3Taux
        {
            TauxCible = demande.MetaDonneesPolitiquePrix.TauxUsure,
            TypeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours.ToETypeTaux(),
        });

        tl3Demande.AgeBien = demande.Bien.AgeBien;
        tl3Demande.EstScrivener = demande.EstUnDossierScrivener;

        /** Différence demande et MoteurFinancierTarifcation cf.4005 */
        tl3Demande.TauxTvaBien = demande.ToTL3DemandeTvaBien();
    }

    /// <summary>
    /// Rebuilds a frais de dossier list from the current price policy, with one TL3FraisDossier per
    /// PolitiquePrixFraisDossier. The list is emptied first, so it stays empty when there is no
    /// current policy or when the policy has no frais. Each entry is filled by the private overload
    /// that takes a PolitiquePrixFraisDossier.
    /// </summary>
    public static void Synchronise(this IList<TL3FraisDossier> listTl3FraisDossier, IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (listTl3FraisDossier == null || demande == null)
        {
            return;
        }

        listTl3FraisDossier.Clear();

        if (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours
            && demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixFraisDossier != null
            && demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixFraisDossier.Count > 0)
        {
            foreach (PolitiquePrixFraisDossier politiquePrixFraisDossier in demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixFraisDossier)
            {
                TL3FraisDossier tl3FraisDossier = new TL3FraisDossier();
                tl3FraisDossier.Synchronise(demande, politiquePrixFraisDossier, metaDonneesManipulateur);
                listTl3FraisDossier.Add(tl3FraisDossier);
            }
        }
    }

    /// <summary>
    /// Fills one TL3FraisDossier from the demande-level FraisDossier of the price metadata. When
    /// FraisDossierModifie is set, the rate and amounts come from MetaDonneesMoteurFinancier
    /// instead of the policy, and a missing overridden rate or flat amount becomes 0.
    /// </summary>
    public static void Synchronise(this TL3FraisDossier tl3FraisDossier, IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (tl3FraisDossier == null || demande == null)
        {
            return;
        }

        FraisDossier fraisDossier = demande.MetaDonneesPolitiquePrix.FraisDossier;
        bool fraisDossierModifie = demande.MetaDonneesMoteurFinancier.FraisDossierModifie;

        tl3FraisDossier.TypeAssiette = fraisDossier.ToETypeAssiette();
        tl3FraisDossier.Etalement = fraisDossier.NombreDureeDefautEtalement;
        tl3FraisDossier.EtalementMaxi = fraisDossier.NombreDureeMaxEtalement;
        tl3FraisDossier.TypeEcretement = fraisDossier.ToETypeEcretementFrais();
        // The first period of the frais is shifted past the offered loyers of the current policy.
        // For example, a first collection at period 1 with 2 offered loyers gives DebutPeriode 3.
        // Without a current policy there is no shift.
        tl3FraisDossier.DebutPeriode = fraisDossier.PremiereEcheancePrelevement + (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours ? demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.NombreLoyersOffers.GetValueOrDefault(0) : 0);
        tl3FraisDossier.Lisse = fraisDossier.Lisse;

        // DureeMini and DureeMaxi are only written when the metadata holds a value, so a missing
        // bound keeps whatever the TL3FraisDossier already had.
        if (demande.MetaDonneesPolitiquePrix.FraisDossierDureeMin.HasValue)
        {
            tl3FraisDossier.DureeMini = demande.MetaDonneesPolitiquePrix.FraisDossierDureeMin.Value;
        }

        if (demande.MetaDonneesPolitiquePrix.FraisDossierDureeMax.HasValue)
        {
            tl3FraisDossier.DureeMaxi = demande.MetaDonneesPolitiquePrix.FraisDossierDureeMax.Value;
        }

        if (demande.EstContexteMoteurFinancierEnHT())
        {
            // The rate is passed to Arrondisseur.Arrondis with 5 as its second argument in both
            // modes. A missing minimum amount falls back to 0 and a missing maximum to 9999999.
            tl3FraisDossier.Taux = Arrondisseur.Arrondis(fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT.GetValueOrDefault() : fraisDossier.TauxFrais, 5);
            tl3FraisDossier.MtForfaitaire = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT.GetValueOrDefault() : fraisDossier.MontantForfaitaire;
            tl3FraisDossier.MtMini = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT.GetValueOrDefault(0) : fraisDossier.MontantMiniFrais.GetValueOrDefault(0);
            tl3FraisDossier.MtMaxi = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT.GetValueOrDefault(9999999) : fraisDossier.MontantMaxiFrais.GetValueOrDefault(9999999);
        }
        else
        {
            tl3FraisDossier.Taux = Arrondisseur.Arrondis(fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.GetValueOrDefault() : fraisDossier.TauxFrais, 5);
            tl3FraisDossier.MtForfaitaire = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC.GetValueOrDefault() : fraisDossier.MontantForfaitaire;
            tl3FraisDossier.MtMini = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC.GetValueOrDefault(0) : fraisDossier.MontantMiniFrais.GetValueOrDefault(0);
            tl3FraisDossier.MtMaxi = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC.GetValueOrDefault(9999999) : fraisDossier.MontantMaxiFrais.GetValueOrDefault(9999999);
        }

        // The base amount is always a TTC figure, whatever the HT/TTC context. For a credit
        // product it is the lent value; otherwise it is the purchase price TTC, or the default
        // value when that price is missing.
        if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
        {
            tl3FraisDossier.MtAssiette = demande.Tarif.MontantValeurPreteeTTC;
        }
        else
        {
            tl3FraisDossier.MtAssiette = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
        }
    }

    /// <summary>
    /// Fills an array of frais de dossier, passed by ref, from each FraisDossier of the current
    /// price policy. Unlike the overload taking a single TL3FraisDossier, DebutPeriode is not
    /// shifted by the offered loyers, and DureeMini and DureeMaxi are not set. Slots beyond the
    /// number of policy frais keep their previous content, because the array is only ever grown.
    /// </summary>
    public static void Synchronise(ref TL3FraisDossier[] tl3FraisDossier, IDemande demande)
    {
        if (tl3FraisDossier == null || demande == null)
        {
            return;
        }

        var politiquePrix = new List<FraisDossier>();
        if (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours
            && demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixFraisDossier != null)
        {
            // Without a current policy or list, politiquePrix stays the empty list created above,
            // the loop does nothing and the array is returned unchanged.
            politiquePrix = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixFraisDossier.Select(a => a.FraisDossier).ToList();
        }

        int periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.RefCode();
        bool fraisDossierModifie = demande.MetaDonneesMoteurFinancier.FraisDossierModifie;
        int i = 0;

        foreach (FraisDossier fraisDossier in politiquePrix)
        {
            TL3FraisDossier tl3FD = new TL3FraisDossier();

            tl3FD.TypeAssiette = fraisDossier.ToETypeAssiette();
            tl3FD.Etalement = fraisDossier.NombreDureeDefautEtalement;
            tl3FD.EtalementMaxi = fraisDossier.NombreDureeMaxEtalement;
            tl3FD.TypeEcretement = fraisDossier.ToETypeEcretementFrais();
            tl3FD.DebutPeriode = fraisDossier.PremiereEcheancePrelevement;
            tl3FD.Lisse = fraisDossier.Lisse;

            if (demande.EstContexteMoteurFinancierEnHT())
            {
                tl3FD.Taux = Arrondisseur.Arrondis(fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT.GetValueOrDefault() : fraisDossier.TauxFrais, 5);
                tl3FD.MtForfaitaire = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT.GetValueOrDefault() : fraisDossier.MontantForfaitaire;
                tl3FD.MtMini = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT.GetValueOrDefault(0) : fraisDossier.MontantMiniFrais.GetValueOrDefault(0);
                tl3FD.MtMaxi = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT.GetValueOrDefault(9999999) : fraisDossier.MontantMaxiFrais.GetValueOrDefault(9999999);
            }
            else
            {
                tl3FD.Taux = Arrondisseur.Arrondis(fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.GetValueOrDefault() : fraisDossier.TauxFrais, 5);
                tl3FD.MtForfaitaire = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC.GetValueOrDefault() : fraisDossier.MontantForfaitaire;
                tl3FD.MtMini = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC.GetValueOrDefault(0) : fraisDossier.MontantMiniFrais.GetValueOrDefault(0);
                tl3FD.MtMaxi = fraisDossierModifie ? demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC.GetValueOrDefault(9999999) : fraisDossier.MontantMaxiFrais.GetValueOrDefault(9999999);
            }

            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                tl3FD.MtAssiette = demande.Tarif.MontantValeurPreteeTTC;
            }
            else
            {
                tl3FD.MtAssiette = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
            }

            // Grows the array one slot at a time so that index i always exists before it is
            // written; the array comes by ref, so the caller gets the grown one.
            if (tl3FraisDossier.Length < i + 1)
            {
                Array.Resize(ref tl3FraisDossier, tl3FraisDossier.Length + 1);
            }

            tl3FraisDossier[i] = tl3FD;
            i++;
        }
    }

    /// <summary>
    /// Sets the depreciation derived from the market and the tolerance derived from the demande.
    /// Nothing happens when either argument is null.
    /// </summary>
    public static void Synchronise(this TL3ControlProgressif tl3ControlProgressif, IDemande demande)
    {
        if (tl3ControlProgressif == null || demande == null)
        {
            return;
        }

        tl3ControlProgressif.Depreciation = demande.Marche.ToDepreciationMarcheFinancier();
        tl3ControlProgressif.Tolerance = demande.ToTL3ControlProgressifTolerance();
    }

    /// <summary>
    /// Synchronise l'objet du domaine demande depuis le <paramref name="tl3Simu"/>.
    /// </summary>
    /// <param name="demande">Objet de demande courante.</param>
    /// <param name="tl3Simu">Objet de TL3Simu renvoyé par le moteur financier.</param>
    /// <param name="metaDonneesManipulateur">Objet servant de manipulateur aux méta-données du moteur financier.</param>
    /// <param name="result">Objet servant au changement de valeurs de la demande.</param>
    public static void Synchronise(this IDemande demande, TL3Simu tl3Simu, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result)
    {
        if (demande == null)
        {
            return;
        }

        // A null simulation clears the results instead of failing. Duration and rates become null,
        // the four totals become 0, offered loyers are reset, and both palier lists end up empty.
        if (tl3Simu == null)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.Duree, demande, null);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalHorsAssurance, demande, 0d);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalHorsAssuranceHT, demande, 0d);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalAvecAssurance, demande, 0d);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalAvecAssuranceHT, demande, 0d);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxBareme, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEG, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEG, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICA, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPeriodique, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEA, demande, null);

            metaDonneesManipulateur.LoyersOffertsEffectifs = 0;
            metaDonneesManipulateur.LoyersOffertsMontant = 0;
            // SynchronisePaliersApparents clears Tarif.Paliers and returns at once for a null
            // echeancier.
            demande.SynchronisePaliersApparents(null, metaDonneesManipulateur);
            // The cast selects the TL3SimuEcheancier overload, because a bare null would also
            // match the IList<TL2Palier> overload. Either overload leaves PaliersFinancierPourBO
            // as a new empty list.
            demande.SynchronisePaliersFinanciers((TL3SimuEcheancier)null);

            // The target index goes back to 0 once the paliers have been emptied, so a later
            // rebuild does not point at an index that no longer exists.
            metaDonneesManipulateur.PalierCibleIndex = 0;

            return;
        }

        // DureeSouhaitee follows the engine's total duration only when the call on Tarif.Duree
        // returns true. An unchanged duration therefore leaves the wished duration as the user
        // entered it.
        if (result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.Duree, demande, tl3Simu.DureeTotale))
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.DureeSouhaitee, demande, tl3Simu.DureeTotale);
        }

        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalHorsAssurance, demande, tl3Simu.MntCoutTotalFinancementNu);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalHorsAssuranceHT, demande, TaxeCalculateur.GetMontantHTWithTvaLoyer(tl3Simu.MntCoutTotalFinancementNu));
        // This line reads demande.Tarif.TotalHorsAssurance, which the call above has just updated,
        // so these two lines must keep their order. For example, 10000 without insurance plus a
        // global prestation of 600 TTC gives 10600.
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalAvecAssurance, demande, demande.Tarif.TotalHorsAssurance + demande.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TotalAvecAssuranceHT, demande, demande.Tarif.TotalHorsAssuranceHT + demande.MetaDonneesPolitiquePrestation.MontantPrestationGlobalHT);

        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxBareme, demande, tl3Simu.TauxBareme);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEG, demande, tl3Simu.Taeg100);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEG, demande, tl3Simu.TauxTeg100);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICA, demande, tl3Simu.TauxTicaMajore100);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEA, demande, tl3Simu.TauxTaea100);
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPeriodique, demande, tl3Simu.TauxPeriode100);

        // The offered-loyer count and amount are written before the paliers are rebuilt below, and
        // the palier rules consult a LoyersOffertsEffectifs count when they decide the flags for
        // palier 0 and palier 1.
        metaDonneesManipulateur.LoyersOffertsEffectifs = tl3Simu.NbLoyerOffertEffectif;
        metaDonneesManipulateur.LoyersOffertsMontant = tl3Simu.MntTotalLoyerOffert;

        demande.SynchroniseMontantPremierLoyer(tl3Simu, result);

        // Resolves to the IDemande overload that takes a TL3FraisDossier and copies the frais de
        // dossier computed by the engine into the metadata manipulator.
        demande.Synchronise(tl3Simu.MyTarif.FraisDossier, metaDonneesManipulateur, result);

        demande.SynchronisePaliersApparents(tl3Simu.ListPaliersApparents, metaDonneesManipulateur);
        demande.SynchronisePaliersFinanciers(tl3Simu.ListPaliersFinanciersCorriges);

        // Rate targeting needs both expert functions and either "crédit cool" financing or exactly
        // one palier. The rule runs after the paliers are rebuilt so that it counts the new list.
        // For example, an expert with two paliers on another financing type gets false.
        bool peutCiblerTaux = demande.Utilisateur.PeutUtiliserFonctionsExpertes() && (ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement) || (demande.Tarif.Paliers != null && demande.Tarif.Paliers.Count == 1));
        demande.MetaDonneesMoteurFinancier.PeutCiblerTaux = peutCiblerTaux;

        demande.MetaDonneesMoteurFinancier.PeutDiffererLesErreurs = demande.Utilisateur.IsActif_TarificationExpert;
    }

    /// <summary>
    /// Copies the engine's computed frais de dossier into the metadata manipulator. A null
    /// TL3FraisDossier zeroes the totals and the period bounds but leaves FraisDossierTauxTTC and
    /// FraisDossierEcretement as they were.
    /// </summary>
    public static void Synchronise(this IDemande demande, TL3FraisDossier tl3FraisDossier, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result)
    {
        if (tl3FraisDossier == null)
        {
            metaDonneesManipulateur.FraisDossierMontantTotalTTC = 0;
            metaDonneesManipulateur.FraisDossierMontantTotalHT = 0;
            metaDonneesManipulateur.FraisDossierDebutPeriode = 0;
            metaDonneesManipulateur.FraisDossierFinPeriode = 0;
            metaDonneesManipulateur.FraisDossierEtalementEnCours = 0;
            return;
        }

        // The rate is stored in the TTC field whatever the engine mode. The HT total is then
        // derived from the TTC total through the loyer VAT, so the TTC total has to be computed
        // first.
        metaDonneesManipulateur.FraisDossierTauxTTC = tl3FraisDossier.Taux;
        metaDonneesManipulateur.FraisDossierMontantTotalTTC = tl3FraisDossier.GetMontantFraisDossier(demande);
        metaDonneesManipulateur.FraisDossierMontantTotalHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(metaDonneesManipulateur.FraisDossierMontantTotalTTC);

        metaDonneesManipulateur.FraisDossierDebutPeriode = tl3FraisDossier.DebutPeriode;
        metaDonneesManipulateur.FraisDossierFinPeriode = tl3FraisDossier.GetFinPeriode();

        metaDonneesManipulateur.FraisDossierEtalementEnCours = tl3FraisDossier.EtalementCourant;
        metaDonneesManipulateur.FraisDossierEcretement = tl3FraisDossier.FraisSontEcretes;
    }

    /// <summary>
    /// Rebuilds Tarif.Paliers from engine paliers. The list is cleared first, so a null or empty
    /// input leaves the demande without paliers. After a rebuild, the palier at PalierCibleIndex is
    /// marked as the target unless the rate is the target; that index must exist in the new list.
    /// </summary>
    public static void Synchronise(this IDemande demande, IList<TL3Palier> paliers, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        demande.Tarif.Paliers.Clear();

        if (paliers == null || paliers.Count == 0)
        {
            return;
        }

        demande.Tarif.Paliers.AddRange(paliers.ToEnumerableOfPalier(demande, paliers.Count, metaDonneesManipulateur));

        if (metaDonneesManipulateur.TauxCible)
        {
            demande.Tarif.Paliers[metaDonneesManipulateur.PalierCibleIndex].EstCible = false;
        }
        else
        {
            demande.Tarif.Paliers[metaDonneesManipulateur.PalierCibleIndex].EstCible = true;
        }
    }

    /// <summary>
    /// Builds a displayed palier from an engine palier. The amount without prestation comes from
    /// the engine, and the TTC amount is derived from it. MontantHT adds the per-period prestation
    /// HT; for example, 300 plus 15 gives 315. The flags come from the private rule methods, and
    /// EstCible is reset here to be set by the caller.
    /// </summary>
    public static void Synchronise(this IPalier palier, TL3Palier tl3Palier, IDemande demande, int palierIndex, int nombreDePaliersActuel, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (tl3Palier == null || palier == null)
        {
            return;
        }

        palier.Index = palierIndex;
        palier.Duree = tl3Palier.GetNbPeriode();
        palier.MontantSansPrestation = tl3Palier.GetMontant();
        palier.Montant = demande.GetMontantAvecPrestation(palier.MontantSansPrestation);
        palier.MontantHT = palier.MontantSansPrestation + demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT;
        palier.Taux = tl3Palier.GetTauxPeriode();
        palier.EstDureeModifiable = EstPalierDureeModifiable(demande, palierIndex);
        palier.EstMontantModifiable = EstPalierMontantModifiable(demande, palierIndex);
        palier.PeutFusionner = EstPalierFusionnable(demande, palierIndex, nombreDePaliersActuel);
        palier.PeutScinder = EstPalierScindable(demande, palierIndex, nombreDePaliersActuel);
        palier.EstCible = false;
        palier.PeutEtreCible = EstPalierPotentielCible(demande, palierIndex, nombreDePaliersActuel);
        // The intermediate residual value can show on any palier except the last, only when there
        // are at least two paliers, and never for "crédit cool". For example, with 3 paliers,
        // indexes 0 and 1 qualify and index 2 does not.
        palier.PeutAfficherVRIntermediaire = nombreDePaliersActuel > 1 && palier.Index < nombreDePaliersActuel - 1 && !ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement);
        palier.EstAfficheeVRIntermediaire = false;
        palier.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.RefCode();
        palier.CrdInitial = tl3Palier.GetMtCRDInitial();
        palier.CrdFinal = tl3Palier.GetMtCRDFinal();
        palier.MontantVRIntermediaire = metaDonneesManipulateur.MoteurFinancierTarification.GetDonneePalier(palierIndex, EDonneePalier.MT_VR_INTERMEDIAIRE);

        // Display is reset to false above and turned back on only for indexes the user already
        // opened, and then only if showing it is still allowed.
        if (demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Contains(palier.Index))
        {
            palier.EstAfficheeVRIntermediaire = palier.PeutAfficherVRIntermediaire;
        }
    }

    /// <summary>
    /// Reverse direction: pushes a palier's index, duration, amount without prestation and periodic
    /// rate into the engine palier through its setters. Nothing is copied when either palier is
    /// null.
    /// </summary>
    public static void Synchronise(this TL3Palier tl3Palier, IPalier palier, IDemande demande, int palierIndex)
    {
        if (tl3Palier == null || palier == null)
        {
            return;
        }

        tl3Palier.SetIndPalier(palierIndex);
        tl3Palier.setNbPeriode(palier.Duree);
        tl3Palier.setMontant(palier.MontantSansPrestation);
        tl3Palier.setTauxPeriode(palier.Taux);
    }

    /// <summary>
    /// Builds a palier from a TL2Palier with amounts, rate, capital remaining due and periodicity
    /// only. None of the edit, merge, split or target flags are set here.
    /// </summary>
    public static void Synchronise(this IPalier palier, TL2Palier tl2Palier, IDemande demande, int palierIndex)
    {
        if (tl2Palier == null || palier == null)
        {
            return;
        }

        palier.Index = palierIndex;
        palier.Duree = tl2Palier.NbPeriode;
        palier.MontantSansPrestation = tl2Palier.Montant;
        palier.Montant = demande.GetMontantAvecPrestation(palier.MontantSansPrestation);
        palier.MontantHT = palier.MontantSansPrestation + demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT;
        palier.Taux = tl2Palier.GetTauxPeriodique();
        palier.CrdInitial = tl2Palier.MtCRDInitial;
        palier.CrdFinal = tl2Palier.MtCRDFinal;
        palier.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.RefCode();
    }

    /// <summary>
    /// Only acts when all loyers are identical. Otherwise the first loyer and its rates are left
    /// untouched.
    /// </summary>
    public static void SynchroniseMontantPremierLoyer(this IDemande demande, TL3Simu tl3Simu, PropertyChangerResult result)
    {
        if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
        {
            var montantPremierLoyerTTC = tl3Simu.Mnt1erLoyerTTC;
            // Both amounts go through ArrondisParDefaut. The HT amount is computed from the
            // rounded TTC amount minus the per-period prestation TTC, so prestation and VAT are
            // removed in the same order as in the outbound request.
            montantPremierLoyerTTC = Arrondisseur.ArrondisParDefaut(montantPremierLoyerTTC);
            var montantPremierLoyerHT = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantHTWithTvaLoyer(montantPremierLoyerTTC - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC));
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantPremierLoyerTTC, demande, montantPremierLoyerTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantPremierLoyerHT, demande, montantPremierLoyerHT);

            double? tauxPremierLoyerTTC = null;
            double? tauxPremierLoyerHT = null;
            // The rates are computed from the values read back from demande.Tarif after the two
            // change calls above, so the amounts must be stored before this call.
            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(
                demande,
                demande.Tarif.MontantPremierLoyerTTC,
                demande.Tarif.MontantPremierLoyerHT,
                out tauxPremierLoyerTTC,
                out tauxPremierLoyerHT);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerTTC, demande, tauxPremierLoyerTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerHT, demande, tauxPremierLoyerHT);
        }
    }

    private static bool EstDernierPalierEnTousLoyersIdentiques(IDemande demade, int palierIndex)
    {
        if (!ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demade.Tarif.StructureFinanciere))
        {
            return false;
        }

        // Comme il y a toujours deux paliers pour ce cas TousLoyersIdentiques. Le dernier est probablement celui avec l'index 1. Donc on teste qu'il est le dernier et on retourne true.
        if (palierIndex != 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stricter form of the rule used for engine paliers: an offered-loyer palier and the last
    /// palier of an identical-loyer structure are excluded first. After that it applies the same
    /// test of at least two paliers, not the last one, and not "crédit cool".
    /// </summary>
    private static bool EstPalierAvecVRIntermediaireAffichable(IDemande demande, int palierIndex, int nombreDePaliersActuel)
    {
        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        if (EstDernierPalierEnTousLoyersIdentiques(demande, palierIndex))
        {
            return false;
        }

        return nombreDePaliersActuel > 1
            && palierIndex < nombreDePaliersActuel - 1
            && !ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement);
    }

    /// <summary>
    /// Builds a displayed palier from an echeancier line. Here the line amount already includes the
    /// prestation, so the amount without prestation is derived from it, the opposite of
    /// SynchronisePalierFinancier. EstPalierDeLoyerOffert is set so the display can tell palier 0
    /// apart when loyers are offered.
    /// </summary>
    public static void SynchronisePalierApparent(this IPalier palier, TL3SimuEcheancierLigne tl3SimuEcheancierLigne, IDemande demande, int palierIndex, int nombreDePaliersActuel, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (tl3SimuEcheancierLigne == null || palier == null)
        {
            return;
        }

        palier.Index = palierIndex;
        palier.Duree = tl3SimuEcheancierLigne.NbPeriode;
        palier.EstPalierDeLoyerOffert = EstPalierDeLoyerOffert(demande, palierIndex);

        palier.Montant = tl3SimuEcheancierLigne.Montant;
        palier.MontantSansPrestation = demande.GetMontantSansPrestation(palier.Montant);
        palier.MontantHT = palier.MontantSansPrestation + demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT;

        palier.Taux = tl3SimuEcheancierLigne.TauxPeriode;
        palier.EstDureeModifiable = EstPalierDureeModifiable(demande, palierIndex);
        palier.EstMontantModifiable = EstPalierMontantModifiable(demande, palierIndex);
        palier.PeutFusionner = EstPalierFusionnable(demande, palierIndex, nombreDePaliersActuel);
        palier.PeutScinder = EstPalierScindable(demande, palierIndex, nombreDePaliersActuel);
        palier.EstCible = false;
        palier.PeutEtreCible = EstPalierPotentielCible(demande, palierIndex, nombreDePaliersActuel);
        palier.PeutAfficherVRIntermediaire = EstPalierAvecVRIntermediaireAffichable(
            demande,
            palierIndex,
            nombreDePaliersActuel);

        palier.EstAfficheeVRIntermediaire = false;
        palier.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.RefCode();
        palier.CrdInitial = tl3SimuEcheancierLigne.MtCRDInitial;
        palier.CrdFinal = tl3SimuEcheancierLigne.MtCRDFinal;
        palier.MontantVRIntermediaire = metaDonneesManipulateur.MoteurFinancierTarification.GetDonneePalier(palierIndex, EDonneePalier.MT_VR_INTERMEDIAIRE);

        if (demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Contains(palier.Index))
        {
            palier.EstAfficheeVRIntermediaire = palier.PeutAfficherVRIntermediaire;
        }
    }

    /// <summary>
    /// Builds a back-office financial palier from an echeancier line. The line amount is the amount
    /// without prestation, and the TTC and HT amounts add the prestation on top. No edit or target
    /// flags are set.
    /// </summary>
    public static void SynchronisePalierFinancier(this IPalier palier, TL3SimuEcheancierLigne tl3SimuEcheancierLigne, IDemande demande, int palierIndex)
    {
        if (tl3SimuEcheancierLigne == null || palier == null)
        {
            return;
        }

        palier.Index = palierIndex;
        palier.Duree = tl3SimuEcheancierLigne.NbPeriode;

        palier.MontantSansPrestation = tl3SimuEcheancierLigne.Montant;
        palier.Montant = demande.GetMontantAvecPrestation(palier.MontantSansPrestation);
        palier.MontantHT = palier.MontantSansPrestation + demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT;

        palier.Taux = tl3SimuEcheancierLigne.TauxPeriode;
        palier.CrdInitial = tl3SimuEcheancierLigne.MtCRDInitial;
        palier.CrdFinal = tl3SimuEcheancierLigne.MtCRDFinal;
        palier.Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.RefCode();
    }

    /// <summary>
    /// Same rebuild as the TL3Palier overload but from the apparent echeancier, whose lines go
    /// through ToEnumerableOfPalierApparent. The list is cleared first, and PalierCibleIndex must
    /// be a valid index of the rebuilt list.
    /// </summary>
    public static void SynchronisePaliersApparents(this IDemande demande, TL3SimuEcheancier tl3SimuEcheancier, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        demande.Tarif.Paliers.Clear();

        if (tl3SimuEcheancier == null || tl3SimuEcheancier.Echeancier == null || tl3SimuEcheancier.Echeancier.Count == 0)
        {
            return;
        }

        demande.Tarif.Paliers.AddRange(tl3SimuEcheancier.Echeancier.ToEnumerableOfPalierApparent(demande, metaDonneesManipulateur));

        if (metaDonneesManipulateur.TauxCible)
        {
            demande.Tarif.Paliers[metaDonneesManipulateur.PalierCibleIndex].EstCible = false;
        }
        else
        {
            demande.Tarif.Paliers[metaDonneesManipulateur.PalierCibleIndex].EstCible = true;
        }
    }

    public static void SynchronisePaliersFinanciers(this IDemande demande, IList<TL2Palier> paliers)
    {
        // A new list is assigned rather than the old one being cleared, so anyone still holding
        // the previous list keeps its content. A null or empty input leaves an empty list.
        demande.Tarif.PaliersFinancierPourBO = new List<IPalier>();

        if (paliers == null || paliers.Count == 0)
        {
            return;
        }

        demande.Tarif.PaliersFinancierPourBO.AddRange(paliers.ToEnumerableOfPalier(demande));
    }

    /// <summary>
    /// Same replacement as above, but fed from an echeancier through ToEnumerableOfPalierFinancier.
    /// A null echeancier, a null line list or an empty line list all leave an empty list.
    /// </summary>
    public static void SynchronisePaliersFinanciers(this IDemande demande, TL3SimuEcheancier tl3SimuEcheancier)
    {
        demande.Tarif.PaliersFinancierPourBO = new List<IPalier>();

        if (tl3SimuEcheancier == null || tl3SimuEcheancier.Echeancier == null || tl3SimuEcheancier.Echeancier.Count == 0)
        {
            return;
        }

        demande.Tarif.PaliersFinancierPourBO.AddRange(tl3SimuEcheancier.Echeancier.ToEnumerableOfPalierFinancier(demande));
    }

    /// <summary>
    /// Only palier 0 can carry offered loyers, and only when the effective offered-loyer count is
    /// nonzero. For example, with 2 effective offered loyers, palier 0 is the offered one and
    /// palier 1 is not.
    /// </summary>
    private static bool EstPalierDeLoyerOffert(IDemande demande, int palierIndex)
    {
        if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs == 0)
        {
            return false;
        }

        return palierIndex == 0;
    }

    /// <summary>
    /// Checks apply in order, and the first one that fails returns false. An offered palier is
    /// blocked. The last palier of a credit with dealer reprise is blocked. The palier whose
    /// duration is the current target is blocked. Any palier is blocked while the rate is the
    /// target. The manipulator is fetched from the demande itself rather than passed in.
    /// </summary>
    private static bool EstPalierDureeModifiable(IDemande demande, int palierIndex)
    {
        if (demande == null)
        {
            return false;
        }

        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        IMetaDonneesMoteurFinancierManipulateur metaDonnesManipulateur = demande.GetMetaDonneesManipulateur();

        bool estCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
        bool estLocationOptionAchat = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
        bool estLocationLongueDuree = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);

        bool estSansreprise = ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
        bool estReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
        bool estRepriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);

        bool estDernierPalier = metaDonnesManipulateur.MoteurFinancierTarification.Paliers.IsLastIndex(palierIndex);

        if (estCredit && estReprise && estDernierPalier)
        {
            return false;
        }

        if (metaDonnesManipulateur.PalierCibleIndex == palierIndex && metaDonnesManipulateur.PalierCibleDuree)
        {
            return false;
        }

        if (metaDonnesManipulateur.TauxCible)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Merging is refused for the offered palier and for palier 1 when loyers are offered, since it
    /// sits right after the offered one. It is also refused for the first engine palier, for any
    /// credit with dealer reprise, and while the rate is the target.
    /// </summary>
    private static bool EstPalierFusionnable(IDemande demande, int palierIndex, int nombreDePaliersActuel)
    {
        if (demande == null)
        {
            return false;
        }

        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0 && palierIndex == 1)
        {
            return false;
        }

        IMetaDonneesMoteurFinancierManipulateur metaDonnesManipulateur = demande.GetMetaDonneesManipulateur();

        bool estCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
        bool estLocationOptionAchat = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
        bool estLocationLongueDuree = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);

        bool estSansreprise = ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
        bool estReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
        bool estRepriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);

        if (metaDonnesManipulateur.MoteurFinancierTarification.Paliers.IsFirstIndex(palierIndex))
        {
            return false;
        }

        if (estCredit && estReprise)
        {
            return false;
        }

        if (metaDonnesManipulateur.TauxCible)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Unlike the other rules, rate targeting makes every non-offered palier's amount editable,
    /// because that check returns true before the remaining ones. Otherwise it is refused for the
    /// first palier of a credit with dealer reprise and for the palier whose amount is the current
    /// target.
    /// </summary>
    private static bool EstPalierMontantModifiable(IDemande demande, int palierIndex)
    {
        if (demande == null)
        {
            return false;
        }

        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        IMetaDonneesMoteurFinancierManipulateur metaDonnesManipulateur = demande.GetMetaDonneesManipulateur();

        bool estCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
        bool estLocationOptionAchat = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
        bool estLocationLongueDuree = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);

        bool estSansreprise = ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
        bool estReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
        bool estRepriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);

        if (metaDonnesManipulateur.TauxCible)
        {
            return true;
        }

        if (estCredit && estReprise && metaDonnesManipulateur.MoteurFinancierTarification.Paliers.IsFirstIndex(palierIndex))
        {
            return false;
        }

        if (metaDonnesManipulateur.PalierCibleIndex == palierIndex && metaDonnesManipulateur.PalierCibleMontant)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// A palier cannot be a target when it is alone, for "crédit cool", while the rate is the
    /// target, or when it is the offered palier. It also cannot be one when loyers are offered and
    /// there are only two paliers, which leaves a single regular palier. The second palier of an
    /// identical-loyer structure is excluded too.
    /// </summary>
    private static bool EstPalierPotentielCible(IDemande demande, int palierIndex, int nombreDePaliersActuel)
    {
        if (nombreDePaliersActuel == 1)
        {
            return false;
        }

        if (ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
        {
            return false;
        }

        if (demande.MetaDonneesMoteurFinancier.TauxCible)
        {
            return false;
        }

        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0 && nombreDePaliersActuel == 2)
        {
            return false;
        }

        if (EstDernierPalierEnTousLoyersIdentiques(demande, palierIndex))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Splitting needs a financing type whose paliers are splittable, no offered loyers at all, a
    /// commercial product outside the three excluded ones, and fewer than 7 paliers. A split from 6
    /// paliers can therefore reach 7 but not more.
    /// </summary>
    private static bool EstPalierScindable(IDemande demande, int palierIndex, int nombreDePaliersActuel)
    {
        if (demande == null)
        {
            return false;
        }

        if (!demande.Tarif.TypeFinancement.EstPalierSecable)
        {
            return false;
        }

        if (EstPalierDeLoyerOffert(demande, palierIndex))
        {
            return false;
        }

        if (demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs > 0)
        {
            return false;
        }

        if (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial))
        {
            return false;
        }

        if (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial))
        {
            return false;
        }

        if (ReferentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial))
        {
            return false;
        }

        if (nombreDePaliersActuel >= 7)
        {
            return false;
        }

        IMetaDonneesMoteurFinancierManipulateur metaDonnesManipulateur = demande.GetMetaDonneesManipulateur();

        bool estCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier);
        bool estLocationOptionAchat = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);
        bool estLocationLongueDuree = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);

        bool estSansreprise = ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise);
        bool estReprise = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise);
        bool estRepriseSocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);


        // IsIndexInRange guards the indexer. A palier of fewer than 2 periods cannot be cut into
        // two non-empty parts; for example, a 1-period palier is refused, while a 2-period palier
        // can become 1 plus 1.
        if (metaDonnesManipulateur.MoteurFinancierTarification.Paliers.IsIndexInRange(palierIndex) && metaDonnesManipulateur.MoteurFinancierTarification.Paliers[palierIndex].GetNbPeriode() < 2)
        {
            return false;
        }

        // After the duration check, the last palier of a credit with dealer reprise and every
        // palier during rate targeting are refused.
        if (estCredit && estReprise && metaDonnesManipulateur.MoteurFinancierTarification.Paliers.IsLastIndex(palierIndex))
        {
            return false;
        }

        if (metaDonnesManipulateur.TauxCible)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Fills one frais de dossier from a single policy entry for the list overload. Duration bounds
    /// come from the PolitiquePrixFraisDossier rather than from the demande metadata, no HT/TTC
    /// distinction is made, and FraisDossierModifie overrides are ignored. Only the TL3FraisDossier
    /// and the policy entry are null-checked; the demande is used as is.
    /// </summary>
    private static void Synchronise(this TL3FraisDossier tl3FraisDossier, IDemande demande, PolitiquePrixFraisDossier polPrixFraisDossier, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
    {
        if (tl3FraisDossier == null || polPrixFraisDossier == null)
        {
            return;
        }

        tl3FraisDossier.TypeAssiette = polPrixFraisDossier.FraisDossier.ToETypeAssiette();
        tl3FraisDossier.Etalement = polPrixFraisDossier.FraisDossier.NombreDureeDefautEtalement;
        tl3FraisDossier.EtalementMaxi = polPrixFraisDossier.FraisDossier.NombreDureeMaxEtalement;
        tl3FraisDossier.TypeEcretement = polPrixFraisDossier.FraisDossier.ToETypeEcretementFrais();
        // The same offered-loyer shift as the single frais overload: the first collection period
        // plus the offered loyers of the current policy, with no shift when there is no current
        // policy.
        tl3FraisDossier.DebutPeriode = polPrixFraisDossier.FraisDossier.PremiereEcheancePrelevement + (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours ? demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.NombreLoyersOffers.GetValueOrDefault(0) : 0);
        tl3FraisDossier.Lisse = polPrixFraisDossier.FraisDossier.Lisse;

        /** Différence demande et MoteurFinancierTarifcation cf.4005 */
        if (polPrixFraisDossier.DureeMini.HasValue)
        {
            tl3FraisDossier.DureeMini = polPrixFraisDossier.DureeMini.Value;
        }

        if (polPrixFraisDossier.DureeMaxi.HasValue)
        {
            tl3FraisDossier.DureeMaxi = polPrixFraisDossier.DureeMaxi.Value;
        }

        // Suppression arrondi
        tl3FraisDossier.Taux = polPrixFraisDossier.FraisDossier.TauxFrais;
        tl3FraisDossier.MtForfaitaire = polPrixFraisDossier.FraisDossier.MontantForfaitaire;
        // A missing minimum falls back to 0 and a missing maximum to 9999999, matching the other
        // frais builders.
        tl3FraisDossier.MtMini = polPrixFraisDossier.FraisDossier.MontantMiniFrais.GetValueOrDefault(0);
        tl3FraisDossier.MtMaxi = polPrixFraisDossier.FraisDossier.MontantMaxiFrais.GetValueOrDefault(9999999);

        // As in the other builders, the base amount is the lent value TTC for credit products and
        // the purchase price TTC otherwise.
        if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
        {
            tl3FraisDossier.MtAssiette = demande.Tarif.MontantValeurPreteeTTC;
        }
        else
        {
            tl3FraisDossier.MtAssiette = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault();
        }
    }
}
