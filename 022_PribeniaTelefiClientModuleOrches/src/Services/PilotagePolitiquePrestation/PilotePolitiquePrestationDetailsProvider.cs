/*
 * Builds tab-indented text reports on a request's service policy state. GetDetailInfoEtatEnCours
 * covers the amounts, the business category and the selected services, with their applicable and
 * optional sub-services. GetDetailInfoPolitiquePrestation covers what the current policy offers:
 * each service's Couvertures, Franchises, Garanties, NiveauPrix and TranchesAge, then the default
 * services, then the mandatory services that the current price policy imposes. Both methods only
 * read the IDemande and build a new string on each call. The injected repository is used only to
 * compare application types when matching mandatory services.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(ComponentLifeCycle.Request, ComponentServiceType.Service)]
    public class PilotePolitiquePrestationDetailsProvider
    {
        /// <summary>
        /// Le pour accès aux données référentielles
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="referentielRepository">Le service pour accès aux données référentielles</param>
        public PilotePolitiquePrestationDetailsProvider(IReferentielRepository referentielRepository)
        {
            // Fails at construction, so the mandatory-service matching in
            // GetDetailInfoPolitiquePrestation never reaches a null repository.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }
            this.ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Retourne les détails d'informations sur l'état en cours de la politique prestation sélectionnée
        /// </summary>
        /// <param name="demande">L'objet demande</param>
        /// <returns>Une chaine contenant les détails d'informations</returns>
        public string GetDetailInfoEtatEnCours(IDemande demande)
        {
            // Tab depth shows nesting: one tab for request-level facts, two for each selected
            // service, three or four for its amount and applicable services, and deeper for
            // optional services. Each new line is started by a leading AppendLine, so the returned
            // string has no trailing newline.
            var sb = new StringBuilder();

            // The C2 format writes a currency value with two decimals using the current culture,
            // so the symbol and separators depend on the thread culture.
            sb.AppendFormat("\t-> Montant des prestations par période: {0:C2} TTC", demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC).AppendLine();
            sb.AppendFormat("\t-> Montant des prestations global: {0:C2} TTC", demande.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC).AppendLine();

            // CategorieAffaire is read only when ACategorieAffaire is true; otherwise the fixed
            // text 'aucune' is written.
            if (demande.MetaDonneesPolitiquePrestation.ACategorieAffaire)
            {
                sb.AppendFormat("\t-> Catégorie d'affaire: '{0}'-'{1}'", demande.MetaDonneesPolitiquePrestation.CategorieAffaire.Value, demande.MetaDonneesPolitiquePrestation.CategorieAffaire.Libelle);
            }
            else
            {
                sb.Append("\t-> Catégorie d'affaire: aucune");
            }

            sb.AppendLine().Append("\t-> Liste des prestations sélectionnées: ");

            // There are two distinct empty messages: one when no policy is in progress at all, and
            // one when a policy exists but nothing in it is selected.
            if (demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
            {
                // Only entries with EstSelectionnee are kept, sorted by OrdreAffichage in
                // ascending order; OrderBy is stable, so ties keep their EtatEnCours order.
                // Example: selected entries with orders 2 then 1 print as 1 then 2.
                var prestationEtatList = demande.MetaDonneesPolitiquePrestation.EtatEnCours
                                       .Where(e => e.EstSelectionnee)
                                       .OrderBy(e => e.Metadata.OrdreAffichage).ToList();

                if (prestationEtatList.Count > 0)
                {
                    foreach (var prestationEtat in prestationEtatList)
                    {
                        // Each selected service prints an identification line and a TTC amount
                        // line, then two lines for every applicable service.
                        sb.AppendLine().AppendFormat("\t\t- Code='{0}' / Libelle='{1}' / LibelleCode='{2}' / TypeApplicationPrestation='{3}'", prestationEtat.Metadata.Code, prestationEtat.Metadata.Libelle, prestationEtat.Metadata.LibelleCode, prestationEtat.Metadata.TypeApplicationPrestation.Code)
                          .AppendLine().AppendFormat("\t\t\t=> Montant='{0:C2} TTC' avec les prestations suivantes:", prestationEtat.MontantPrestationTTC);
                        // Applicable services are printed unfiltered and in collection order, each
                        // with both its TTC and its HT amount.
                        foreach (var prestations in prestationEtat.PrestationsApplicables)
                        {
                            sb.AppendLine().AppendFormat("\t\t\t\t- CodePrestation='{0}' / LibelleCommercial='{1}'", prestations.PrestationApplicable.CodePrestation, prestations.PrestationApplicable.LibelleCommercial)
                              .AppendLine().AppendFormat("\t\t\t\t\t=> Montant='{0:C2}' TTC / '{1:C2}' HT", prestations.MontantPrestationTTC, prestations.MontantPrestationHT);
                        }

                        // APrestationOptionnelleEtat is checked before reading
                        // PrestationsOptionnellesEtats. Optional entries are filtered and ordered
                        // the same way as the top-level ones.
                        if (prestationEtat.APrestationOptionnelleEtat)
                        {
                            var listPrestationOptionnelleEtat = prestationEtat.PrestationsOptionnellesEtats
                                                                .Where(po => po.EstSelectionnee)
                                                                .OrderBy(po => po.Metadata.OrdreAffichage).ToList();

                            // The header is written only if at least one optional entry is
                            // selected; otherwise nothing at all appears for optional services,
                            // with no 'none' message.
                            if (listPrestationOptionnelleEtat.Count > 0)
                            {
                                sb.AppendLine().AppendFormat("\t\t\t\t-> Liste des prestations optionnelles de {0} sélectionnées: ", prestationEtat.Metadata.Code);
                                foreach (var prestationOptionnelleEtat in listPrestationOptionnelleEtat)
                                {
                                    sb.AppendLine().AppendFormat("\t\t\t\t\t- Code='{0}' / Libelle='{1}' / LibelleCode='{2}' / TypeApplicationPrestation='{3}'", prestationOptionnelleEtat.Metadata.Code, prestationOptionnelleEtat.Metadata.Libelle, prestationOptionnelleEtat.Metadata.LibelleCode, prestationOptionnelleEtat.Metadata.TypeApplicationPrestation.Code)
                                      .AppendLine().AppendFormat("\t\t\t\t\t=> Montant='{0:C2} TTC' avec les prestations suivantes:", prestationOptionnelleEtat.MontantPrestationTTC);
                                    // Same layout as the top-level applicable services, shifted
                                    // two tabs deeper.
                                    foreach (var prestations in prestationOptionnelleEtat.PrestationsApplicables)
                                    {
                                        sb.AppendLine().AppendFormat("\t\t\t\t\t\t- CodePrestation='{0}' / LibelleCommercial='{1}'", prestations.PrestationApplicable.CodePrestation, prestations.PrestationApplicable.LibelleCommercial)
                                          .AppendLine().AppendFormat("\t\t\t\t\t\t\t=> Montant='{0:C2}' TTC / '{1:C2}' HT", prestations.MontantPrestationTTC, prestations.MontantPrestationHT);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached when a policy is in progress but the selection filter left no entry.
                    sb.AppendLine().Append("\t\t-> Aucune prestation n'est sélectionnée");
                }
            }
            else
            {
                sb.AppendLine().Append("\t\t-> Aucune prestation n'est sélectionnée (aucune prestation possible)");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Retourne les détails d'informations sur la politique prestation sélectionnée
        /// </summary>
        /// <param name="demande">L'objet demande</param>
        /// <returns>Une chaine contenant les détails d'informations</returns>
        public string GetDetailInfoPolitiquePrestation(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur)
        {
            // The initial capacity only preallocates the buffer; longer reports still grow it.
            var sb = new StringBuilder(512);
            // Without a current policy there is nothing to list, so the report is this single
            // line.
            if (!demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
            {
                sb.Append("\t-> Aucune politique prestation");
                return sb.ToString();
            }

            var politiquePrestation = demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours;
            sb.AppendFormat("\t-> Politique prestation '{0}'-'{1}'", politiquePrestation.IdPolitiquePrestation, politiquePrestation.Libelle);

            // Metadata comes from the manipulator's manager for the current policy and this
            // request; null and an empty list both end the report early.
            var prestationsMetadatas = metaDonneesManipulateur.PrestationMetadataManager.GetPrestationMetadata(politiquePrestation, demande);
            sb.AppendLine().Append("\t-> Liste des prestations disponibles: ");
            if (prestationsMetadatas is null || prestationsMetadatas.Count == 0)
            {
                sb.AppendLine().Append("\t\t-> Aucune prestation dans la politique prestation");
                return sb.ToString();
            }

            // The sorted list replaces the original, so the default-service section below also
            // starts from display order before applying its own sort.
            prestationsMetadatas = prestationsMetadatas.OrderBy(p => p.OrdreAffichage).ToList();
            foreach (var prestationMetadata in prestationsMetadatas)
            {
                // Five attribute blocks follow, all with the same pattern. If the flag is set, the
                // block prints Valeurs=['a', 'b'] / ParDefaut='x'; otherwise it prints Ø. Example:
                // Couvertures holding A and B with no default prints Valeurs=['A', 'B'] /
                // ParDefaut='<null>'.
                sb.AppendLine().AppendFormat("\t\t- Code='{0}' / Libelle='{1}' / TypeApplicationPrestation='{2}'", prestationMetadata.Code, prestationMetadata.Libelle, prestationMetadata.TypeApplicationPrestation.Code);
                sb.AppendLine().Append("\t\t\t- Couvertures: ");
                if (prestationMetadata.ACouverture)
                {
                    int Count = prestationMetadata.Couvertures.Count;
                    sb.Append("Valeurs=[");
                    // The ", " separator is written only before elements after the first, so a
                    // single value prints as ['A'] and an empty list as [].
                    for (int i = 0; i < Count; i++)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        // Each value is written through its string form between single quotes.
                        sb.Append("'").Append(prestationMetadata.Couvertures[i]).Append("'");
                    }

                    // A missing default prints <null> instead of failing on Libelle.
                    sb.AppendFormat("] / ParDefaut='{0}'", prestationMetadata.CouvertureParDefaut?.Libelle ?? "<null>");
                }
                else
                {
                    sb.Append("Ø");
                }

                // Same pattern as Couvertures, using the AFranchise flag and FranchiseParDefaut.
                sb.AppendLine().Append("\t\t\t- Franchises: ");
                if (prestationMetadata.AFranchise)
                {
                    int Count = prestationMetadata.Franchises.Count;
                    sb.Append("Valeurs=[");
                    for (int i = 0; i < Count; i++)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        sb.Append("'").Append(prestationMetadata.Franchises[i]).Append("'");
                    }

                    sb.AppendFormat("] / ParDefaut='{0}'", prestationMetadata.FranchiseParDefaut?.Libelle ?? "<null>");
                }
                else
                {
                    sb.Append("Ø");
                }

                // Same pattern, using the AGarantie flag and GarantieParDefaut.
                sb.AppendLine().Append("\t\t\t- Garanties: ");
                if (prestationMetadata.AGarantie)
                {
                    int Count = prestationMetadata.Garanties.Count;
                    sb.Append("Valeurs=[");
                    for (int i = 0; i < Count; i++)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        sb.Append("'").Append(prestationMetadata.Garanties[i]).Append("'");
                    }

                    sb.AppendFormat("] / ParDefaut='{0}'", prestationMetadata.GarantieParDefaut?.Libelle ?? "<null>");
                }
                else
                {
                    sb.Append("Ø");
                }

                // Same pattern, using the ANiveauPrix flag and NiveauPrixParDefaut.
                sb.AppendLine().Append("\t\t\t- Niveaux Prix: ");
                if (prestationMetadata.ANiveauPrix)
                {
                    int Count = prestationMetadata.NiveauPrix.Count;
                    sb.Append("Valeurs=[");
                    for (int i = 0; i < Count; i++)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        sb.Append("'").Append(prestationMetadata.NiveauPrix[i]).Append("'");
                    }

                    sb.AppendFormat("] / ParDefaut='{0}'", prestationMetadata.NiveauPrixParDefaut?.Libelle ?? "<null>");
                }
                else
                {
                    sb.Append("Ø");
                }

                // Same pattern, using the ATrancheAge flag and TrancheAgeParDefaut.
                sb.AppendLine().Append("\t\t\t- Tranches Age: ");
                if (prestationMetadata.ATrancheAge)
                {
                    int Count = prestationMetadata.TranchesAge.Count;
                    sb.Append("Valeurs=[");
                    for (int i = 0; i < Count; i++)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        sb.Append("'").Append(prestationMetadata.TranchesAge[i]).Append("'");
                    }

                    sb.AppendFormat("] / ParDefaut='{0}'", prestationMetadata.TrancheAgeParDefaut?.Libelle ?? "<null>");
                }
                else
                {
                    sb.Append("Ø");
                }
            }

            sb.AppendLine().Append("\t-> Liste des prestations par défaut: ");
            // Default services are sorted by Priorite, with a missing priority ranked as 3.
            // Example: priorities 1, null, 5, 2 sort as 1, 2, null, 5; ties keep display order
            // because OrderBy is stable.
            var listPrestationParDefaut = prestationsMetadatas.Where(p => p.EstParDefaut).OrderBy(p => p.Priorite ?? 3).ToList();
            if (listPrestationParDefaut.Count > 0)
            {
                foreach (var prestationMetadata in listPrestationParDefaut)
                {
                    // The printed priority shows <null> when it is missing, not the 3 used for
                    // sorting.
                    sb.AppendLine().AppendFormat("\t\t- Code='{0}' / Libelle='{1}' / TypeApplicationPrestation='{2}' / Priorité='{3}'", prestationMetadata.Code, prestationMetadata.Libelle, prestationMetadata.TypeApplicationPrestation.Code, prestationMetadata.Priorite.HasValue ? prestationMetadata.Priorite.Value.ToString() : "<null>");
                }
            }
            else
            {
                sb.AppendLine().Append("\t\t-> Aucune prestation par défaut dans la politique prestation");
            }

            sb.AppendLine().Append("\t-> Liste des prestations obligatoires fournis par la politique prix: ");
            // The list stays null when there is no current price policy, and that case prints the
            // same message as an empty match.
            List<IPrestationMetadata> prestationsMetadatasObligatoire = null;
            if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours != null)
            {
                // Pairs every mandatory entry with every metadata, which costs mandatory count
                // times metadata count checks. A pair is kept when Code equals
                // CodePrestationCommerciale and the repository judges the application type equal
                // to TypeRoleTiers. Results are ordered by OrdreAffichage, and Distinct drops
                // metadata matched by more than one mandatory entry, keeping the first occurrence.
                prestationsMetadatasObligatoire = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListCodePrestationObligatoire
                                                    .SelectMany(po => prestationsMetadatas, (po, p) => new { po, p })
                                                    .Where(a => a.p.Code == a.po.CodePrestationCommerciale && ReferentielRepository.TypesApplicationPrestation.EstEgal(a.p.TypeApplicationPrestation, a.po.TypeRoleTiers))
                                                    .OrderBy(a => a.p.OrdreAffichage).Select(a => a.p).Distinct().ToList();
            }
            // The null check is needed because the query above runs only when a price policy is in
            // progress.
            if (prestationsMetadatasObligatoire != null && prestationsMetadatasObligatoire.Count > 0)
            {
                foreach (var prestationMetadata in prestationsMetadatasObligatoire)
                {
                    sb.AppendLine().AppendFormat("\t\t- Code='{0}' / Libelle='{1}' / TypeApplicationPrestation='{2}'", prestationMetadata.Code, prestationMetadata.Libelle, prestationMetadata.TypeApplicationPrestation.Code);
                }
            }
            else
            {
                sb.AppendLine().Append("\t\t-> Aucune prestation obligatoire");
            }

            return sb.ToString();
        }
    }
}
