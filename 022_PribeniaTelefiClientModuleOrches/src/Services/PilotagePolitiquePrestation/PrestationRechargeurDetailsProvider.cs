/*
 * Matches the prestation codes selected on a demande against the demande's current prestation
 * policy and builds the details needed to reload the matching prestation states. The public entry
 * point first turns the Bien, Contractant, CoContractant and Caution selections into one list of
 * (application type, code and price level) pairs. It then walks every commercial prestation of the
 * policy, with its mandatory and optional children, and records one correspondence per selected
 * pair that matches. Roots that have a current state get an item built from that state's metadata.
 * Optional children are recorded only if both the state and the selection contain them. A separate
 * method picks the age bracket that fits the demande for a given application type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Registered as a singleton, so one instance and its repository serve every demande; the class
    /// keeps no per-call state in fields.
    /// </summary>
    [InversionOfControlComponent(service: ComponentServiceType.Singleton)]
    public class PrestationRechargeurDetailsProvider
    {
        /// <summary>
        /// Source of the application-type instances (Bien, Contractant, CoContractant, Caution)
        /// used to tag selections and to pick age brackets.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public PrestationRechargeurDetailsProvider(IReferentielRepository referentielRepository)
        {
            ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
        }

        /// <summary>
        /// Returns the matches grouped by the selected CodePrestation. One prestation can appear in
        /// several entries of a group, once for each selected pair it matches. For example, code P
        /// selected for both Contractant and Caution with an empty price level gives two
        /// correspondences under key P.
        /// </summary>
        private static Dictionary<string, List<PrestationCorrespondance>> GetPrestationsCorrespondances(
            PolitiquePrestation politiquePrestation,
            List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> listOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation)
        {
            Dictionary<string, List<PrestationCorrespondance>> prestations = new Dictionary<string, List<PrestationCorrespondance>>();

            // With no selections nothing can match, so the walk over the policy is skipped and an
            // empty dictionary is returned.
            if (listOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation.IsNullOrEmpty())
            {
                return prestations;
            }

            // A selection with a null or empty CodeNiveauPrix acts as a wildcard on price level.
            // Selection (P, "") matches prestations P/N1 and P/N2, while (P, "N1") matches only
            // P/N1. The code itself must always be equal.
            Func<Prestation, ICodePrestatCodeNiveauPrix, bool> isPrestationMatch = (Prestation prestation, ICodePrestatCodeNiveauPrix codePrestatCodeNiveauPrix)
                => prestation.CodePrestation == codePrestatCodeNiveauPrix.CodePrestation
                    && (string.IsNullOrEmpty(codePrestatCodeNiveauPrix.CodeNiveauPrix)
                        || !string.IsNullOrEmpty(codePrestatCodeNiveauPrix.CodeNiveauPrix) && prestation.CodeNiveauPrix == codePrestatCodeNiveauPrix.CodeNiveauPrix);

            // Called for roots and children alike. The parent argument decides EstRacine, and the
            // callback sets the obligatory or optional flag on each correspondence before it is
            // stored.
            Action<PrestationCommercialeFromPolitiquePrestation, Prestation, Prestation, Action<PrestationCorrespondance>> recordCorrespondanceIfMatch = (PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, Prestation prestation, Prestation prestationParente, Action<PrestationCorrespondance> definitFlags) =>
            {
                // Every selected pair is tested, not just the first, so one prestation can produce
                // a correspondence for each application type that selected it.
                List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> listCodeNiveauPrixSelectionnesCorrespondant = listOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation.FindAll(p => isPrestationMatch(prestation, p.Second));

                if (listCodeNiveauPrixSelectionnesCorrespondant.Count == 0)
                {
                    return;
                }

                // The dictionary key is taken from the selection's CodePrestation.
                // isPrestationMatch has already made it equal to the prestation's own code.
                foreach (Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix> codeNiveauPrixSelectionneCorrespondant in listCodeNiveauPrixSelectionnesCorrespondant)
                {
                    PrestationCorrespondance correspondance = new PrestationCorrespondance()
                    {
                        CodePrestatCodeNiveauPrix = codeNiveauPrixSelectionneCorrespondant.Second,
                        TypeApplicationPrestation = codeNiveauPrixSelectionneCorrespondant.First,
                        PrestationCommercialeFromPolitiquePrestation = prestationCommercialeFromPolitiquePrestation,
                        Prestation = prestation,
                        PrestationParente = prestationParente
                    };

                    definitFlags(correspondance);

                    // A group list is created lazily on the first match for a code. Later matches
                    // append to it, so a key is never present with an empty list.
                    if (!prestations.ContainsKey(correspondance.CodePrestatCodeNiveauPrix.CodePrestation))
                    {
                        prestations.Add(correspondance.CodePrestatCodeNiveauPrix.CodePrestation, new List<PrestationCorrespondance>());
                    }

                    prestations[correspondance.CodePrestatCodeNiveauPrix.CodePrestation].Add(correspondance);
                }
            };

            // ListPrestationCommerciale is enumerated with no null check, so the policy must carry
            // this list.
            foreach (PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation in politiquePrestation.ListPrestationCommerciale)
            {
                // Commercial prestations with no PrestationCommerciale, or with a null or empty
                // technical list, give no correspondence at all.
                if (prestationCommercialeFromPolitiquePrestation.PrestationCommerciale != null && prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations != null
                    && prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations.Count > 0)
                {
                    foreach (PrestationCommercialePrestationTechnique prestationCommercialePrestationTechnique in prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations)
                    {
                        Prestation prestation = prestationCommercialePrestationTechnique.Prestation;

                        if (prestation != null)
                        {
                            // Top-level technical prestations are recorded with a null parent,
                            // which makes them roots, and with a no-op flag setter.
                            recordCorrespondanceIfMatch(prestationCommercialeFromPolitiquePrestation, prestation, null, p => { });
                            if (prestation.APrestationObligatoire())
                            {
                                // Mandatory children keep their parent prestation, so they are
                                // never roots, and they are flagged EstObligatoire.
                                foreach (Prestation prestationObligatoire in prestation.ListPrestationObligatoire)
                                {
                                    recordCorrespondanceIfMatch(prestationCommercialeFromPolitiquePrestation, prestationObligatoire, prestation, p => p.EstObligatoire = true);
                                }
                            }
                            if (prestation.APrestationOptionnelle())
                            {
                                // Optional children are flagged EstOptionnelle. Only these flagged
                                // entries are later checked against the optional states of a root.
                                foreach (Prestation prestationOptionnelle in prestation.ListPrestationOptionnel)
                                {
                                    recordCorrespondanceIfMatch(prestationCommercialeFromPolitiquePrestation, prestationOptionnelle, prestation, p => p.EstOptionnelle = true);
                                }
                            }
                        }
                    }
                }
            }

            return prestations;
        }

        /// <summary>
        /// Turns plain Bien codes into pairs tagged with the given type, each with an empty price
        /// level. Bien selections therefore match a code at any price level. A null or empty input
        /// gives an empty list.
        /// </summary>
        private static List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> ToList(List<string> prestationsCodes, ITypeApplicationPrestation typeApplicationPrestation)
        {
            if (prestationsCodes.IsNullOrEmpty())
            {
                return new List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>>();
            }

            return prestationsCodes.Select(c => new Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>(typeApplicationPrestation, new CodePrestatCodeNiveauPrix(c, string.Empty))).ToList();
        }

        /// <summary>
        /// Convenience overload that reads the four selection lists from the demande's
        /// tariff-conversion metadata and delegates to the main overload.
        /// </summary>
        public PrestationRechargementDetails GetRechargementDetails(IDemande demande)
        {
            return GetRechargementDetails(
                demande,
                prestationsCodesSelectionneesBien: demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeBien,
                prestationsCodesSelectionneesContractant: demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeContractant,
                prestationsCodesSelectionneesCoContractant: demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeCoContractant,
                prestationsCodesSelectionneesCaution: demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeCaution);
        }

        /// <summary>
        /// The selections are passed in as arguments rather than read from the demande, so a caller
        /// can build details for a selection that differs from the one stored on the demande. The
        /// policy and current states are still taken from the demande.
        /// </summary>
        public PrestationRechargementDetails GetRechargementDetails(
            IDemande demande,
            List<string> prestationsCodesSelectionneesBien,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesContractant,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesCoContractant,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesCaution)
        {
            PolitiquePrestation politiquePrestation = demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours;
            List<IPrestationEtat> etatsPrestationEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> listOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation = GetListOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation(
                prestationsCodesSelectionneesBien,
                prestationsCodesSelectionneesContractant,
                prestationsCodesSelectionneesCoContractant,
                prestationsCodesSelectionneesCaution);

            Dictionary<string, List<PrestationCorrespondance>> prestationsCorrespondances = GetPrestationsCorrespondances(
                politiquePrestation,
                listOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation);

            PrestationRechargementDetails prestationRechargementDetails = new PrestationRechargementDetails();

            // Flattens every group and keeps only correspondences with no parent. Because of the
            // duplicates per application type, the same root can appear once for each type that
            // selected it.
            List<PrestationCorrespondance> prestationsRacines = prestationsCorrespondances
                .Where(kvp => kvp.Value != null)
                .SelectMany(kvp => kvp.Value, (kvp, correspondance) => new { kvp, correspondance })
                .Where(a => a.correspondance.EstRacine)
                .Select(a => a.correspondance)
                .ToList();

            // All optional correspondences are gathered across every commercial prestation and
            // type. The later lookup filters them by application type and by the state's matcher.
            List<PrestationCorrespondance> prestationsOptionnelles = prestationsCorrespondances
                .Where(kvp => kvp.Value != null)
                .SelectMany(kvp => kvp.Value, (kvp, correspondance) => new { kvp, correspondance })
                .Where(a => a.correspondance.EstOptionnelle)
                .Select(a => a.correspondance)
                .ToList();

            // Each root is reloaded only if a current state exists for the same commercial
            // prestation code and application type. Roots without a state add nothing, and neither
            // do their optional children.
            foreach (PrestationCorrespondance prestationsRacine in prestationsRacines)
            {
                Prestation prestation = prestationsRacine.Prestation;
                // The commercial code comes from the root's owning commercial prestation, not from
                // the technical prestation. The state lookup is keyed on that commercial code
                // together with the type.
                string codePrestationCommerciale = prestationsRacine.PrestationCommercialeFromPolitiquePrestation.PrestationCommerciale.CodePrestationCommerciale;
                ITypeApplicationPrestation typeApplicationPrestation = prestationsRacine.TypeApplicationPrestation;
                IPrestationEtat prestationEtatPrestationRacine = etatsPrestationEnCours
                    .Find(codePrestationCommerciale, typeApplicationPrestation);

                if (prestationEtatPrestationRacine != null)
                {
                    // Each of the four metadata values is looked up by the root prestation in the
                    // matching list of the state's Metadata. The results are bundled into one item
                    // for that state.
                    ICouvertureMetadata couvertureMetadata = prestation.Find(prestationEtatPrestationRacine.Metadata.Couvertures);
                    IFranchiseMetadata franchiseMetadata = prestation.Find(prestationEtatPrestationRacine.Metadata.Franchises);
                    IGarantieMetadata garantieMetadata = prestation.Find(prestationEtatPrestationRacine.Metadata.Garanties);
                    INiveauPrixMetadata niveauPrixMetadata = prestation.Find(prestationEtatPrestationRacine.Metadata.NiveauPrix);
                    PrestationRechargementDetailsItem rechargementDetails = new PrestationRechargementDetailsItem(couvertureMetadata, franchiseMetadata, garantieMetadata, niveauPrixMetadata);

                    prestationRechargementDetails.EnregistreRechargementDetailsItem(prestationEtatPrestationRacine, rechargementDetails);

                    // Optional states are considered only under a root that has a state. Each one
                    // is checked against the selected optional correspondences.
                    if (prestationEtatPrestationRacine.APrestationOptionnelleEtat)
                    {
                        foreach (IPrestationEtat prestationEtatPrestationOptionnel in prestationEtatPrestationRacine.PrestationsOptionnellesEtats)
                        {
                            Func<Prestation, bool> correspondAPrestationOptionnelleEtat = prestationEtatPrestationOptionnel.GetPrestationOptionnelleMetadataMatcher();

                            // An optional state counts as reselected when some optional
                            // correspondence has the same application type as the root (compared
                            // with ==) and its prestation satisfies the state's matcher.
                            if (prestationsOptionnelles.Find(c => c.TypeApplicationPrestation == typeApplicationPrestation && correspondAPrestationOptionnelleEtat(c.Prestation)) != null)
                            {
                                // Reselected optional states are recorded with an item whose four
                                // metadata values are all null.
                                PrestationRechargementDetailsItem rechargementDetailsPourPrestationOptionnelle = new PrestationRechargementDetailsItem(null, null, null, null);

                                prestationRechargementDetails.EnregistreRechargementDetailsItem(prestationEtatPrestationOptionnel, rechargementDetailsPourPrestationOptionnelle);
                            }
                        }
                    }
                }
            }

            return prestationRechargementDetails;
        }

        /// <summary>
        /// Chooses the demande's age bracket for the Contractant, CoContractant or Caution type and
        /// returns the first entry of tranchesAgeMetadatas with the same bounds. Bien and any other
        /// type return null without searching.
        /// </summary>
        public ITrancheAgeMetadata GetTrancheAge(IDemande demande, ITypeApplicationPrestation typeApplicationPrestation, List<ITrancheAgeMetadata> tranchesAgeMetadatas)
        {
            ITrancheAgePrestationADP trancheAgePrestationADP;

            if (ReferentielRepository.TypesApplicationPrestation.EstContractant(typeApplicationPrestation))
            {
                trancheAgePrestationADP = demande.MetaDonneesConversionTarif.TrancheAgePrestationADPContractant;
            }
            else if (ReferentielRepository.TypesApplicationPrestation.EstCoContractant(typeApplicationPrestation))
            {
                trancheAgePrestationADP = demande.MetaDonneesConversionTarif.TrancheAgePrestationADPCoContractant;
            }
            else if (ReferentielRepository.TypesApplicationPrestation.EstCaution(typeApplicationPrestation))
            {
                trancheAgePrestationADP = demande.MetaDonneesConversionTarif.TrancheAgePrestationADPCaution;
            }
            else
            {
                return null;
            }

            // A missing Min or Max counts as 0 on the metadata side. A bracket with Min null and
            // Max 25 matches an age bracket of 0 to 25. If the demande has no bracket for the
            // type, the lifted comparison is false for every entry and the method returns null.
            return tranchesAgeMetadatas.Find(t => t.Tranche.Min.GetValueOrDefault() == trancheAgePrestationADP?.AgeMin && t.Tranche.Max.GetValueOrDefault() == trancheAgePrestationADP?.AgeMax);
        }
        /// <summary>
        /// Builds the selection list in a fixed order: Bien, then Contractant, CoContractant and
        /// Caution. This order is the order in which matches are added to each group. A null list
        /// for any type is treated as empty.
        /// </summary>
        private List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> GetListOfICodePrestatCodeNiveauPrixByITypeApplicationPrestation(
            List<string> prestationsCodesSelectionneesBien,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesContractant,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesCoContractant,
            List<ICodePrestatCodeNiveauPrix> prestationsCodesSelectionneesCaution)
        {
            List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>> listePairsPrestationTypeCodeNiveauPrixSelectionnees = new List<Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>>();

            listePairsPrestationTypeCodeNiveauPrixSelectionnees.AddRange(ToList(prestationsCodesSelectionneesBien, ReferentielRepository.TypesApplicationPrestation.Bien));
            // Contractant, CoContractant and Caution selections keep their own price level. Unlike
            // Bien codes, they can therefore limit matches to one price level.
            listePairsPrestationTypeCodeNiveauPrixSelectionnees.AddRange((prestationsCodesSelectionneesContractant ?? new List<ICodePrestatCodeNiveauPrix>()).Select(p => new Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>(ReferentielRepository.TypesApplicationPrestation.Contractant, p)));
            listePairsPrestationTypeCodeNiveauPrixSelectionnees.AddRange((prestationsCodesSelectionneesCoContractant ?? new List<ICodePrestatCodeNiveauPrix>()).Select(p => new Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>(ReferentielRepository.TypesApplicationPrestation.CoContractant, p)));
            listePairsPrestationTypeCodeNiveauPrixSelectionnees.AddRange((prestationsCodesSelectionneesCaution ?? new List<ICodePrestatCodeNiveauPrix>()).Select(p => new Pair<ITypeApplicationPrestation, ICodePrestatCodeNiveauPrix>(ReferentielRepository.TypesApplicationPrestation.Caution, p)));

            return listePairsPrestationTypeCodeNiveauPrixSelectionnees;
        }

        /// <summary>
        /// One selected pair matched to one prestation of the policy. It holds the commercial
        /// prestation that owns it, its parent when it is a mandatory or optional child, and the
        /// flags set when it was recorded.
        /// </summary>
        private class PrestationCorrespondance
        {
            public ICodePrestatCodeNiveauPrix CodePrestatCodeNiveauPrix { get; set; }
            public bool EstObligatoire { get; set; }
            public bool EstOptionnelle { get; set; }
            /// <summary>
            /// Derived from the parent rather than stored, so only entries recorded as top-level
            /// prestations are roots.
            /// </summary>
            public bool EstRacine => PrestationParente == null;
            public Prestation Prestation { get; set; }
            public PrestationCommercialeFromPolitiquePrestation PrestationCommercialeFromPolitiquePrestation { get; set; }
            public Prestation PrestationParente { get; set; }
            public ITypeApplicationPrestation TypeApplicationPrestation { get; set; }
        }
    }
}
