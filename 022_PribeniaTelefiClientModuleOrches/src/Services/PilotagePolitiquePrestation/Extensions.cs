/*
 * Turns the PrestationCommerciale entries of a PolitiquePrestation into IPrestationMetadata
 * records, then turns those records into IPrestationEtat objects, and reads an IDemande into the
 * values a ConditionPrestationContext needs. ToPrestationMetadata drives the first step: it builds
 * each option list (couvertures, franchises, garanties, niveaux de prix, tranches d'âge, optional
 * prestations), derives the default value and the selectable flag from each list, and passes
 * everything to the PrestationMetadata constructor. An entry for which EstUneAssuranceDePersonne
 * is true gives three metadata records, one each for Contractant, CoContractant and Caution; any
 * other entry gives one record tied to Bien. The Find helpers, the optional-prestation code
 * helpers and its matcher map states and metadata back to Prestation objects. All methods share
 * two static services resolved once from the service locator.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Tiers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Stateless extension methods; the only shared state is the two static service fields at the
    /// bottom, so every ServiceLocator registration they need must exist before any member of this
    /// class is first used.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Selectable only when the commercial prestation has a ListPrestations and at least one
        /// couverture was built from it; a null or empty list gives false.
        /// </summary>
        internal static bool CouverturesPeutSelectionner(
            this PrestationCommerciale prestationCommerciale,
            IList<ICouvertureMetadata> couvertures,
            ICouvertureMetadata couverturePrixParDefaut)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return false;
            }

            if (couvertures == null || couvertures.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as for couvertures: false when ListPrestations is null or no franchise was
        /// built.
        /// </summary>
        internal static bool FranchisesPeutSelectionner(
            this PrestationCommerciale prestationCommerciale,
            IList<IFranchiseMetadata> franchises,
            IFranchiseMetadata franchisePrixParDefaut)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return false;
            }

            if (franchises == null || franchises.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as for couvertures: false when ListPrestations is null or no garantie was
        /// built.
        /// </summary>
        internal static bool GarantiesPeutSelectionner(
            this PrestationCommerciale prestationCommerciale,
            IList<IGarantieMetadata> garanties,
            IGarantieMetadata garantiePrixParDefaut)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return false;
            }

            if (garanties == null || garanties.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same null and empty checks as the other selectability methods, then adds a
        /// check on the provenance held by the builder context, so the context must not be null
        /// here.
        /// </summary>
        internal static bool NiveauxPrixPeutSelectionner(
            this PrestationCommerciale prestationCommerciale,
            IList<INiveauPrixMetadata> niveauxPrix,
            INiveauPrixMetadata niveauPrixParDefaut,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return false;
            }

            if (niveauxPrix == null || niveauxPrix.Count == 0)
            {
                return false;
            }

            // Comportement conservé qui désactive l'affichage du niveau de prix s'il s'agit d'une prestations issue d'un tarif web
            if (ReferentielRepository.ProvenanceContainer.EstWeb(prestationMetadataBuilderContext.Provenance))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when there is no ListPrestations, and an empty list when no rule carries a
        /// non-empty LibelleTypeGarantie.
        /// </summary>
        internal static List<ICouvertureMetadata> ToListOfICouvertureMetadata(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return null;
            }

            // Distinct works on the label strings, so two rules with the same LibelleTypeGarantie
            // give a single couverture, in order of first appearance.
            List<string> couvertures = prestationCommerciale.ListPrestations
                .Where(r => r != null && r.Prestation != null && !string.IsNullOrEmpty(r.Prestation.LibelleTypeGarantie))
                .Select(r => r.Prestation.LibelleTypeGarantie)
                .Distinct()
                .ToList();

            // Codes are positional, not taken from the data: labels ["A", "B", "C"] get "001",
            // "002", "003". The counter is read while ToList runs right away, so the numbering is
            // sequential; the label is the only stable key, which is why Find matches couvertures
            // by Libelle.
            int couvertureCode = 1;
            return couvertures
                .Select(libelle => (ICouvertureMetadata)new CouvertureMetadata(couvertureCode++.ToString("000"), libelle))
                .ToList();
        }

        /// <summary>
        /// Returns null without ListPrestations. Keeps the rules that have both a DureeFranchise
        /// value and a label, sorted by duration, so GetFranchiseParDefaut picks the shortest one.
        /// </summary>
        internal static List<IFranchiseMetadata> ToListOfIFranchiseMetadata(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return null;
            }

            // The code is the duration padded to three digits (3 gives "003", 12 gives "012").
            // Distinct relies on the equality of FranchiseMetadata and keeps the first of any
            // duplicates, so the sort order survives.
            return prestationCommerciale.ListPrestations
                .Where(r => r != null &&
                            r.Prestation != null &&
                            r.Prestation.DureeFranchise != null &&
                            !string.IsNullOrEmpty(r.Prestation.LibelleDureeFranchise))
                .OrderBy(r => r.Prestation.DureeFranchise)
                .Select(r => (IFranchiseMetadata)new FranchiseMetadata(r.Prestation.DureeFranchise.Value.ToString("000"),
                                                                       r.Prestation.LibelleDureeFranchise))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Built the same way as the franchises: null without ListPrestations, only rules with both
        /// DureeGarantie and its label, sorted by duration, code padded to three digits (24 gives
        /// "024").
        /// </summary>
        internal static List<IGarantieMetadata> ToListOfIGarantieMetadata(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return null;
            }

            return prestationCommerciale.ListPrestations
                .Where(r => r != null && 
                            r.Prestation != null && 
                            r.Prestation.DureeGarantie != null && 
                            !string.IsNullOrEmpty(r.Prestation.LibelleDureeGarantie))
                .OrderBy(r => r.Prestation.DureeGarantie)
                .Select(r => (IGarantieMetadata)new GarantieMetadata(r.Prestation.DureeGarantie.Value.ToString("000"),
                                                                     r.Prestation.LibelleDureeGarantie))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Uses ListMarque rather than ListPrestations. Each Code is looked up in the Marques
        /// referential, and Distinct then works on the referential objects that come back.
        /// </summary>
        internal static List<IMarque> ToListOfIMarque(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListMarque == null)
            {
                return null;
            }

            return prestationCommerciale.ListMarque
                .Select(r => ReferentielRepository.Marques.Get(r.Code))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Code and label are both CodeNiveauPrix, so Find can match on Code. The list is sorted by
        /// that string, which makes GetNiveauPrixParDefaut return the lowest code in that order.
        /// </summary>
        internal static List<INiveauPrixMetadata> ToListOfINiveauPrixMetadata(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return null;
            }

            return prestationCommerciale.ListPrestations
                .Where(r => r != null && r.Prestation != null && !string.IsNullOrEmpty(r.Prestation.CodeNiveauPrix))
                .OrderBy(r => r.Prestation.CodeNiveauPrix)
                .Select(r => (INiveauPrixMetadata)new NiveauPrixMetadata(r.Prestation.CodeNiveauPrix, r.Prestation.CodeNiveauPrix))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Chooses the application type that metadata is tied to: the given type is kept only when
        /// EstUneAssuranceDePersonne is true, and null comes back for a null prestation.
        /// </summary>
        internal static ITypeApplicationPrestation ToTypeApplicationPrestation(
            this PrestationCommerciale prestationCommerciale,
            ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (prestationCommerciale == null)
            {
                return null;
            }

            // A prestation that is not an assurance de personne is always tied to Bien, whatever
            // type the caller passed in.
            if (!prestationCommerciale.EstUneAssuranceDePersonne())
            {
                return ReferentielRepository.TypesApplicationPrestation.Bien;
            }

            return typeApplicationPrestation;
        }

        /// <summary>
        /// Returns null without ListReseau. Each CodeReseau is resolved through the Reseaux
        /// referential, then Distinct is applied to the results.
        /// </summary>
        internal static List<IReseau> ToListOfIReseau(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListReseau == null)
            {
                return null;
            }

            return prestationCommerciale.ListReseau
                .Select(r => ReferentielRepository.Reseaux.Get(r.CodeReseau))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Age bands exist only for an assurance de personne; for any other prestation the result
        /// is null, which leaves the metadata without tranches d'âge.
        /// </summary>
        internal static List<ITrancheAgeMetadata> ToListOfITrancheAgePrixMetadata(
            this PrestationCommerciale prestationCommerciale,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext)
        {
            if (prestationCommerciale == null || !prestationCommerciale.EstUneAssuranceDePersonne())
            {
                return null;
            }

            // The bands come from the referential for the market in the builder context, not from
            // the prestation itself, so every ADP prestation in one context gets the same band
            // list.
            var marche = prestationMetadataBuilderContext.Marche;
            return ReferentielRepository.TranchesAgesPrestationADP
                .GetTranchesAges(marche)
                .Select(t => (ITrancheAgeMetadata)new TrancheAgeMetadata(t.Code, t.Libelle, t.AgeMin, t.AgeMax))
                .ToList();
        }

        /// <summary>
        /// Builds the optional prestations of a commercial prestation as leaf metadata. It flattens
        /// ListPrestationOptionnel from every rule that has optional prestations, keeps those with
        /// a CodeTypePrestation, and sorts them by that code.
        /// </summary>
        internal static List<IPrestationMetadata> ToListOfIPrestationMetada(
            this PrestationCommerciale prestationCommerciale,
            ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (prestationCommerciale == null || prestationCommerciale.ListPrestations == null)
            {
                return null;
            }

            // SelectMany pairs each optional prestation with its rule. The projection that follows
            // keeps only the prestation side.
            return prestationCommerciale.ListPrestations
                .Where(regleArbitrage => regleArbitrage != null && 
                                         regleArbitrage.Prestation != null && 
                                         regleArbitrage.Prestation.APrestationOptionnelle())
                .SelectMany(regleArbitrage => regleArbitrage.Prestation.ListPrestationOptionnel,
                           (regleArbitrage, prestation) => new
                           {
                               regleArbitrage,
                               prestation
                           })
                .Where(a => a.prestation != null && !string.IsNullOrEmpty(a.prestation.CodeTypePrestation))
                .OrderBy(a => a.prestation.CodeTypePrestation)
                .Select(a => new
                {
                    Code = a.prestation.GetPrestationOptionnelleMetadataCode(),
                    LibelleCode = a.prestation.GetPrestationOptionnelleMetadataLibelleCode(),
                    Libelle = a.prestation.LibelleCommercial
                })
                .Distinct()
                .ToList()
                .Select(p => (IPrestationMetadata)new PrestationMetadata(p.Code,
                                                                         typeApplicationPrestation,
                                                                         p.Libelle,
                                                                         p.LibelleCode,
                                                                         p.Libelle,
                                                                         1,
                                                                         1,
                                                                         false,
                                                                         false,
                                                                         false,
                                                                         false,
                                                                         false,
                                                                         false,
                                                                         false,
                                                                         new List<string>(),
                                                                         new List<ICouvertureMetadata>(),
                                                                         null,
                                                                         false,
                                                                         new List<IFranchiseMetadata>(),
                                                                         null,
                                                                         false,
                                                                         new List<IGarantieMetadata>(),
                                                                         null,
                                                                         false,
                                                                         new List<INiveauPrixMetadata>(),
                                                                         null,
                                                                         false,
                                                                         new List<IPrestationMetadata>(),
                                                                         new List<ITrancheAgeMetadata>(),
                                                                         null,
                                                                         null,
                                                                         null))
                .ToList();
        }

        /// <summary>
        /// Maps a Prestation back to the couverture built from it. Labels are the only link because
        /// couverture codes are positional, and null comes back when the list is null or empty or
        /// nothing matches.
        /// </summary>
        internal static ICouvertureMetadata Find(
            this Prestation prestation,
            List<ICouvertureMetadata> couvertures)
        {
            if (prestation == null || couvertures.IsNullOrEmpty())
            {
                return null;
            }

            return couvertures.Find(c => c.Libelle == prestation.LibelleTypeGarantie);
        }

        /// <summary>
        /// Matches on LibelleDureeFranchise; the padded duration code is not compared.
        /// </summary>
        internal static IFranchiseMetadata Find(
            this Prestation prestation,
            List<IFranchiseMetadata> franchises)
        {
            if (prestation == null || franchises.IsNullOrEmpty())
            {
                return null;
            }

            return franchises.Find(f => f.Libelle == prestation.LibelleDureeFranchise);
        }

        /// <summary>
        /// Matches on LibelleDureeGarantie, the label ToListOfIGarantieMetadata stored.
        /// </summary>
        internal static IGarantieMetadata Find(
            this Prestation prestation,
            List<IGarantieMetadata> garanties)
        {
            if (prestation == null || garanties.IsNullOrEmpty())
            {
                return null;
            }

            return garanties.Find(g => g.Libelle == prestation.LibelleDureeGarantie);
        }

        /// <summary>
        /// Matches on Code, which ToListOfINiveauPrixMetadata set to CodeNiveauPrix.
        /// </summary>
        internal static INiveauPrixMetadata Find(
            this Prestation prestation,
            List<INiveauPrixMetadata> niveauxPrix)
        {
            if (prestation == null || niveauxPrix.IsNullOrEmpty())
            {
                return null;
            }

            return niveauxPrix.Find(n => n.Code == prestation.CodeNiveauPrix);
        }

        /// <summary>
        /// Builds "CodeTypePrestation/CodeSousFamille/hash of LibelleCommercial". A missing
        /// sous-famille or label leaves that part empty, so a prestation with only type "T" gives
        /// "T//".
        /// </summary>
        internal static string GetPrestationOptionnelleMetadataCode(this Prestation prestation)
        {
            if (prestation == null)
            {
                return string.Empty;
            }

            string codeTypePrestation = prestation.CodeTypePrestation;
            string sousFamille = prestation.SousFamilleDICP != null ? prestation.SousFamilleDICP.CodeSousFamille : string.Empty;
            // The label enters the code as its string hash, so the matcher must compute the hash
            // in exactly the same way for the two to agree.
            string libelleCommercial = !string.IsNullOrEmpty(prestation.LibelleCommercial) ? prestation.LibelleCommercial.GetHashCode().ToString() : string.Empty;

            // The two slashes are always present, so the code splits into three parts even when
            // the last two are empty.
            return (codeTypePrestation + "/" + (sousFamille ?? string.Empty) + "/" + libelleCommercial);
        }

        /// <summary>
        /// The short code shown for an optional prestation: CodeSousFamille when there is one,
        /// otherwise CodeTypePrestation.
        /// </summary>
        internal static string GetPrestationOptionnelleMetadataLibelleCode(this Prestation prestation)
        {
            if (prestation == null)
            {
                return string.Empty;
            }

            string codeTypePrestation = prestation.CodeTypePrestation;
            string sousFamille = prestation.SousFamilleDICP != null ? prestation.SousFamilleDICP.CodeSousFamille : string.Empty;
            if (string.IsNullOrEmpty(sousFamille))
            {
                return codeTypePrestation;
            }

            return sousFamille;
        }

        /// <summary>
        /// For a prestation that is not an assurance de personne the policy's IsDefault flag is
        /// used as is. For an assurance de personne it holds only on the Contractant copy:
        /// IsDefault true gives true for Contractant and false for CoContractant and Caution.
        /// </summary>
        internal static bool EstPrestationParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            ITypeApplicationPrestation typeApplicationPrestation)
        {
            bool isDefault = prestationCommercialeFromPolitiquePrestation.IsDefault;
            if (!prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.EstUneAssuranceDePersonne())
            {
                return isDefault;
            }

            return isDefault && ReferentielRepository.TypesApplicationPrestation.EstContractant(typeApplicationPrestation);
        }

        /// <summary>
        /// Both code and type are matched because each assurance de personne has three states with
        /// the same code, one per application type. Returns the first match, or null for a null or
        /// empty list.
        /// </summary>
        internal static IPrestationEtat Find(this List<IPrestationEtat> prestationEtats,
                                           string prestationCode,
                                           ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (prestationEtats == null || prestationEtats.Count == 0)
            {
                return null;
            }

            return prestationEtats.Find(p => p.Metadata.Code == prestationCode && p.Metadata.TypeApplicationPrestation == typeApplicationPrestation);
        }

        /// <summary>
        /// Returns the couverture whose label equals LibelleTypeGarantieDefault. When none matches,
        /// the first couverture is used, so a non-empty list always yields a default.
        /// </summary>
        internal static ICouvertureMetadata GetCouvertureParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            List<ICouvertureMetadata> couvertures)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || couvertures == null || couvertures.Count == 0)
            {
                return null;
            }

            // string.Equals is ordinal and case-sensitive, and two nulls count as equal.
            foreach (var couverture in couvertures)
            {
                if (string.Equals(couverture.Libelle, prestationCommercialeFromPolitiquePrestation.LibelleTypeGarantieDefault))
                {
                    return couverture;
                }
            }

            return couvertures[0];
        }

        /// <summary>
        /// Always the first franchise, which is the shortest duration because the list is sorted on
        /// DureeFranchise.
        /// </summary>
        internal static IFranchiseMetadata GetFranchiseParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            List<IFranchiseMetadata> franchises)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || franchises == null || franchises.Count == 0)
            {
                return null;
            }

            return franchises[0];
        }

        /// <summary>
        /// Compares each garantie label with LibelleTypeGarantieDefault and falls back to the first
        /// garantie, the shortest duration, when none is equal.
        /// </summary>
        internal static IGarantieMetadata GetGarantieParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            List<IGarantieMetadata> garanties)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || garanties == null || garanties.Count == 0)
            {
                return null;
            }

            foreach (var garantie in garanties)
            {
                if (string.Equals(garantie.Libelle, prestationCommercialeFromPolitiquePrestation.LibelleTypeGarantieDefault))
                {
                    return garantie;
                }
            }

            return garanties[0];
        }

        /// <summary>
        /// Always the first entry, the lowest CodeNiveauPrix in the sort order of
        /// ToListOfINiveauPrixMetadata.
        /// </summary>
        internal static INiveauPrixMetadata GetNiveauPrixParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            List<INiveauPrixMetadata> niveauxPrix)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || niveauxPrix == null || niveauxPrix.Count == 0)
            {
                return null;
            }

            return niveauxPrix[0];
        }

        /// <summary>
        /// Always the first band in referential order. The list is null for anything that is not an
        /// assurance de personne, so the default is null as well.
        /// </summary>
        internal static ITrancheAgeMetadata GetTrancheAgeParDefaut(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            List<ITrancheAgeMetadata> tranchesAge)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || tranchesAge == null || tranchesAge.Count == 0)
            {
                return null;
            }

            return tranchesAge[0];
        }

        /// <summary>
        /// Overload used for one record per policy entry: proposes Contractant, and
        /// ToTypeApplicationPrestation turns that into Bien unless the prestation is an assurance
        /// de personne.
        /// </summary>
        internal static IPrestationMetadata ToPrestationMetadata(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext)
        {
            ITypeApplicationPrestation typeApplicationPrestationCommerciale = ReferentielRepository.TypesApplicationPrestation.Contractant;
            ITypeApplicationPrestation typeApplicationPrestation = prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ToTypeApplicationPrestation(typeApplicationPrestationCommerciale);
            return prestationCommercialeFromPolitiquePrestation.ToPrestationMetadata(prestationMetadataBuilderContext, typeApplicationPrestation);
        }

        /// <summary>
        /// Builds one metadata record for one application type, or returns null when the entry or
        /// its PrestationCommerciale is missing. Each option group is built in three steps: the
        /// list, then its default from that list, then the selectable flag from both, so each step
        /// depends on the one before.
        /// </summary>
        internal static IPrestationMetadata ToPrestationMetadata(
            this PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext,
            ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (prestationCommercialeFromPolitiquePrestation == null || prestationCommercialeFromPolitiquePrestation.PrestationCommerciale == null)
            {
                return null;
            }

            var prestationCommerciale = prestationCommercialeFromPolitiquePrestation.PrestationCommerciale;
            string code = prestationCommerciale.CodePrestationCommerciale;
            string libelle = prestationCommerciale.Libelle;
            // The commercial code serves as both code and libelleCode, and Commentaire supplies
            // the commercial label.
            string libelleCode = prestationCommerciale.CodePrestationCommerciale;
            string libelleCommercial = prestationCommerciale.Commentaire;
            int noOrdreAffichage = prestationCommercialeFromPolitiquePrestation.NoOrdreAffichage;
            int? noOrdreDefault = prestationCommercialeFromPolitiquePrestation.NoOrdreDefault;
            bool estUneAssuranceDePersonne = prestationCommerciale.EstUneAssuranceDePersonne();
            bool contientUnePrestationDeFamilleMaintenance = prestationCommerciale.ContientUnePrestationDeFamilleMaintenance();
            bool contientUnePrestationDeFamilleRPU = prestationCommerciale.ContientUnePrestationDeFamilleRPU();
            bool estUnePrestationCommercialDeFamillePK50 = prestationCommerciale.EstUnePrestationCommercialDeFamillePK50();
            bool contientUnePrestationDeFamilleGLD = prestationCommerciale.ContientUnePrestationDeFamilleGLD();
            bool contientUnePrestationPackage = prestationCommerciale.ContientUnePrestationPackage();
            bool estPrestationParDefaut = prestationCommercialeFromPolitiquePrestation.EstPrestationParDefaut(typeApplicationPrestation);
            // Always a new list, empty when APrestationIncompatible is false, so the metadata
            // never holds the prestation's own array.
            List<string> codePrestationCommercialeIncompatibles = new List<string>(prestationCommerciale.APrestationIncompatible() ? prestationCommerciale.ListCodePrestationCommercialeIncompatible : new string[0]);
            List<ICouvertureMetadata> couvertures = prestationCommerciale.ToListOfICouvertureMetadata();
            ICouvertureMetadata couvertureParDefaut = prestationCommercialeFromPolitiquePrestation.GetCouvertureParDefaut(couvertures);
            bool couverturesPeutSelectionner = prestationCommerciale.CouverturesPeutSelectionner(couvertures, couvertureParDefaut);
            List<IFranchiseMetadata> franchises = prestationCommerciale.ToListOfIFranchiseMetadata();
            IFranchiseMetadata franchiseParDefaut = prestationCommercialeFromPolitiquePrestation.GetFranchiseParDefaut(franchises);
            bool franchisesPeutSelectionner = prestationCommerciale.FranchisesPeutSelectionner(franchises, franchiseParDefaut);
            List<IGarantieMetadata> garanties = prestationCommerciale.ToListOfIGarantieMetadata();
            IGarantieMetadata garantieParDefaut = prestationCommercialeFromPolitiquePrestation.GetGarantieParDefaut(garanties);
            bool garantiesPeutSelectionner = prestationCommerciale.GarantiesPeutSelectionner(garanties, garantieParDefaut);
            List<INiveauPrixMetadata> niveauxPrix = prestationCommerciale.ToListOfINiveauPrixMetadata();
            INiveauPrixMetadata niveauPrixParDefaut = prestationCommercialeFromPolitiquePrestation.GetNiveauPrixParDefaut(niveauxPrix);
            // The context is passed only here, for the provenance check, and to the age bands
            // below.
            bool niveauxPrixPeutSelectionner = prestationCommerciale.NiveauxPrixPeutSelectionner(niveauxPrix, niveauPrixParDefaut, prestationMetadataBuilderContext);
            // Optional prestations inherit the type of their parent, so each of the three
            // assurance de personne copies gets its own set of optional records.
            List<IPrestationMetadata> prestationsOptionnelles = prestationCommerciale.ToListOfIPrestationMetada(typeApplicationPrestation);
            List<ITrancheAgeMetadata> tranchesAge = prestationCommerciale.ToListOfITrancheAgePrixMetadata(prestationMetadataBuilderContext);
            ITrancheAgeMetadata trancheAgeParDefaut = prestationCommercialeFromPolitiquePrestation.GetTrancheAgeParDefaut(tranchesAge);
            List<IMarque> marques = prestationCommerciale.ToListOfIMarque();
            List<IReseau> reseaux = prestationCommerciale.ToListOfIReseau();
            // Arguments go by position; any change to the order of the PrestationMetadata
            // constructor parameters must be mirrored here and in the optional-prestation builder.
            return new PrestationMetadata(
                code,
                typeApplicationPrestation,
                libelle,
                libelleCode,
                libelleCommercial,
                noOrdreAffichage,
                noOrdreDefault,
                estPrestationParDefaut,
                estUneAssuranceDePersonne,
                contientUnePrestationDeFamilleMaintenance,
                contientUnePrestationDeFamilleRPU,
                estUnePrestationCommercialDeFamillePK50,
                contientUnePrestationPackage,
                contientUnePrestationDeFamilleGLD,
                codePrestationCommercialeIncompatibles,
                couvertures,
                couvertureParDefaut,
                couverturesPeutSelectionner,
                franchises,
                franchiseParDefaut,
                franchisesPeutSelectionner,
                garanties,
                garantieParDefaut,
                garantiesPeutSelectionner,
                niveauxPrix,
                niveauPrixParDefaut,
                niveauxPrixPeutSelectionner,
                prestationsOptionnelles,
                tranchesAge,
                trancheAgeParDefaut,
                marques,
                reseaux);
        }

        /// <summary>
        /// Always returns a list, empty for null or empty input. Null entries, and entries without
        /// a PrestationCommerciale, are skipped. Two entries, one assurance de personne and one
        /// not, give four records: three for the first and one for the second.
        /// </summary>
        internal static List<IPrestationMetadata> ToListOfIPrestationMetadata(
            this IList<PrestationCommercialeFromPolitiquePrestation> prestationsCommercialesFromPolitiquePrestation,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext)
        {
            List<IPrestationMetadata> prestationMetadatas = new List<IPrestationMetadata>();
            if (prestationsCommercialesFromPolitiquePrestation == null ||
                prestationsCommercialesFromPolitiquePrestation.Count == 0)
            {
                return prestationMetadatas;
            }

            // The three types each assurance de personne is repeated for, listed in the order
            // their records are added.
            ITypeApplicationPrestation[] typeApplicationsPrestationsContientUneAssurancePersonne = new[]
            {
                ReferentielRepository.TypesApplicationPrestation.Contractant,
                ReferentielRepository.TypesApplicationPrestation.CoContractant,
                ReferentielRepository.TypesApplicationPrestation.Caution
            };

            foreach (var prestationCommercialeFromPolitiquePrestation in prestationsCommercialesFromPolitiquePrestation)
            {
                if (prestationCommercialeFromPolitiquePrestation == null ||
                    prestationCommercialeFromPolitiquePrestation.PrestationCommerciale == null)
                {
                    continue;
                }

                // A prestation that is not an assurance de personne goes through the single-record
                // overload and ends up tied to Bien.
                if (!prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.EstUneAssuranceDePersonne())
                {
                    var prestationMetadata = prestationCommercialeFromPolitiquePrestation.ToPrestationMetadata(prestationMetadataBuilderContext);
                    if (prestationMetadata != null)
                    {
                        prestationMetadatas.Add(prestationMetadata);
                    }

                    continue;
                }

                // One record per person type; EstPrestationParDefaut keeps the default flag only
                // on the Contractant record.
                foreach (var typeApplicationPrestationContientUneAssurancePersonne in typeApplicationsPrestationsContientUneAssurancePersonne)
                {
                    var prestationMetadata = prestationCommercialeFromPolitiquePrestation.ToPrestationMetadata(prestationMetadataBuilderContext, typeApplicationPrestationContientUneAssurancePersonne);
                    if (prestationMetadata != null)
                    {
                        prestationMetadatas.Add(prestationMetadata);
                    }
                }
            }

            return prestationMetadatas;
        }

        /// <summary>
        /// Finds the policy entry a metadata record came from, or null when the policy, its list or
        /// the metadata is null.
        /// </summary>
        internal static PrestationCommercialeFromPolitiquePrestation GetPrestationCommercialeFromPolitiquePrestation(
            this PolitiquePrestation politiquePrestation,
            IPrestationMetadata prestationMetadata)
        {
            if (politiquePrestation == null ||
                politiquePrestation.ListPrestationCommerciale == null ||
                prestationMetadata == null)
            {
                return null;
            }

            var prestationMetadataCode = prestationMetadata.Code;
            // The match is on the commercial code only, so all three assurance de personne records
            // map to the same entry; the first one matching is returned.
            return politiquePrestation.ListPrestationCommerciale.FirstOrDefault(p => p != null &&
                                                                                     p.PrestationCommerciale != null &&
                                                                                     string.Equals(p.PrestationCommerciale.CodePrestationCommerciale, prestationMetadataCode));
        }

        /// <summary>
        /// Returns an empty list for a null policy. A null ListPrestationCommerciale also gives an
        /// empty list, because the list overload handles null.
        /// </summary>
        internal static List<IPrestationMetadata> ToListOfIPrestationMetadata(
            this PolitiquePrestation politiquePrestation,
            PrestationMetadataBuilderContext prestationMetadataBuilderContext)
        {
            List<IPrestationMetadata> prestationMetadatas = new List<IPrestationMetadata>();
            if (politiquePrestation == null)
            {
                return prestationMetadatas;
            }

            prestationMetadatas.AddRange(politiquePrestation.ListPrestationCommerciale.ToListOfIPrestationMetadata(prestationMetadataBuilderContext));
            return prestationMetadatas;
        }

        /// <summary>
        /// Finds the state of the assurance de personne for one person type. At most one such state
        /// per type is expected, since only the first match is returned.
        /// </summary>
        internal static IPrestationEtat GetPrestationEtatAssuranceDePersonne(this List<IPrestationEtat> etats, ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (etats == null || etats.Count == 0)
            {
                return null;
            }

            return etats.Find(p => p.Metadata.EstUneAssuranceDePersonne && p.Metadata.TypeApplicationPrestation == typeApplicationPrestation);
        }

        /// <summary>
        /// These three wrappers differ only in the referential type they pass on.
        /// </summary>
        internal static IPrestationEtat GetPrestationEtatAssuranceDePersonneCaution(this List<IPrestationEtat> etats)
        {
            return etats.GetPrestationEtatAssuranceDePersonne(ReferentielRepository.TypesApplicationPrestation.Caution);
        }
        
        internal static IPrestationEtat GetPrestationEtatAssuranceDePersonneCoContractant(this List<IPrestationEtat> etats)
        {
            return etats.GetPrestationEtatAssuranceDePersonne(ReferentielRepository.TypesApplicationPrestation.CoContractant);
        }
        
        internal static IPrestationEtat GetPrestationEtatAssuranceDePersonneContractant(this List<IPrestationEtat> etats)
        {
            return etats.GetPrestationEtatAssuranceDePersonne(ReferentielRepository.TypesApplicationPrestation.Contractant);
        }

        /// <summary>
        /// Splits an optional prestation's composite code back into type, sous-famille and label
        /// hash, and returns a predicate matching Prestation objects on those parts. An empty part
        /// is not checked: "T//" matches any prestation of type T.
        /// </summary>
        internal static Func<Prestation, bool> GetPrestationOptionnelleMetadataMatcher(this IPrestationEtat prestationOptionnelleEtat)
        {
            string codeTypePrestation = prestationOptionnelleEtat.Metadata.Code;
            string codeSousFamille = string.Empty;
            string hashCodeLibelle = string.Empty;
            // A code without a slash is taken whole as CodeTypePrestation, and only the type is
            // then compared.
            if (codeTypePrestation.Contains("/"))
            {
                var codes = codeTypePrestation.Split('/');
                codeTypePrestation = codes.Length > 0 ? codes[0] : string.Empty;
                codeSousFamille = codes.Length > 1 ? codes[1] : string.Empty;
                hashCodeLibelle = codes.Length > 2 ? codes[2] : string.Empty;
            }

            // The three parts are captured once, so the returned predicate can be applied to many
            // prestations without parsing again.
            return (prestationOptionnelle) =>
            {
                if (prestationOptionnelle != null && string.Equals(codeTypePrestation, prestationOptionnelle.CodeTypePrestation) &&
                    (string.IsNullOrEmpty(codeSousFamille) || (prestationOptionnelle.SousFamilleDICP != null && string.Equals(prestationOptionnelle.SousFamilleDICP.CodeSousFamille, codeSousFamille))) &&
                    (string.IsNullOrEmpty(hashCodeLibelle) || (!string.IsNullOrEmpty(prestationOptionnelle.LibelleCommercial) && string.Equals(hashCodeLibelle, prestationOptionnelle.LibelleCommercial.GetHashCode().ToString()))))
                {
                    return true;
                }

                return false;
            };
        }

        /// <summary>
        /// Flattens the applicable states of one application type into PrestaPresentee entries.
        /// Each applicable Prestation of a main state gives IsOption false, and each one from its
        /// applicable optional states gives IsOption true; a null or empty list gives an empty
        /// result.
        /// </summary>
        internal static List<PrestaPresentee> ToListOfPrestaPresentee(this List<IPrestationEtat> prestationEtats, ITypeApplicationPrestation typeApplicationPrestation)
        {
            List<PrestaPresentee> prestationsPresentees = new List<PrestaPresentee>();
            if (prestationEtats.IsNullOrEmpty())
            {
                return prestationsPresentees;
            }

            foreach (var prestationEtat in prestationEtats)
            {
                // States of other types are skipped, so calling this once per type keeps the three
                // assurance de personne copies apart.
                if (prestationEtat.EstApplicable && prestationEtat.Metadata.TypeApplicationPrestation == typeApplicationPrestation)
                {
                    foreach (var prestationApplicableDetail in prestationEtat.PrestationsApplicables)
                    {
                        Prestation prestation = prestationApplicableDetail.PrestationApplicable;
                        PrestaPresentee prestaPresentee = new PrestaPresentee
                        {
                            CodePrestation = prestation.CodePrestation,
                            IsOption = false
                        };
                        prestationsPresentees.Add(prestaPresentee);
                    }

                    // Options are only reached through an applicable parent, and each option must
                    // also be applicable and of the same type.
                    if (prestationEtat.APrestationOptionnelleEtat)
                    {
                        foreach (var prestationOptionnelleEtat in prestationEtat.PrestationsOptionnellesEtats)
                        {
                            if (prestationOptionnelleEtat.EstApplicable && prestationOptionnelleEtat.Metadata.TypeApplicationPrestation == typeApplicationPrestation)
                            {
                                foreach (var prestationApplicableDetail in prestationOptionnelleEtat.PrestationsApplicables)
                                {
                                    Prestation prestation = prestationApplicableDetail.PrestationApplicable;
                                    PrestaPresentee prestaPresentee = new PrestaPresentee
                                    {
                                        CodePrestation = prestation.CodePrestation,
                                        IsOption = true
                                    };
                                    prestationsPresentees.Add(prestaPresentee);
                                }
                            }
                        }
                    }
                }
            }

            return prestationsPresentees;
        }

        /// <summary>
        /// Returns null when MetaDonneesPolitiquePrestation does not implement the manipulator
        /// interface, since the conversion is done with 'as'.
        /// </summary>
        internal static IMetaDonneesPolitiquePrestationManipulateur GetMetaDonneesManipulateur(this IDemande demande)
        {
            return demande.MetaDonneesPolitiquePrestation as IMetaDonneesPolitiquePrestationManipulateur;
        }
        
        /// <summary>
        /// Chooses the tiers that conditions are checked against. Bien and Contractant both use the
        /// contractant, and null comes back for a null request, a null type or a type that none of
        /// the checks recognise.
        /// </summary>
        internal static ITiers GetTiers(this IDemande demande, ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (demande == null || typeApplicationPrestation == null)
            {
                return null;
            }

            if (ReferentielRepository.TypesApplicationPrestation.EstContractant(typeApplicationPrestation) ||
                ReferentielRepository.TypesApplicationPrestation.EstBien(typeApplicationPrestation))
            {
                return demande.Contractant;
            }

            if (ReferentielRepository.TypesApplicationPrestation.EstCoContractant(typeApplicationPrestation))
            {
                return demande.CoContractant;
            }

            if (ReferentielRepository.TypesApplicationPrestation.EstCaution(typeApplicationPrestation))
            {
                return demande.Caution;
            }

            return null;
        }

        /// <summary>
        /// Gathers every value the prestation conditions are evaluated on. Missing optional data
        /// turns into an empty string or the default passed in, and the duration is taken from the
        /// first positive value among Tarif.Duree, DureeSouhaitee and the minimum duration of the
        /// price-policy limits, otherwise 0.
        /// </summary>
        internal static IConditionPrestationContext ToIConditionPrestationContext(
            this IDemande demande,
            ITypeApplicationPrestation typeApplicationPrestation,
            Range<int> trancheAgeParDefaut,
            int? cylindreeParDefaut,
            double? ptacParDefaut)
        {
            var tiers = demande.GetTiers(typeApplicationPrestation);
            bool isTiersPresent = tiers != null;
            int ageBien = demande.Bien.AgeBien;
            // Without a tiers, the age range is open on both ends.
            Range<int> trancheAgeTiers = isTiersPresent ? TiersService.RecupererAgeTiers(tiers, trancheAgeParDefaut) : new Range<int>(null, null);
            double apportTTC = demande.Tarif.MontantApportTTC.GetValueOrDefault(0d);
            bool estImmatriculable = ReferentielRepository.NatureBiens.EstImmatriculable(demande.Bien.Nature);
            string codeCategorieAffaire = demande.MetaDonneesPolitiquePrestation.CategorieAffaire != null ? demande.MetaDonneesPolitiquePrestation.CategorieAffaire.Value : string.Empty;
            string codeCodeAPE = isTiersPresent && tiers.CodeApe != null ? tiers.CodeApe.Code : string.Empty;
            string codeMarche = demande.Marche != null ? demande.Marche.Code : string.Empty;
            string codeMarqueBien = demande.Bien.Marque != null ? demande.Bien.Marque.Code : string.Empty;
            string codeNatureBien = demande.Bien.Nature != null ? demande.Bien.Nature.Code : string.Empty;
            string codeProduitCommercial = demande.Tarif != null ? demande.Tarif.ProduitCommercial != null ? demande.Tarif.ProduitCommercial.Code : string.Empty : string.Empty;
            string codeSocieteGestion = demande.MetaDonneesSocieteGestion.ASocieteGestion ? demande.MetaDonneesSocieteGestion.SocieteGestion.Code : string.Empty;
            string codeReseau = demande.MetaDonneesReseau.AReseau ? demande.MetaDonneesReseau.Reseau.Code : string.Empty;
            string codeTypeContractant = isTiersPresent && tiers.TypeContractant != null ? tiers.TypeContractant.CodeTypeSousTiers : string.Empty;
            string codeTypeUsageBien = demande.Bien.TypeUsage != null ? demande.Bien.TypeUsage.Code : string.Empty;
            // Cylindree and Ptac from the bien take priority; the defaults passed in are used only
            // when the bien has no value.
            int? cylindreeBien = demande.Bien.Cylindree.HasValue ? demande.Bien.Cylindree : cylindreeParDefaut;
            int dureeContrat = 0;
            int garantieConstructeurBien = demande.Bien.GarantieConstructeur.GetValueOrDefault(0);
            int? kilometrageBien = demande.Bien.KilometrageCompteur;
            int? kilometragePrevisionnel = demande.Tarif.EngagementDeReprise.KilometragePrevisionnel;
            // For a credit the amount used is the financed amount, MontantValeurPreteeTTC;
            // otherwise it is the bien's purchase price.
            double? montantAchatTTC = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier) ? demande.Tarif.MontantValeurPreteeTTC : demande.Bien.MontantPrixAchatTTC;
            double montantAchatHorsFraisNonTaxesTTC;
            // The parameter is read with true as its fallback. Only when it is explicitly false
            // and an RPU or IDEAL prestation is selected is the full purchase price kept with
            // FraisNonTaxes included.
            if (!ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopFraisTaxeRpuIdeal, true) && (demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationRPU || demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationIDEAL))
            {
                montantAchatHorsFraisNonTaxesTTC = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0d);
            }
            else
            {
                // Otherwise, non-taxed fees are taken off only outside a credit: a price of 20000
                // with 500 of fees gives 19500, and under a credit it stays 20000.
                montantAchatHorsFraisNonTaxesTTC = ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier) ? demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0d) : demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0d) - demande.Bien.FraisNonTaxes.GetValueOrDefault(0d);
            }

            double? ptacBien = demande.Bien.Ptac.HasValue ? demande.Bien.Ptac.Value : ptacParDefaut;
            int? puissanceBien = demande.Bien.Modele != null ? demande.Bien.Modele.Puissance : null;
            string segment1cgl = demande.Bien.CodeSegmentClasse1Mirerex;
            string segment1prs = demande.Bien.CodeSegmentClasse1Prs;
            string gamme = demande.Bien.Gamme != null ? demande.Bien.Gamme.Code : string.Empty;
            string codeEnergie = demande.Bien.Energie != null ? demande.Bien.Energie.Code : string.Empty;
            // First choice: the tariff duration, when it is positive. With a duration of 48 the
            // context is built with 48 and the later sources are ignored.
            if (demande.Tarif.Duree != null && demande.Tarif.Duree.Value > 0)
            {
                dureeContrat = demande.Tarif.Duree.GetValueOrDefault(0);
                return new ConditionPrestationContext(ageBien, trancheAgeTiers, apportTTC, estImmatriculable, codeCategorieAffaire, codeCodeAPE, codeMarche, codeMarqueBien, codeNatureBien, codeProduitCommercial, codeSocieteGestion, codeReseau, codeTypeContractant, codeTypeUsageBien, cylindreeBien, dureeContrat, garantieConstructeurBien, kilometrageBien, kilometragePrevisionnel, montantAchatTTC, montantAchatHorsFraisNonTaxesTTC, ptacBien, puissanceBien, segment1cgl, segment1prs, gamme, codeEnergie);
            }

            // Second choice, when the tariff has no positive duration: the duration the request
            // asks for.
            if (demande.DureeSouhaitee != null && demande.DureeSouhaitee.Value > 0)
            {
                dureeContrat = demande.DureeSouhaitee.GetValueOrDefault(0);
                return new ConditionPrestationContext(ageBien, trancheAgeTiers, apportTTC, estImmatriculable, codeCategorieAffaire, codeCodeAPE, codeMarche, codeMarqueBien, codeNatureBien, codeProduitCommercial, codeSocieteGestion, codeReseau, codeTypeContractant, codeTypeUsageBien, cylindreeBien, dureeContrat, garantieConstructeurBien, kilometrageBien, kilometragePrevisionnel, montantAchatTTC, montantAchatHorsFraisNonTaxesTTC, ptacBien, puissanceBien, segment1cgl, segment1prs, gamme, codeEnergie);
            }

            // Last choice: the minimum duration of the applicable price-policy limits, if there
            // are limits and the value is positive; otherwise dureeContrat stays 0.
            if (demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable && demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini != null && demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini.Value > 0)
            {
                dureeContrat = demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini.GetValueOrDefault(0);
            }

            return new ConditionPrestationContext(ageBien, trancheAgeTiers, apportTTC, estImmatriculable, codeCategorieAffaire, codeCodeAPE, codeMarche, codeMarqueBien, codeNatureBien, codeProduitCommercial, codeSocieteGestion, codeReseau, codeTypeContractant, codeTypeUsageBien, cylindreeBien, dureeContrat, garantieConstructeurBien, kilometrageBien, kilometragePrevisionnel, montantAchatTTC, montantAchatHorsFraisNonTaxesTTC, ptacBien, puissanceBien, segment1cgl, segment1prs, gamme, codeEnergie);
        }

        /// <summary>
        /// Copies the market and the tariff provenance, which the age-band and price-level steps
        /// read.
        /// </summary>
        internal static PrestationMetadataBuilderContext ToPrestationMetadataBuilderContext(this IDemande demande)
        {
            if (demande == null)
            {
                // A null request still gives a context object, so later steps that read it do not
                // meet a null context.
                return new PrestationMetadataBuilderContext();
            }

            return new PrestationMetadataBuilderContext
            {
                Marche = demande.Marche,
                Provenance = demande.Tarif.Provenance
            };
        }

        /// <summary>
        /// Turns metadata into mutable states, one per record and in the same order, with optional
        /// prestations converted by a recursive call. Each option group is filled only when the
        /// metadata has that option, and a null or empty input gives an empty list.
        /// </summary>
        internal static List<IPrestationEtat> ToListOfIPrestationEtat(this List<IPrestationMetadata> prestationMetadatas)
        {
            if (prestationMetadatas == null || prestationMetadatas.Count == 0)
            {
                return new List<IPrestationEtat>();
            }

            List<IPrestationEtat> prestationEtats = new List<IPrestationEtat>();
            foreach (var prestationMetadata in prestationMetadatas)
            {
                // Recursion stops at the optional records, because they are built with an empty
                // PrestationsOptionnelles list.
                List<IPrestationEtat> prestationsOptionnellesEtats = prestationMetadata.PrestationsOptionnelles.ToListOfIPrestationEtat();
                PrestationEtat prestationEtat = new PrestationEtat(prestationMetadata)
                {
                    EstSelectionneeParObligation = false,
                    PeutModifierTrancheAgeSelectionnee = prestationMetadata.ATrancheAge,
                    PrestationsOptionnellesEtats = prestationsOptionnellesEtats,
                };

                if (prestationMetadata.ACouverture)
                {
                    // The values are copied into a new list, so changing a state's values leaves
                    // the shared metadata list as it was.
                    prestationEtat.Couvertures.Valeurs = new List<ICouvertureMetadata>(prestationMetadata.Couvertures);
                    prestationEtat.Couvertures.ValeurSelectionneeParDefaut = prestationMetadata.CouvertureParDefaut;
                    prestationEtat.Couvertures.PeutSelectionnerValeur = prestationMetadata.CouverturesPeutSelectionner;
                }

                if (prestationMetadata.AFranchise)
                {
                    prestationEtat.Franchises.Valeurs = new List<IFranchiseMetadata>(prestationMetadata.Franchises);
                    prestationEtat.Franchises.ValeurSelectionneeParDefaut = prestationMetadata.FranchiseParDefaut;
                    prestationEtat.Franchises.PeutSelectionnerValeur = prestationMetadata.FranchisesPeutSelectionner;
                }

                if (prestationMetadata.AGarantie)
                {
                    prestationEtat.Garanties.Valeurs = new List<IGarantieMetadata>(prestationMetadata.Garanties);
                    prestationEtat.Garanties.ValeurSelectionneeParDefaut = prestationMetadata.GarantieParDefaut;
                    prestationEtat.Garanties.PeutSelectionnerValeur = prestationMetadata.GarantiesPeutSelectionner;
                }

                if (prestationMetadata.ANiveauPrix)
                {
                    prestationEtat.NiveauxPrix.Valeurs = new List<INiveauPrixMetadata>(prestationMetadata.NiveauPrix);
                    prestationEtat.NiveauxPrix.ValeurSelectionneeParDefaut = prestationMetadata.NiveauPrixParDefaut;
                    prestationEtat.NiveauxPrix.PeutSelectionnerValeur = prestationMetadata.NiveauxPrixPeutSelectionner;
                }
                
                if (prestationMetadata.ATrancheAge)
                {
                    prestationEtat.TranchesAge.Valeurs = new List<ITrancheAgeMetadata>(prestationMetadata.TranchesAge);
                    prestationEtat.TranchesAge.ValeurSelectionneeParDefaut = prestationMetadata.TrancheAgeParDefaut;
                    // Unlike the other groups, which use the metadata's precomputed flag, age
                    // bands are selectable whenever the state holds at least one band.
                    prestationEtat.TranchesAge.PeutSelectionnerValeur = prestationEtat.TranchesAge.AValeurs;
                }

                prestationEtats.Add(prestationEtat);
            }

            return prestationEtats;
        }

        /// <summary>
        /// Resolved once when the class is initialised and shared by every call; it provides the
        /// referential lookups, type checks and parameters used throughout.
        /// </summary>
        private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();
        
        /// <summary>
        /// Used only to get a tiers' age range when the condition context is built.
        /// </summary>
        private static readonly ITiersService TiersService = ServiceLocator.Current.GetInstance<ITiersService>();
    }
}
