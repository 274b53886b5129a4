using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;
using ExtensionOfPrestation = Pribenia.Telefi.Bo.PolPresta.ExtensionOfPrestation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Evaluateur de l'applicabilité des prestations de la politique de prestation.
    /// </summary>
    public class PrestationEvaluateur
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IApplicationDateTime ApplicationDateTime;

        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Liste d'entrées à evaluer.
        /// </summary>
        private readonly Queue<EvaluationEntree> AEvaluer = new Queue<EvaluationEntree>();

        /// <summary>
        /// Dictionnaire d'entrées en attente d'évaluation de leur prestation obligatoire/optionnelle enfant.
        /// </summary>
        private readonly Dictionary<PrestationEvaluationPath, EvaluationResultat> EnAttenteEvaluationAutrePrestation = new Dictionary<PrestationEvaluationPath, EvaluationResultat>();

        /// <summary>
        /// Dictionnaire d'entrées évaluées.
        /// </summary>
        private readonly Dictionary<PrestationEvaluationPath, EvaluationResultat> Evaluees = new Dictionary<PrestationEvaluationPath, EvaluationResultat>();

        /// <summary>
        /// Le contexte d'évaluation des prestations.
        /// </summary>
        private PrestationEvaluationContext EvaluationContexte { get; set; }

        public PrestationEvaluateur(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Evalue l'applicabilité des prestations de la politique de prestation pour la prestation donnée et la demande donnée.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        /// <returns></returns>
        public PrestationEvaluationResultat Evalue(IPrestationEtat prestationEtat, IDemande demande, PrestationEvaluationContext evaluationContext)
        {
            // The order matters: reset, queue the roots, evaluate, then build the result from
            // Evaluees.
            Reset(evaluationContext);
            AjoutePourEvaluation(prestationEtat, demande);
            Evalue(demande);
            return GetPrestationEvaluationResultat(prestationEtat, demande);
        }

        /// <summary>
        /// Evalue l'applicabilité des prestations de la politique de prestation pour la prestation optionnelle donnée de la prestation donnée et la demande donnée.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="prestationOptionnelleEtat">La prestation optionnelle de la prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        /// <returns></returns>
        public PrestationEvaluationResultat Evalue(IPrestationEtat prestationEtat, IPrestationEtat prestationOptionnelleEtat, IDemande demande, PrestationEvaluationContext evaluationContext)
        {
            Reset(evaluationContext);
            AjoutePrestationsOptionnellesPourEvaluation(prestationEtat, prestationOptionnelleEtat, demande);
            Evalue(demande);
            return GetPrestationEvaluationResultat(prestationOptionnelleEtat, demande);
        }

        /// <summary>
        /// Ajoute la prestation à risque racine pour évaluation dans la liste d'évaluation en attente d'un évaluateur de prestations parent.
        /// </summary>
        /// <param name="evaluationResultat">L'entrée à évaluer.</param>
        private void AjoutePourAttenteEvaluationAutrePrestation(EvaluationResultat evaluationResultat)
        {
            PrestationEvaluationPath key = evaluationResultat.Entree.Path;

            // The entry is replaced rather than added twice, so a re-recorded result keeps a
            // single waiting slot.
            if (EnAttenteEvaluationAutrePrestation.ContainsKey(key))
            {
                EnAttenteEvaluationAutrePrestation.Remove(key);
            }

            EnAttenteEvaluationAutrePrestation.Add(key, evaluationResultat);
        }

        /// <summary>
        /// Ajoute la prestation à risque racine pour évaluation dans la liste d'évaluation en attente d'un évaluateur de prestations parent.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        private void AjoutePourEvaluation(IPrestationEtat prestationEtat, IDemande demande)
        {
            var prestationCommercialeFromPolitiquePrestation = demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours.GetPrestationCommercialeFromPolitiquePrestation(prestationEtat.Metadata);
            // When there is no commercial service or it has no technical services, nothing is
            // queued and the result has no applicable services.
            if (prestationCommercialeFromPolitiquePrestation == null || prestationCommercialeFromPolitiquePrestation.PrestationCommerciale == null || prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations == null || prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations.Count == 0)
            {
                return;
            }

            foreach (var prestationCommercialePrestationTechnique in prestationCommercialeFromPolitiquePrestation.PrestationCommerciale.ListPrestations)
            {
                if (prestationCommercialePrestationTechnique == null || prestationCommercialePrestationTechnique.Prestation == null)
                {
                    continue;
                }

                AjoutePourEvaluation(prestationCommercialePrestationTechnique, prestationCommercialeFromPolitiquePrestation, prestationEtat);
            }
        }

        /// <summary>
        /// Ajoute la prestation à risque racine pour évaluation dans la liste d'évaluation en attente d'un évaluateur de prestations parent.
        /// </summary>
        /// <param name="prestationCommercialePrestationTechnique">Association entre la PrestationCommerciale et une PrestationTechnique.</param>
        /// <param name="prestationCommercialeFromPolitiquePrestation">La prestation commerciale associée à la prestation qui doit être évaluée.</param>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        private void AjoutePourEvaluation(PrestationCommercialePrestationTechnique prestationCommercialePrestationTechnique, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat)
        {
            // Top-level entries carry the arbitration rules of their link to the commercial
            // service. Child entries carry none.
            AEvaluer.Enqueue(new EvaluationEntree(prestationCommercialePrestationTechnique.Prestation, prestationCommercialePrestationTechnique.ListeRegleArbitrage, prestationCommercialeFromPolitiquePrestation, prestationEtat));
        }

        /// <summary>
        /// Ajoute la prestation à risque pour évaluation dans la liste d'évaluation.
        /// </summary>
        /// <param name="prestation">La prestation à risque dont on veut évaluer l'applicabilité.</param>
        /// <param name="prestationParente">La prestation parente de la prestation que l'on souhaite evaluer l'applicabilité.</param>
        /// <param name="prestationCommercialeFromPolitiquePrestation">La prestation commerciale associée à la prestation qui doit être évaluée.</param>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="estRacine">true si la prestation est une prestation racine, sinon false.</param>
        /// <param name="estUnePrestationObligatoire">true si la prestation est une prestation qui doit être obligatoirement associée a sa prestation parente à tout moment, sinon false.</param>
        /// <param name="estUnePrestationOptionnelle">true si la prestation est une prestation optionelle pouvant être associée ou non a sa prestation parente, sinon false.</param>
        private void AjoutePourEvaluation(Prestation prestation, Prestation prestationParente, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat, bool estRacine, bool estUnePrestationObligatoire, bool estUnePrestationOptionnelle)
        {
            AEvaluer.Enqueue(new EvaluationEntree(prestation, prestationParente, prestationCommercialeFromPolitiquePrestation, prestationEtat, estRacine, estUnePrestationObligatoire, estUnePrestationOptionnelle));
        }

        /// <summary>
        /// Enregistre les prestations obligatoires directes de la prestation donnée pour évaluation dans la liste d'évaluation.
        /// </summary>
        /// <param name="prestation">Une prestation à risque dont on souhaite evaluer l'applicabilité.</param>
        /// <param name="prestationCommercialeFromPolitiquePrestation">La prestation commerciale associée à la prestation qui doit être évaluée.</param>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        private void AjoutePrestationsObligatoiresPourEvaluation(Prestation prestation, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat)
        {
            if (!prestation.APrestationObligatoire())
            {
                return;
            }

            foreach (Prestation prestationObligatoire in prestation.ListPrestationObligatoire)
            {
                if (prestationObligatoire == null)
                {
                    continue;
                }

                // Mandatory children are also flagged as roots (estRacine = true). Their parent is
                // what sets them apart from top-level entries.
                AjoutePourEvaluation(prestationObligatoire, prestation, prestationCommercialeFromPolitiquePrestation, prestationEtat, true, true, false);
            }
        }

        /// <summary>
        /// Enregistre les prestations optionnelles de la prestation donnée correspondant à la prestation optionnelle donnée pour évaluation dans la liste d'évaluation.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="prestationOptionnelleEtat">La prestation optionnelle de la prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        private void AjoutePrestationsOptionnellesPourEvaluation(IPrestationEtat prestationEtat, IPrestationEtat prestationOptionnelleEtat, IDemande demande)
        {
            // Optional services are evaluated only under a parent service state that is
            // applicable. Otherwise nothing is queued and the result is built from empty
            // collections.
            if (prestationEtat == null || !prestationEtat.EstApplicable)
            {
                return;
            }

            var prestationCommercialeFromPolitiquePrestation = demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours.GetPrestationCommercialeFromPolitiquePrestation(prestationEtat.Metadata);
            var prestationOptionnelleMetadataMatcher = prestationOptionnelleEtat.GetPrestationOptionnelleMetadataMatcher();
            
            foreach (var prestationApplicableDetail in prestationEtat.PrestationsApplicables)
            {
                // Only applicable services that declare optional children are scanned. The matcher
                // then keeps only the children that correspond to the requested optional state.
                if (!ExtensionOfPrestation.APrestationOptionnelle(prestationApplicableDetail.PrestationApplicable))
                {
                    continue;
                }

                var prestation = prestationApplicableDetail.PrestationApplicable;

                foreach (var prestationOptionnelle in prestation.ListPrestationOptionnel)
                {
                    if (!prestationOptionnelleMetadataMatcher(prestationOptionnelle))
                    {
                        continue;
                    }
                    // The children are queued as roots with a parent, flagged optional. This is
                    // the shape picked up by the second part of the root selection.
                    AjoutePourEvaluation(prestationOptionnelle, prestation, prestationCommercialeFromPolitiquePrestation, prestationEtat, true, false, true);
                }
            }
        }

        /// <summary>
        /// Returns true si il y a des entrées d'évaluation à évaluer.
        /// </summary>
        /// <returns></returns>
        private bool APrestationAEvaluer()
        {
            return AEvaluer.Count > 0;
        }

        /// <summary>
        /// Returns true if there are prestations in the waiting for other prestation evaluation list, false otherwise.
        /// </summary>
        /// <returns></returns>
        private bool APrestationEnAttendeEvaluationAutrePrestation()
        {
            return EnAttenteEvaluationAutrePrestation.Count > 0;
        }

        /// <summary>
        /// Returns true si la prestation correspond au contexte de la demande.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <returns></returns>
        private bool CorrespondPourContexte(EvaluationEntree entree, IDemande demande)
        {
            if (entree == null)
            {
                return false;
            }

            var prestation = entree.Prestation;
            var prestationEtat = entree.PrestationEtat;

            if (prestation == null || prestationEtat == null)
            {
                return false;
            }

            // With a signature date, validity is checked against DateFinValiditeEkip at that date.
            // Without one, DateFinValidite is checked against today's application date. An expired
            // service fails even when IgnoreContexte is set, because that flag is only read after
            // these checks.
            if (demande.Tarif.DateSignature.HasValue
                && prestation.DateFinValiditeEkip.HasValue
                && prestation.DateFinValiditeEkip < demande.Tarif.DateSignature)
            {
                return false;
            }

            if (!demande.Tarif.DateSignature.HasValue
                && prestation.DateFinValidite.HasValue
                && prestation.DateFinValidite < ApplicationDateTime.Today)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreContexte)
            {
                return true;
            }

            var trancheAge = GetTrancheAge(prestationEtat, demande.Marche);
            var cylindreeToUse = GetCylindreeParDefaut(demande.Marche);
            var ptacToUse = GetPtacParDefaut(demande.Marche);
            IConditionPrestationContext context = demande.ToIConditionPrestationContext(prestationEtat.Metadata.TypeApplicationPrestation, trancheAge, cylindreeToUse, ptacToUse);
            var conditions = prestation.GetConditionPrestations();

            if (conditions == null || conditions.Count == 0)
            {
                return true;
            }

            // Every condition must pass. A service with no conditions, or a null list, matches any
            // context.
            return conditions.All(c => c.Tester(context));
        }

        /// <summary>
        /// Returns true si la prestation correspond à la couverture sélectionnée.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <returns></returns>
        private bool CorrespondPourCouverture(EvaluationEntree entree)
        {
            if (entree == null)
            {
                return false;
            }

            var prestation = entree.Prestation;
            var prestationEtat = entree.PrestationEtat;

            if (prestation == null || prestationEtat == null)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreCouvertureSelectionnee)
            {
                return true;
            }

            string couvertureLibelleAUtiliser = prestationEtat.Couvertures.AValeurSelectionnee ? prestationEtat.Couvertures.ValeurSelectionnee.Libelle : string.Empty;

            return CorrespondPourCouverture(couvertureLibelleAUtiliser, prestationEtat, prestation);
        }

        /// <summary>
        /// Returns true si la prestation correspond à la couverture sélectionnée.
        /// </summary>
        /// <param name="couvertureLibelleAUtiliser">La <see cref="ICouvertureMetadata.Libelle"/> de la <see cref="ICouvertureMetadata"/> sélectionnée.</param>
        /// <param name="prestationEtat">L'état de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <param name="prestation">L'objet Prestation de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <returns></returns>
        private bool CorrespondPourCouverture(string couvertureLibelleAUtiliser, IPrestationEtat prestationEtat, Prestation prestation)
        {

            if (!prestationEtat.Metadata.ACouverture)
            {
                return true;
            }

            // Only base-hierarchy services and packaged services are filtered on coverage.
            // Packaged-detail services in the base or optional hierarchy always pass.
            if (!ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && !ExtensionOfPrestation.EstUnePrestationPackagee(prestation))
            {
                return true;
            }

            if (ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && ExtensionOfPrestation.EstUnePrestationPackageeDeDetails(prestation))
            {
                return true;
            }

            if (ExtensionOfPrestation.EstUnePrestationDeHierarchieOptionnelle(prestation) && ExtensionOfPrestation.EstUnePrestationPackageeDeDetails(prestation))
            {
                return true;
            }

            // The comparison is ordinal and case-sensitive, unlike the deductible check. When
            // nothing is selected the label is empty, so only a service whose label is empty (not
            // null) matches.
            return string.Equals(couvertureLibelleAUtiliser, prestation.LibelleTypeGarantie);
        }

        /// <summary>
        /// Returns true si la prestation correspond à la franchise sélectionnée.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <returns></returns>
        private bool CorrespondPourFranchise(EvaluationEntree entree)
        {
            if (entree == null)
            {
                return false;
            }

            var prestation = entree.Prestation;
            var prestationEtat = entree.PrestationEtat;

            if (prestation == null || prestationEtat == null)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreFranchiseSelectionnee)
            {
                return true;
            }

            if (!prestationEtat.Metadata.AFranchise)
            {
                return true;
            }

            if (!ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && !ExtensionOfPrestation.EstUnePrestationPackagee(prestation))
            {
                return true;
            }

            if (ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && ExtensionOfPrestation.EstUnePrestationPackageeDeDetails(prestation))
            {
                return true;
            }

            if (ExtensionOfPrestation.EstUnePrestationDeHierarchieOptionnelle(prestation) && ExtensionOfPrestation.EstUnePrestationPackageeDeDetails(prestation))
            {
                return true;
            }

            string franchiseLibelleAUtiliser = prestationEtat.Franchises.AValeurSelectionnee ? prestationEtat.Franchises.ValeurSelectionnee.Libelle : string.Empty;

            // Deductible labels are compared ignoring case.
            return string.Equals(franchiseLibelleAUtiliser, prestation.LibelleDureeFranchise, StringComparison.OrdinalIgnoreCase);            
        }

        /// <summary>
        /// Returns true si la prestation correspond à la garantie sélectionnée.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <returns></returns>
        private bool CorrespondPourGarantie(EvaluationEntree entree)
        {
            if (entree == null)
            {
                return false;
            }

            var prestation = entree.Prestation;
            var prestationEtat = entree.PrestationEtat;

            if (prestation == null || prestationEtat == null)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreGarantieSelectionnee)
            {
                return true;
            }

            string garantieLibelleAUtiliser = prestationEtat.Garanties.AValeurSelectionnee ? prestationEtat.Garanties.ValeurSelectionnee.Libelle : string.Empty;

            return CorrespondPourGarantie(garantieLibelleAUtiliser, prestationEtat, prestation);
        }

        /// <summary>
        /// Returns true si la prestation correspond à la garantie sélectionnée.
        /// </summary>
        /// <param name="garantieLibelleAUtiliser">La <see cref="IGarantieMetadata.Libelle"/> de la <see cref="IGarantieMetadata"/> sélectionnée.</param>
        /// <param name="prestationEtat">L'état de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <param name="prestation">L'objet Prestation de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <returns></returns>
        private bool CorrespondPourGarantie(string garantieLibelleAUtiliser, IPrestationEtat prestationEtat, Prestation prestation)
        {

            if (!prestationEtat.Metadata.AGarantie)
            {
                return true;
            }

            if (!ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && !ExtensionOfPrestation.EstUnePrestationPackagee(prestation))
            {
                return true;
            }

            if (ExtensionOfPrestation.EstUnePrestationDeHierarchieBase(prestation) && ExtensionOfPrestation.EstUnePrestationPackageeDeDetails(prestation))
            {
                return true;
            }

            // Unlike the coverage check, optional-hierarchy packaged-detail services are still
            // filtered on guarantee here.
            return string.Equals(garantieLibelleAUtiliser, prestation.LibelleDureeGarantie);
        }

        /// <summary>
        /// Returns true si la prestation correspond au niveau de prix sélectionné.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <returns></returns>
        private bool CorrespondPourNiveauPrix(EvaluationEntree entree)
        {
            if (entree == null)
            {
                return false;
            }

            var prestation = entree.Prestation;
            var prestationEtat = entree.PrestationEtat;

            if (prestation == null || prestationEtat == null)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreNiveauPrixSelectionne)
            {
                return true;
            }

            string niveauPrixCodeAUtiliser = prestationEtat.NiveauxPrix.AValeurSelectionnee ? prestationEtat.NiveauxPrix.ValeurSelectionnee.Code : string.Empty;

            return CorrespondPourNiveauPrix(niveauPrixCodeAUtiliser, prestationEtat, prestation);
        }

        /// <summary>
        /// Returns true si la prestation correspond au niveau de prix sélectionné.
        /// </summary>
        /// <param name="niveauPrixCodeAUtiliser">Le code du <see cref="INiveauPrixMetadata"/> sélectionné.</param>
        /// <param name="prestationEtat">L'état de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <param name="prestation">L'objet Prestation de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <returns></returns>
        private bool CorrespondPourNiveauPrix(string niveauPrixCodeAUtiliser, IPrestationEtat prestationEtat, Prestation prestation)
        {

            if (!prestationEtat.Metadata.ANiveauPrix)
            {
                return true;
            }

            return string.Equals(niveauPrixCodeAUtiliser, prestation.CodeNiveauPrix);
        }

        /// <summary>
        /// Returns true si l'entrée correspond à la règle d'arbitrage.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <returns></returns>
        private bool CorrespondPourRegleArbitrage(EvaluationEntree entree, IDemande demande)
        {
            if (entree == null)
            {
                return false;
            }

            var prestationEtat = entree.PrestationEtat;
            if (prestationEtat == null)
            {
                return false;
            }

            if (EvaluationContexte.IgnoreRegleArbitrage)
            {
                return true;
            }

            var prestation = entree.Prestation;
            // When the commercial service has a default type-of-guarantee label, that single label
            // must satisfy both the coverage and the guarantee rules. So arbitration ties the
            // service to that default instead of to the user's selection.
            string libelleTypeGarantie = entree.PrestationCommercialeFromPolitiquePrestation.LibelleTypeGarantieDefault;
            if (!string.IsNullOrEmpty(libelleTypeGarantie))
            {
                if (!CorrespondPourCouverture(libelleTypeGarantie, prestationEtat, prestation) || !CorrespondPourGarantie(libelleTypeGarantie, prestationEtat, prestation))
                {
                    return false;
                }
            }

            // A priced service must match the reference "NiveauA" code for arbitration, whatever
            // price level is selected.
            if (prestation != null && !string.IsNullOrEmpty(prestation.CodeNiveauPrix) && !CorrespondPourNiveauPrix(ReferentielRepository.NiveauPrix.NiveauA.Code, prestationEtat, prestation))
            {
                return false;
            }

            var reglesArbitrage = entree.ReglesArbitrage;
            if (reglesArbitrage.IsNullOrEmpty())
            {
                return true;
            }

            var trancheAge = GetTrancheAge(prestationEtat, demande.Marche);
            var cylindreeToUse = GetCylindreeParDefaut(demande.Marche);
            var ptacToUse = GetPtacParDefaut(demande.Marche);
            IConditionPrestationContext context = demande.ToIConditionPrestationContext(prestationEtat.Metadata.TypeApplicationPrestation, trancheAge, cylindreeToUse, ptacToUse);
            // The loop stops at the first rule that fails. An empty or null rule list passes (see
            // above).
            bool toReturn = true;
            foreach (var regleArbitrage in reglesArbitrage)
            {
                toReturn &= regleArbitrage.Tester(context);
                if (!toReturn)
                {
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Enregistre une prestation comme étant évaluée.
        /// </summary>
        /// <param name="entree">Une entrée.</param>
        /// <param name="correspondPourContexte">true si la prestation correspond, false sinon.</param>
        /// <param name="correspondPourRegleArbitrage">true si la prestation correspond, false sinon.</param>
        /// <param name="correspondPourCouverture">true si la prestation correspond, false sinon.</param>
        /// <param name="correspondPourFranchise">true si la prestation correspond, false sinon.</param>
        /// <param name="correspondPourGarantie">true si la prestation correspond, false sinon.</param>
        /// <param name="correspondPourNiveauPrix">true si la prestation correspond, false sinon.</param>
        private void EnregistrePrestationEvaluation(EvaluationEntree entree, bool correspondPourContexte, bool correspondPourRegleArbitrage, bool correspondPourCouverture, bool correspondPourFranchise, bool correspondPourGarantie, bool correspondPourNiveauPrix)
        {
            if (entree == null)
            {
                return;
            }

            // Replacing the result keeps one result per path. Evalue never reaches this point for
            // a path that is already evaluated.
            if (EstUnePrestationDejaEvaluee(entree.Path))
            {
                Evaluees.Remove(entree.Path);
            }

            EvaluationResultat resultat = new EvaluationResultat(entree, correspondPourContexte, correspondPourRegleArbitrage, correspondPourCouverture, correspondPourFranchise, correspondPourGarantie, correspondPourNiveauPrix);
            Evaluees.Add(entree.Path, resultat);

            // A parent whose mandatory children are not all evaluated is parked so that the second
            // phase of Evalue can link them later. A leaf, or a parent whose children are already
            // evaluated, is not parked and never gets its children linked.
            if (EstUnePrestationEnAttenteEvaluationAutrePrestation(entree.Path))
            {
                AjoutePourAttenteEvaluationAutrePrestation(resultat);
            }
        }

        /// <summary>
        /// true si la prestation a déjà été évaluée, false sinon.
        /// </summary>
        /// <param name="prestationEvaluationPath">Le path composite relatif à la prestation et si présent à sa prestation parente.</param>
        /// <returns></returns>
        private bool EstUnePrestationDejaEvaluee(PrestationEvaluationPath prestationEvaluationPath)
        {
            return prestationEvaluationPath != null && Evaluees.ContainsKey(prestationEvaluationPath);
        }

        /// <summary>
        /// true si la prestation a des prestations obligatoires qui n'ont pas encore été évaluées, false sinon.
        /// </summary>
        /// <param name="prestationEvaluationPath">Le path composite relatif à la prestation et si présent à sa prestation parente.</param>
        /// <returns></returns>
        private bool EstUnePrestationEnAttenteEvaluationAutrePrestation(PrestationEvaluationPath prestationEvaluationPath)
        {
            // The child path is built with this service as parent, matching how
            // AjoutePrestationsObligatoiresPourEvaluation queues children. A path with another
            // parent does not count here.
            return prestationEvaluationPath.Prestation.APrestationObligatoire()
                && prestationEvaluationPath.Prestation.ListPrestationObligatoire.Any(p => !EstUnePrestationDejaEvaluee(new PrestationEvaluationPath(p, prestationEvaluationPath.Prestation)));
        }

        /// <summary>
        /// Evalue l'applicabilité des prestations de la politique de prestation pour la prestation donnée et la demande donnée.
        /// </summary>
        /// <param name="demande">La demande de tarification.</param>
        private void Evalue(IDemande demande)
        {
            while (APrestationAEvaluer())
            {
                var entree = RetirePourEvaluation();

                // The same path can be queued more than once, for example a mandatory child shared
                // by two entries with the same parent. Only the first dequeue is evaluated.
                if (EstUnePrestationDejaEvaluee(entree.Path))
                {
                    continue;
                }

                bool correspondPourContexte = CorrespondPourContexte(entree, demande);
                bool correspondPourRegleArbitrage = CorrespondPourRegleArbitrage(entree, demande);
                bool correspondPourCouverture = CorrespondPourCouverture(entree);
                bool correspondPourFranchise = CorrespondPourFranchise(entree);
                bool correspondPourGarantie = CorrespondPourGarantie(entree);
                bool correspondPourNiveauPrix = CorrespondPourNiveauPrix(entree);

                EnregistrePrestationEvaluation(entree, correspondPourContexte, correspondPourRegleArbitrage, correspondPourCouverture, correspondPourFranchise, correspondPourGarantie, correspondPourNiveauPrix);
                // Mandatory children are queued only after the parent has been recorded. This
                // breadth-first order makes sure a parent exists in Evaluees before any of its
                // children.
                AjoutePrestationsObligatoiresPourEvaluation(entree.Prestation, entree.PrestationCommercialeFromPolitiquePrestation, entree.PrestationEtat);
            }

            int nombreEnAttenteEvaluationAutrePrestation = 0;
            // This is a fixed-point loop over the entries still waiting for mandatory children.
            // Each pass empties the waiting list and puts back only those whose children are still
            // not evaluated. It stops when nothing is waiting, or when a pass ends with the same
            // count it started with, meaning no progress. For example, if 3 entries are waiting
            // and 3 are put back, the loop stops instead of spinning.
            while (APrestationEnAttendeEvaluationAutrePrestation() && nombreEnAttenteEvaluationAutrePrestation != EnAttenteEvaluationAutrePrestation.Count)
            {
                nombreEnAttenteEvaluationAutrePrestation = EnAttenteEvaluationAutrePrestation.Count;
                var entreesEvaluation = RetirePourCompleterEvaluation();
                foreach (var entreeEvaluation in entreesEvaluation)
                {
                    // An entry that still has an unevaluated mandatory child goes back to the
                    // waiting list for the next pass. Its children are not linked yet, because the
                    // Evaluees lookup below would throw KeyNotFoundException for them.
                    if (EstUnePrestationEnAttenteEvaluationAutrePrestation(entreeEvaluation.Entree.Path))
                    {
                        AjoutePourAttenteEvaluationAutrePrestation(entreeEvaluation);
                        continue;
                    }

                    // Every mandatory child now has a result under the path (child, this service),
                    // so the indexer lookup succeeds. Linking the children lets EstApplicable on
                    // the parent take them into account.
                    foreach (var entreObligatoireEvaluation in entreeEvaluation.Entree.Prestation.ListPrestationObligatoire)
                    {
                        PrestationEvaluationPath path = new PrestationEvaluationPath(entreObligatoireEvaluation, entreeEvaluation.Entree.Prestation);
                        EvaluationResultat evaluationObligatoire = Evaluees[path];
                        entreeEvaluation.EnregistrePrestationObligatoireEvaluation(evaluationObligatoire);
                    }
                }
            }
        }

        /// <summary>
        /// Retourne la cylindree à appliquer par défaut pour les motos.
        /// </summary>
        /// <param name="marche">Le marche de la demande.</param>
        /// <returns></returns>
        private int? GetCylindreeParDefaut(IMarche marche)
        {
            // Motorcycle markets are evaluated with an engine size of 0 so that engine-size
            // conditions get a value. Other markets pass null.
            return ReferentielRepository.Marches.EstMoto(marche) ? 0 : default(int?);
        }

        /// <summary>
        /// Créé une chaîne de caractères contenant les détails de l'évaluation d'une prestation.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        /// <param name="resultat">Le résultat de l'évaluation de la prestation.</param>
        /// <param name="evaluees">L'ensemble des  entrées évaluée pour la demande.</param>
        /// <returns></returns>
        private string GetDetailsPrestationEvaluation(IPrestationEtat prestationEtat, IDemande demande, PrestationEvaluationContext evaluationContext, PrestationEvaluationResultat resultat, Dictionary<PrestationEvaluationPath, EvaluationResultat> evaluees)
        {
            StringBuilder sb = new StringBuilder("Voici le détails de l'évaluation des prestations pour la prestation '", 4096)
                .Append(prestationEtat.Metadata.Code).Append("' :");

            List<IPrestationApplicableDetail> prestationApplicableDetails = null;

            sb.AppendLine()
                .Append("\t- Etat prestation: ");
            GetDetailsPrestationEtat(ref sb, prestationEtat);

            sb.AppendLine()
                .Append("\t- Résultat: ");
            GetDetailsPrestationEvaluationResultat(ref sb, prestationEtat, resultat, evaluationContext, out prestationApplicableDetails);

            sb.AppendLine()
                .Append("\t- Evaluees:");
            GetDetailsPrestationEvaluees(ref sb, evaluees, prestationApplicableDetails);

            return sb.ToString();
        }

        /// <summary>
        /// Créé une chaîne de caractères contenant les détails de l'évaluation de la prestation optionnelle d'une prestation.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="prestationOptionnelleEtat">La prestation optionnelle de la prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        /// <param name="resultat">Le résultat de l'évaluation de la prestation.</param>
        /// <param name="evaluees">L'ensemble des  entrées évaluée pour la demande.</param>
        /// <returns></returns>
        private string GetDetailsPrestationEvaluation(IPrestationEtat prestationEtat, IPrestationEtat prestationOptionnelleEtat, IDemande demande, PrestationEvaluationContext evaluationContext, PrestationEvaluationResultat resultat, Dictionary<PrestationEvaluationPath, EvaluationResultat> evaluees)
        {
            StringBuilder sb = new StringBuilder("Voici le détails de l'évaluation des prestations pour la prestation optionnelle '", 4096)
                .Append(prestationOptionnelleEtat.Metadata.Code).Append("' de la prestation '").Append(prestationEtat.Metadata.Code).Append("' :");

            List<IPrestationApplicableDetail> prestationApplicableDetails = null;

            sb.AppendLine()
                .Append("\t- Etat prestation optionnelle: ");
            GetDetailsPrestationEtat(ref sb, prestationOptionnelleEtat);

            sb.AppendLine()
                .Append("\t- Résultat: ");
            GetDetailsPrestationEvaluationResultat(ref sb, prestationOptionnelleEtat, resultat, evaluationContext, out prestationApplicableDetails);

            sb.AppendLine()
                .Append("\t- Evaluees:");
            GetDetailsPrestationEvaluees(ref sb, evaluees, prestationApplicableDetails);

            return sb.ToString();
        }

        /// <summary>
        /// Créé une chaîne de caractères contenant l'apercu de l'état de la prestation pour laquelle on effectue l'évaluation. 
        /// </summary>
        /// <param name="sb">La référence du StringBuilder pour y ajouter les détails.</param>
        /// <param name="prestationEtat">L'état de la prestation pour laquelle on effectue l'évaluation.</param>
        private void GetDetailsPrestationEtat(ref StringBuilder sb, IPrestationEtat prestationEtat)
        {
            sb.AppendLine()
                .Append("\t\t\t- Couverture: ");
            if (prestationEtat.Metadata.ACouverture)
            {
                sb.Append(prestationEtat.Couvertures.AValeurSelectionnee
                    ? "'" + prestationEtat.Couvertures.ValeurSelectionnee.Libelle + "'"
                    : "'aucune sélectionnée'");
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Franchise: ");
            if (prestationEtat.Metadata.AFranchise)
            {
                sb.Append(prestationEtat.Franchises.AValeurSelectionnee
                    ? "'" + prestationEtat.Franchises.ValeurSelectionnee.Libelle + "'"
                    : "'aucune sélectionnée'");
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Garantie: ");
            if (prestationEtat.Metadata.AGarantie)
            {
                sb.Append(prestationEtat.Garanties.AValeurSelectionnee
                    ? "'" + prestationEtat.Garanties.ValeurSelectionnee.Libelle + "'"
                    : "'aucune sélectionnée'");
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Niveau de prix: ");
            if (prestationEtat.Metadata.ANiveauPrix)
            {
                sb.Append(prestationEtat.NiveauxPrix.AValeurSelectionnee
                    ? "'" + prestationEtat.NiveauxPrix.ValeurSelectionnee.Libelle + "'"
                    : "'aucun sélectionné'");
            }
            else
            {
                sb.Append("'aucun'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Tranche d'age: ");
            if (prestationEtat.Metadata.ATrancheAge)
            {
                sb.Append(prestationEtat.TranchesAge.AValeurSelectionnee
                    ? "'" + prestationEtat.TranchesAge.ValeurSelectionnee.Libelle + "'"
                    : "'aucune sélectionnée'");
            }
            else
            {
                sb.Append("'aucune'");
            }
        }

        /// <summary>
        /// Créé une chaîne de caractères contenant les détails du résultat de l'évaluation de la prestation. 
        /// </summary>
        /// <param name="sb">La référence du StringBuilder pour y ajouter les détails.</param>
        /// <param name="prestationEtat">L'état de la prestation pour laquelle on effectue l'évaluation.</param>
        /// <param name="resultat">Le résultat de l'évaluation de la prestation pour la demande en cours.</param>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        /// <param name="prestationApplicableDetails">La liste ordonnée des prestations applicables.</param>
        private void GetDetailsPrestationEvaluationResultat(ref StringBuilder sb, IPrestationEtat prestationEtat, PrestationEvaluationResultat resultat, PrestationEvaluationContext evaluationContext, out List<IPrestationApplicableDetail> prestationApplicableDetails)
        {
            sb.AppendLine()
                .Append("\t\t\t- Couverture: ");
            if (prestationEtat.Metadata.ACouverture)
            {
                if (resultat.ACouvertureApplicable)
                {
                    sb.Append("'").Append(resultat.CouvertureParDefaut.Libelle).Append("'")
                        .Append(" / [ ").Append(string.Join(", ", resultat.CouverturesApplicables.Select(c => "'" + c.Libelle + "'").ToArray())).Append(" ]");
                }
                else
                {
                    sb.Append("'aucune applicable'");
                }
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Franchise: ");
            if (prestationEtat.Metadata.AFranchise)
            {
                if (resultat.AFranchiseApplicable)
                {
                    sb.Append("'").Append(resultat.FranchiseParDefaut.Libelle).Append("'")
                        .Append(" / [ ").Append(string.Join(", ", resultat.FranchisesApplicables.Select(g => "'" + g.Libelle + "'").ToArray())).Append(" ]");
                }
                else
                {
                    sb.Append("'aucune applicable'");
                }
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Garantie: ");
            if (prestationEtat.Metadata.AGarantie)
            {
                if (resultat.AGarantieApplicable)
                {
                    sb.Append("'").Append(resultat.GarantieParDefaut.Libelle).Append("'")
                        .Append(" / [ ").Append(string.Join(", ", resultat.GarantiesApplicables.Select(g => "'" + g.Libelle + "'").ToArray())).Append(" ]");
                }
                else
                {
                    sb.Append("'aucune applicable'");
                }
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Niveau de prix: ");
            if (prestationEtat.Metadata.ANiveauPrix)
            {
                if (resultat.ANiveauPrixApplicable)
                {
                    sb.Append("'").Append(resultat.NiveauPrixParDefaut.Libelle).Append("'")
                        .Append(" / [ ").Append(string.Join(", ", resultat.NiveauxPrixApplicables.Select(n => "'" + n.Libelle + "'").ToArray())).Append(" ]");
                }
                else
                {
                    sb.Append("'aucune applicable'");
                }
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t\t- Tranche d'age: ");
            if (prestationEtat.Metadata.ATrancheAge)
            {
                if (resultat.ATrancheAgeApplicable)
                {
                    sb.Append("'").Append(resultat.TrancheAgeParDefaut.Libelle).Append("'")
                        .Append(" / [ ").Append(string.Join(", ", resultat.TranchesAgeApplicables.Select(t => "'" + t.Libelle + "'").ToArray())).Append(" ]");
                }
                else
                {
                    sb.Append("'aucune applicable'");
                }
            }
            else
            {
                sb.Append("'aucune'");
            }

            sb.AppendLine()
                .Append("\t\t- Prestations Applicables: ");
            if (resultat.TryGetPrestationApplicables(new List<IPrestationApplicableDetail>(), out prestationApplicableDetails))
            {
                foreach (var prestationApplicableDetail in prestationApplicableDetails)
                {
                    sb.AppendLine()
                        .Append("\t\t\t-")
                        .Append(prestationApplicableDetail);
                }
            }
            else
            {
                sb.Append("aucune");
            }
        }

        /// <summary>
        /// Créé une chaîne de caractères contenant le détail des évaluation effectuées.
        /// </summary>
        /// <param name="sb">La référence du StringBuilder pour y ajouter les détails.</param>
        /// <param name="evaluees">L'ensemble des entrées évaluée pour la demande.</param>
        /// <param name="prestationApplicableDetails">La liste ordonnée des prestations applicables.</param>
        private void GetDetailsPrestationEvaluees(ref StringBuilder sb, Dictionary<PrestationEvaluationPath, EvaluationResultat> evaluees, List<IPrestationApplicableDetail> prestationApplicableDetails)
        {
            // The lambda formats a boolean as 1 or 0, adds the label in quotes when one is given,
            // and right-aligns the text in p columns. For example, true with "X" in 10 columns
            // gives "   1 ('X')".
            Func<bool, string, int, string> getBooleanWithLibelle = (b, s, p) =>
            {
                var valeur = b ? "1" : "0";
                if (!string.IsNullOrEmpty(s))
                {
                    return string.Format("{0} ('{1}')", valeur, s).PadLeft(p);
                }

                return valeur.PadLeft(p);
            };

            if (evaluees.IsNullOrEmpty())
            {
                return;
            }

            // Applicability is shown only when there are applicable details. Otherwise every row
            // shows 0.
            bool toutesLesPrestationApplicablesSontCoherentes = !prestationApplicableDetails.IsNullOrEmpty();

            sb.AppendLine()
                .Append("|---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------|");
            sb.AppendLine()
                .Append("|            Path            | Applicable | Contexte | RegleArbitrage |           Couverture           |            Franchise           |             Garantie           |           NiveauPrix           |");
            foreach (var kvp in evaluees.OrderBy(kvp => kvp.Key))
            {
                var estApplicable = toutesLesPrestationApplicablesSontCoherentes
                     && prestationApplicableDetails.Exists(p => (!p.APrestationParente && !kvp.Key.APrestationParente && string.Equals(p.PrestationApplicable.CodePrestation, kvp.Key.Prestation.CodePrestation))
                     || (p.APrestationParente && kvp.Key.APrestationParente && string.Equals(p.PrestationParente.CodePrestation, kvp.Key.PrestationParente.CodePrestation) && string.Equals(p.PrestationApplicable.CodePrestation, kvp.Key.Prestation.CodePrestation)));

                sb.AppendLine()
                 .Append("|").Append(" ").Append(kvp.Key.ToString().PadRight(26)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(estApplicable, null, 10)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourContexte, null, 8)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourRegleArbitrage, null, 14)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourCouverture, kvp.Key.Prestation.LibelleTypeGarantie, 30)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourFranchise, kvp.Key.Prestation.LibelleDureeFranchise, 30)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourGarantie, kvp.Key.Prestation.LibelleDureeGarantie, 30)).Append(" |")
                 .Append(" ").Append(getBooleanWithLibelle(kvp.Value.CorrespondPourNiveauPrix, kvp.Key.Prestation.CodeNiveauPrix, 30)).Append(" |");
            }

            sb.AppendLine()
                .Append("|---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------|");
        }

        /// <summary>
        /// Retourne les resultats d'évaluation pour la prestation et sa prestation optionnelle en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des couvertures de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <returns></returns>
        private PrestationEvaluationResultat GetPrestationEvaluationResultat(IPrestationEtat prestationEtat, IDemande demande)
        {
            var prestationsApplicablesDetails = GetPrestationEvaluationResultatPrestationsApplicablesDetails();
            // Only details without a parent take part in picking defaults.
            var prestationsRacinesApplicables = prestationsApplicablesDetails.Where(p => !p.APrestationParente).ToList();

            var couverturesApplicables = GetPrestationEvaluationResultatCouverturesApplicables(prestationEtat);
            var couvertureParDefaut = PrestationEvaluationResultatCouvertureParDefaut(prestationEtat, couverturesApplicables, prestationsRacinesApplicables);

            var franchisesApplicables = GetPrestationEvaluationResultatFranchisesApplicables(prestationEtat);
            var franchiseParDefaut = PrestationEvaluationResultatFranchiseParDefaut(prestationEtat, franchisesApplicables, prestationsRacinesApplicables);

            var garantiesApplicables = GetPrestationEvaluationResultatGarantiesApplicables(prestationEtat);
            var garantieParDefaut = PrestationEvaluationResultatGarantieParDefaut(prestationEtat, garantiesApplicables, prestationsRacinesApplicables);

            var niveauxPrixApplicables = GetPrestationEvaluationResultatNiveauxPrixApplicables(prestationEtat);
            var niveauPrixParDefaut = PrestationEvaluationResultatNiveauPrixParDefaut(prestationEtat, niveauxPrixApplicables, prestationsRacinesApplicables);

            var tranchesAgeApplicables = GetPrestationEvaluationResultatTranchesAgeApplicables(prestationEtat, demande);
            var trancheAgeParDefaut = PrestationEvaluationResultatTrancheAgeParDefaut(prestationEtat, tranchesAgeApplicables, prestationsRacinesApplicables);

            // This runs after the defaults are computed. The defaults still reflect the roots
            // before the DUO filtering, which can replace or shrink the list that is returned.
            prestationsApplicablesDetails = EvalueAssurancePersonnePourADPDuo(prestationEtat, demande, prestationsApplicablesDetails);

            return new PrestationEvaluationResultat(prestationsApplicablesDetails, couverturesApplicables, couvertureParDefaut, franchisesApplicables, franchiseParDefaut, garantiesApplicables, garantieParDefaut, niveauxPrixApplicables, niveauPrixParDefaut, tranchesAgeApplicables, trancheAgeParDefaut);
        }

        /// <summary>
        /// Retourne les couvertures applicables pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des couvertures de sa politique de prestation.</param>
        /// <returns></returns>
        private List<ICouvertureMetadata> GetPrestationEvaluationResultatCouverturesApplicables(IPrestationEtat prestationEtat)
        {
            if (!prestationEtat.Metadata.ACouverture)
            {
                return null;
            }

            // A coverage is offered if some service is fully applicable, or if it matches the
            // context but not the selected coverage. This keeps the other coverage choices visible
            // even when the current selection filters those services out.
            List<string> couverturesLibelleApplicables = Evaluees.Values.Where(e => e.EstApplicable() || (e.CorrespondPourContexte && !e.CorrespondPourCouverture)).Select(e => e.Entree.Prestation.LibelleTypeGarantie).Distinct().ToList();
            return prestationEtat.Metadata.Couvertures.SelectMany(couverture => couverturesLibelleApplicables, (couverture, couvertureLibelle) => new { couverture, couvertureLibelle })
                .Where(a => a.couverture.Libelle == a.couvertureLibelle).Select(a => a.couverture).Distinct().ToList();
        }

        /// <summary>
        /// Retourne les franchises applicables pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des franchises de sa politique de prestation.</param>
        /// <returns></returns>
        private List<IFranchiseMetadata> GetPrestationEvaluationResultatFranchisesApplicables(IPrestationEtat prestationEtat)
        {
            if (!prestationEtat.Metadata.AFranchise)
            {
                return null;
            }

            // For deductibles, a candidate must also match the coverage. Only deductibles
            // reachable under the current coverage are offered.
            List<string> franchisesLibelleApplicables = Evaluees.Values.Where(e => e.EstApplicable() || (e.CorrespondPourContexte && e.CorrespondPourCouverture && !e.CorrespondPourFranchise)).Select(e => e.Entree.Prestation.LibelleDureeFranchise).Distinct().ToList();
            return prestationEtat.Metadata.Franchises.SelectMany(franchise => franchisesLibelleApplicables, (franchise, franchiseLibelle) => new { franchise, franchiseLibelle })
                .Where(a => a.franchise.Libelle == a.franchiseLibelle).Select(a => a.franchise).Distinct().ToList();
        }

        /// <summary>
        /// Retourne les garanties applicables pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des garanties de sa politique de prestation.</param>
        /// <returns></returns>
        private List<IGarantieMetadata> GetPrestationEvaluationResultatGarantiesApplicables(IPrestationEtat prestationEtat)
        {
            if (!prestationEtat.Metadata.AGarantie)
            {
                return null;
            }

            List<string> garantiesLibelleApplicables = Evaluees.Values.Where(e => e.EstApplicable() || (e.CorrespondPourContexte && !e.CorrespondPourGarantie)).Select(e => e.Entree.Prestation.LibelleDureeGarantie).Distinct().ToList();
            return prestationEtat.Metadata.Garanties.SelectMany(garantie => garantiesLibelleApplicables, (garantie, garantieLibelle) => new { garantie, garantieLibelle })
                .Where(a => a.garantie.Libelle == a.garantieLibelle).Select(a => a.garantie).Distinct().ToList();
        }

        /// <summary>
        /// Retourne les niveaux de prix applicables pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des niveaux de prix de sa politique de prestation.</param>
        /// <returns></returns>
        private List<INiveauPrixMetadata> GetPrestationEvaluationResultatNiveauxPrixApplicables(IPrestationEtat prestationEtat)
        {
            if (!prestationEtat.Metadata.ANiveauPrix)
            {
                return null;
            }

            List<string> niveauxPrixCodeApplicables = Evaluees.Values.Where(e => e.EstApplicable() || (e.CorrespondPourContexte && !e.CorrespondPourNiveauPrix)).Select(e => e.Entree.Prestation.CodeNiveauPrix).Distinct().ToList();
            // The price level code of the service is compared with the metadata Code, as in
            // CorrespondPourNiveauPrix.
            return prestationEtat.Metadata.NiveauPrix.SelectMany(niveauPrix => niveauxPrixCodeApplicables, (niveauPrix, niveauPrixCode) => new { niveauPrix, niveauPrixCode })
                .Where(a => a.niveauPrix.Code == a.niveauPrixCode).Select(a => a.niveauPrix).Distinct().ToList();
        }

        /// <summary>
        /// Retourne les détails des prestations applicables.
        /// </summary>
        /// <returns></returns>
        private List<IPrestationApplicableDetail> GetPrestationEvaluationResultatPrestationsApplicablesDetails()
        {
            Dictionary<long, IPrestationApplicableDetail> prestationsApplicablesDetails = new Dictionary<long, IPrestationApplicableDetail>();

            // This collects the root services that decide the result. The first set is the
            // top-level entries that have no parent, are not optional and are applicable. The
            // second set is the applicable mandatory children of every applicable optional entry.
            // Those children were queued with estRacine = true and the optional service as their
            // parent, which is why they are matched by the parent's IdPrestation.
            List<EvaluationResultat> prestationsObligatoiresRacinesApplicables = Evaluees.Values.Where(e => e.Entree.EstRacine && !e.Entree.APrestationParente && !e.Entree.EstUnePrestationOptionnelle && e.EstApplicable()).ToList()
                .Union(Evaluees.Values.Where(entreeOptionnelle => entreeOptionnelle.Entree.EstRacine && entreeOptionnelle.Entree.APrestationParente && entreeOptionnelle.Entree.EstUnePrestationOptionnelle && entreeOptionnelle.EstApplicable())
                    .SelectMany(entreeOptionnelle => entreeOptionnelle.Entree.Prestation.ListPrestationObligatoire, (entreeOptionnelle, prestationObligatoire) => new { entreeOptionnelle, prestationObligatoire })
                    .SelectMany(a => Evaluees.Values, (a, e) => { return new { a.entreeOptionnelle, a.prestationObligatoire, e }; })
                    .Where(a => a.e.Entree.EstRacine && a.e.Entree.APrestationParente && a.e.Entree.PrestationParente.IdPrestation == a.entreeOptionnelle.Entree.Prestation.IdPrestation && a.e.EstApplicable())
                    .Select(a => a.e)).ToList();
            
            // When more than one root service survives, or when exactly one of them belongs to the
            // commercial service coded "GVA_A_005", only the roots whose arbitration rules passed
            // are kept. A single root from any other commercial service is kept even if its
            // arbitration rules failed. Arbitration is applied only here and is not part of
            // EstApplicable.
            if (prestationsObligatoiresRacinesApplicables.Count() > 1 || prestationsObligatoiresRacinesApplicables.Count(e => string.Equals(e.Entree.PrestationCommercialeFromPolitiquePrestation.PrestationCommerciale.CodePrestationCommerciale, "GVA_A_005")) == 1)
            {
                prestationsObligatoiresRacinesApplicables = prestationsObligatoiresRacinesApplicables.Where(e => e.CorrespondPourRegleArbitrage).ToList();
            }

            List<EvaluationResultat> prestationsObligatoiresEnfantsApplicables = prestationsObligatoiresRacinesApplicables
                .Where(entreeRacineSansParentApplicable => ExtensionOfPrestation.APrestationObligatoire(entreeRacineSansParentApplicable.Entree.Prestation))
                .SelectMany(entreeRacineSansParentApplicable => entreeRacineSansParentApplicable.Entree.Prestation.ListPrestationObligatoire, (entreeRacineSansParentApplicable, prestationObligatoire) => new { entreeRacineSansParentApplicable, prestationObligatoire })
                .SelectMany(a => Evaluees.Values, (a, e) => { return new { a.entreeRacineSansParentApplicable, a.prestationObligatoire, e }; })
                .Where(a => a.e.Entree.APrestationParente && a.e.Entree.PrestationParente.IdPrestation == a.entreeRacineSansParentApplicable.Entree.Prestation.IdPrestation && a.e.EstApplicable())
                    .Select(a => a.e).ToList();

            List<EvaluationResultat> prestationsOptionnellesEnfantsApplicables = prestationsObligatoiresRacinesApplicables
                .Where(entreeRacineSansParentApplicable => ExtensionOfPrestation.APrestationOptionnelle(entreeRacineSansParentApplicable.Entree.Prestation))
                .SelectMany(entreeRacineSansParentApplicable => entreeRacineSansParentApplicable.Entree.Prestation.ListPrestationOptionnel, (entreeRacineSansParentApplicable, prestationOptionnelle) => new { entreeRacineSansParentApplicable, prestationOptionnelle })
                .SelectMany(a => Evaluees.Values, (a, e) => { return new { a.entreeRacineSansParentApplicable, a.prestationOptionnelle, e }; })
                .Where(a => a.e.Entree.APrestationParente && a.e.Entree.PrestationParente.IdPrestation == a.entreeRacineSansParentApplicable.Entree.Prestation.IdPrestation && a.e.EstApplicable())
                    .Select(a => a.e).ToList();

            // Union on reference equality removes results that appear in more than one list. The
            // dictionary below then also removes duplicates by IdPrestation. The first occurrence
            // wins, so a root is kept with its no-parent shape before the same service can come
            // back as a child.
            foreach (var prestationRacineApplicable in prestationsObligatoiresRacinesApplicables.Union(prestationsObligatoiresEnfantsApplicables).Union(prestationsOptionnellesEnfantsApplicables))
            {
                // The key is the service Id alone, not its path. If the same service is reached
                // under two parents, only the first parent seen is reported.
                if (prestationsApplicablesDetails.ContainsKey(prestationRacineApplicable.Entree.Prestation.IdPrestation))
                {
                    continue;
                }

                if (!prestationRacineApplicable.Entree.APrestationParente)
                {
                    prestationsApplicablesDetails.Add(prestationRacineApplicable.Entree.Prestation.IdPrestation, new PrestationApplicableDetail(prestationRacineApplicable.Entree.Prestation, prestationRacineApplicable.Entree.EstUnePrestationOptionnelle));
                }
                else
                {
                    prestationsApplicablesDetails.Add(prestationRacineApplicable.Entree.Prestation.IdPrestation, new PrestationApplicableDetail(prestationRacineApplicable.Entree.Prestation, prestationRacineApplicable.Entree.PrestationParente, prestationRacineApplicable.Entree.EstUnePrestationObligatoire, prestationRacineApplicable.Entree.EstUnePrestationOptionnelle));
                }
            }

            return new List<IPrestationApplicableDetail>(prestationsApplicablesDetails.Values);
        }

        /// <summary>
        /// Retourne les tranches d'age applicables pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des tranches d'age de sa politique de prestation.</param>
        /// <param name="demande">La demande de tarification.</param>
        /// <returns></returns>
        private List<ITrancheAgeMetadata> GetPrestationEvaluationResultatTranchesAgeApplicables(IPrestationEtat prestationEtat, IDemande demande)
        {
            // Age bands do not apply to a property-type application (EstBien), so null is
            // returned.
            if (!prestationEtat.Metadata.ATrancheAge || ReferentielRepository.TypesApplicationPrestation.EstBien(prestationEtat.Metadata.TypeApplicationPrestation))
            {
                return null;
            }

            ITiers tiers = demande.GetTiers(prestationEtat.Metadata.TypeApplicationPrestation);
            // With no birth date, every band is offered, in metadata order.
            if (tiers.DateNaissance == null)
            {
                return new List<ITrancheAgeMetadata>(prestationEtat.Metadata.TranchesAge);
            }

            int ageEnAnnee = tiers.AgeEnAnnee;
            // The first band in metadata order that contains the age wins. If no band contains it,
            // all bands are offered.
            ITrancheAgeMetadata trancheAgeCorrespondante = prestationEtat.Metadata.TranchesAge.Where(trancheAge => trancheAge.Tranche.IsInRange(ageEnAnnee)).FirstOrDefault();
            if (trancheAgeCorrespondante != null)
            {
                return new List<ITrancheAgeMetadata>() {trancheAgeCorrespondante};
            }

            return new List<ITrancheAgeMetadata>(prestationEtat.Metadata.TranchesAge);
        }

        /// <summary>
        /// Retourne le PTAC a appliquer par défaut.
        /// </summary>
        /// <param name="marche">Le marche de la demande.</param>
        /// <returns></returns>
        private double? GetPtacParDefaut(IMarche marche)
        {
            // The same value is returned for every market.
            return 0;
        }

        /// <summary>
        /// Retourne la tranche d'age à appliquer pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit evaluer l'applicabilité des tranches d'age de sa politique de prestation.</param>
        /// <param name="marche">Le marche de la demande.</param>
        /// <returns></returns>
        private Range<int> GetTrancheAge(IPrestationEtat prestationEtat, IMarche marche)
        {
            if (!prestationEtat.Metadata.ATrancheAge)
            {
                return new Range<int>(null, null);
            }

            // A selected age band takes priority. Otherwise the market default band from the
            // reference data is used. With no default, an open range is used.
            if (prestationEtat.TranchesAge.AValeurSelectionnee)
            {
                return prestationEtat.TranchesAge.ValeurSelectionnee.Tranche;
            }

            ITrancheAgePrestationADP trancheAgePrestationADP = ReferentielRepository.TranchesAgesPrestationADP.GetTrancheAgeParDefaut(marche);
            if (trancheAgePrestationADP == null || trancheAgePrestationADP.Range == null)
            {
                return new Range<int>(null, null);
            }

            return trancheAgePrestationADP.Range;
        }

        /// <summary>
        /// Returns la couverture par défaut pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit retourner la couverture par défaut de sa politique de prestation.</param>
        /// <param name="couverturesApplicables">Les couvertures applicables à la prestation.</param>
        /// <param name="prestationsRacinesApplicables">Les prestations racines applicables.</param>
        /// <returns></returns>
        private ICouvertureMetadata PrestationEvaluationResultatCouvertureParDefaut(IPrestationEtat prestationEtat, List<ICouvertureMetadata> couverturesApplicables, List<IPrestationApplicableDetail> prestationsRacinesApplicables)
        {
            if (!prestationEtat.Metadata.ACouverture)
            {
                return null;
            }

            // The default is the first metadata coverage, in metadata order, whose Libelle equals
            // the coverage label of an applicable root. Only when no root matches does it fall
            // back to the first applicable coverage. If neither exists, the result is null.
            var couvertureParDefaut = prestationEtat.Metadata.Couvertures.SelectMany(couverture => prestationsRacinesApplicables, (couverture, prestationRacineApplicable) => new { couverture, prestationRacineApplicable })
                .Where(a => a.couverture.Libelle == a.prestationRacineApplicable.PrestationApplicable.LibelleTypeGarantie).Select(a => a.couverture).Distinct().FirstOrDefault();
            if (couvertureParDefaut != null)
            {
                return couvertureParDefaut;
            }

            if (couverturesApplicables.IsNullOrEmpty())
            {
                return null;
            }

            return couverturesApplicables[0];
        }

        /// <summary>
        /// Returns la franchise par défaut pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit retourner la franchise par défaut de sa politique de prestation.</param>
        /// <param name="franchisesApplicables">Les franchises applicables à la prestation.</param>
        /// <param name="prestationsRacinesApplicables">Les prestations racines applicables.</param>
        /// <returns></returns>
        private IFranchiseMetadata PrestationEvaluationResultatFranchiseParDefaut(IPrestationEtat prestationEtat, List<IFranchiseMetadata> franchisesApplicables, List<IPrestationApplicableDetail> prestationsRacinesApplicables)
        {
            if (!prestationEtat.Metadata.AFranchise)
            {
                return null;
            }

            var franchiseParDefaut = prestationEtat.Metadata.Franchises.SelectMany(franchise => prestationsRacinesApplicables, (franchise, prestationRacineApplicable) => new { franchise, prestationRacineApplicable })
                .Where(a => a.franchise.Libelle == a.prestationRacineApplicable.PrestationApplicable.LibelleDureeFranchise).Select(a => a.franchise).Distinct().FirstOrDefault();
            if (franchiseParDefaut != null)
            {
                return franchiseParDefaut;
            }

            if (franchisesApplicables.IsNullOrEmpty())
            {
                return null;
            }

            return franchisesApplicables[0];
        }

        /// <summary>
        /// Returns la garantie par défaut pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit retourner la garantie par défaut de sa politique de prestation.</param>
        /// <param name="garantiesApplicables">Les garanties applicables à la prestation.</param>
        /// <param name="prestationsRacinesApplicables">Les prestations racines applicables.</param>
        /// <returns></returns>
        private IGarantieMetadata PrestationEvaluationResultatGarantieParDefaut(IPrestationEtat prestationEtat, List<IGarantieMetadata> garantiesApplicables, List<IPrestationApplicableDetail> prestationsRacinesApplicables)
        {
            if (!prestationEtat.Metadata.AGarantie)
            {
                return null;
            }

            var garantieParDefaut = prestationEtat.Metadata.Garanties.SelectMany(garantie => prestationsRacinesApplicables, (garantie, prestationRacineApplicable) => new { garantie, prestationRacineApplicable })
                .Where(a => a.garantie.Libelle == a.prestationRacineApplicable.PrestationApplicable.LibelleDureeGarantie).Select(a => a.garantie).Distinct().FirstOrDefault();
            if (garantieParDefaut != null)
            {
                return garantieParDefaut;
            }

            if (garantiesApplicables.IsNullOrEmpty())
            {
                return null;
            }

            return garantiesApplicables[0];
        }

        /// <summary>
        /// Returns le niveau de prix par défaut pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit retourner le niveau de prix par défaut de sa politique de prestation.</param>
        /// <param name="niveauxPrixApplicables">Les niveaux de prix applicables à la prestation.</param>
        /// <param name="prestationsRacinesApplicables">Les prestations racines applicables.</param>
        /// <returns></returns>
        private INiveauPrixMetadata PrestationEvaluationResultatNiveauPrixParDefaut(IPrestationEtat prestationEtat, List<INiveauPrixMetadata> niveauxPrixApplicables, List<IPrestationApplicableDetail> prestationsRacinesApplicables)
        {
            if (!prestationEtat.Metadata.ANiveauPrix)
            {
                return null;
            }

            // Here too the metadata Code is matched against the service's CodeNiveauPrix.
            var niveauPrixParDefaut = prestationEtat.Metadata.NiveauPrix.SelectMany(niveauPrix => prestationsRacinesApplicables, (niveauPrix, prestationRacineApplicable) => new { niveauPrix, prestationRacineApplicable })
                .Where(a => a.niveauPrix.Code == a.prestationRacineApplicable.PrestationApplicable.CodeNiveauPrix).Select(a => a.niveauPrix).Distinct().FirstOrDefault();
            if (niveauPrixParDefaut != null)
            {
                return niveauPrixParDefaut;
            }

            if (niveauxPrixApplicables.IsNullOrEmpty())
            {
                return null;
            }

            return niveauxPrixApplicables[0];
        }

        /// <summary>
        /// Returns la tranche d'age par défaut pour la prestation en cours.
        /// </summary>
        /// <param name="prestationEtat">La prestation pour laquelle on doit retourner la tranche d'age par défaut de sa politique de prestation.</param>
        /// <param name="tranchesAgeApplicables">Les tranches d'age applicables à la prestation.</param>
        /// <param name="prestationsRacinesApplicables">Les prestations racines applicables.</param>
        /// <returns></returns>
        private ITrancheAgeMetadata PrestationEvaluationResultatTrancheAgeParDefaut(IPrestationEtat prestationEtat, List<ITrancheAgeMetadata> tranchesAgeApplicables, List<IPrestationApplicableDetail> prestationsRacinesApplicables)
        {
            if (!prestationEtat.Metadata.ATrancheAge)
            {
                return null;
            }

            if (tranchesAgeApplicables.IsNullOrEmpty())
            {
                return null;
            }

            return tranchesAgeApplicables[0];
        }

        /// <summary>
        /// Réinitialise l'évaluateur pour une nouvelle évaluation des prestations de la politique de prestation pour la demande donnée.
        /// </summary>
        /// <param name="evaluationContext">Le contexte d'évaluation des prestations.</param>
        private void Reset(PrestationEvaluationContext evaluationContext)
        {
            // A null context gets a default PrestationEvaluationContext. Every evaluation starts
            // from empty collections, so one instance keeps state between calls and must not be
            // shared by concurrent evaluations.
            EvaluationContexte = evaluationContext ?? new PrestationEvaluationContext();
            AEvaluer.Clear();
            EnAttenteEvaluationAutrePrestation.Clear();
            Evaluees.Clear();
        }

        /// <summary>
        /// Returns la liste d'entrées à compléter pour que les prestations obligatoires liées soit évaluées.
        /// </summary>
        /// <returns></returns>
        private List<EvaluationResultat> RetirePourCompleterEvaluation()
        {
            // The list is taken as a snapshot and then cleared, so the caller can re-add entries
            // while it iterates.
            List<EvaluationResultat> toReturn = EnAttenteEvaluationAutrePrestation.Values.ToList();
            EnAttenteEvaluationAutrePrestation.Clear();
            return toReturn;
        }

        /// <summary>
        /// Returns l'entree courante dans la queue des entrées à évaluer.
        /// </summary>
        /// <returns></returns>
        private EvaluationEntree RetirePourEvaluation()
        {
            return AEvaluer.Dequeue();
        }

        private List<IPrestationApplicableDetail> EvalueAssurancePersonnePourADPDuo(IPrestationEtat prestationEtat, IDemande demande, List<IPrestationApplicableDetail> prestationsApplicablesDetails)
        {
            // Pour ne traiter que les cas des prestations d'assurances de personnes
            if (prestationEtat.Metadata.EstUneAssuranceDePersonne)
            {
                // This is true when the contractor's type is a company, as reported by
                // TypesContractant.EstEntreprise.
                bool toContractant = ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant);

                bool aContractant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(p => p.EstSelectionnee && ReferentielRepository.TypesApplicationPrestation.EstContractant(p.Metadata.TypeApplicationPrestation));
                bool aCoContractant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(p => p.EstSelectionnee && ReferentielRepository.TypesApplicationPrestation.EstCoContractant(p.Metadata.TypeApplicationPrestation));
                bool aCaution = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Any(p => p.EstSelectionnee && ReferentielRepository.TypesApplicationPrestation.EstCaution(p.Metadata.TypeApplicationPrestation));

                bool toutesSontContractant = ReferentielRepository.TypesApplicationPrestation.EstContractant(prestationEtat.Metadata.TypeApplicationPrestation);
                bool toutesSontCoContractant = ReferentielRepository.TypesApplicationPrestation.EstCoContractant(prestationEtat.Metadata.TypeApplicationPrestation);
                bool toutesSontCaution = ReferentielRepository.TypesApplicationPrestation.EstCaution(prestationEtat.Metadata.TypeApplicationPrestation);

                List<IPrestationApplicableDetail> listADPDUO = new List<IPrestationApplicableDetail>();
                List<IPrestationApplicableDetail> listADPDUOExclus = new List<IPrestationApplicableDetail>();
                // A service counts as DUO when the first three characters of its TypeAssurance, or
                // of its parent's TypeAssurance, are "DUO". A shorter value is not DUO.
                listADPDUO.AddRange(prestationsApplicablesDetails.Where(x => x.PrestationApplicable.TypeAssurance != null && x.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal)));
                listADPDUO.AddRange(prestationsApplicablesDetails.Where(x => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal)));
                // Because && binds tighter than ||, this reads as (own type not DUO and no parent)
                // or (the parent's type is not DUO). A child whose parent has a null TypeAssurance
                // falls in neither list.
                listADPDUOExclus.AddRange(prestationsApplicablesDetails.Where(x => (x.PrestationApplicable.TypeAssurance != null && !x.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal)) && (x.PrestationParente == null) || ((x.PrestationParente != null) && ((x.PrestationParente.TypeAssurance != null) && (!x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal))))));

                // The DUO split applies only when at least one DUO service is applicable and the
                // StartADPDUO parameter is true (false if not set). Otherwise every DUO root and
                // every child of a DUO parent is removed.
                if (listADPDUO.Any() && ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO, false))
                {
                    // If none of the three role branches matches, the list is left unchanged.
                    if (aContractant && toutesSontContractant)
                    {
                        prestationsApplicablesDetails.Clear();
                        prestationsApplicablesDetails.AddRange(listADPDUOExclus);
                    }
                    else if (aCoContractant && toutesSontCoContractant)
                    {
                        // For a co-contractor benefit, DUO is kept only when a contractor benefit
                        // is also selected and the contractor is not a company, or when a surety
                        // benefit is selected and the contractor is a company.
                        if (aContractant && !toContractant)
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUO);
                        }
                        else if (aCaution && toContractant)
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUO);
                        }
                        else
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUOExclus);
                        }
                    }
                    else if (aCaution && toutesSontCaution)
                    {
                        // For a surety benefit, DUO is kept only when a contractor who is not a
                        // company is selected and no co-contractor is selected.
                        if (!aContractant && !aCoContractant)
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUOExclus);
                        }
                        else if (aContractant && !toContractant && !aCoContractant)
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUO);
                        }
                        else
                        {
                            prestationsApplicablesDetails.Clear();
                            prestationsApplicablesDetails.AddRange(listADPDUOExclus);
                        }
                    }
                }
                else
                {
                    prestationsApplicablesDetails.RemoveAll(p => p.PrestationApplicable.TypeAssurance != null && p.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal) && p.PrestationParente == null);
                    prestationsApplicablesDetails.RemoveAll(x => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
                }
            }
            return prestationsApplicablesDetails;
        }

        /// <summary>
        /// Entrée d'évaluation.
        /// </summary>
        [DebuggerDisplay("EvaluationEntree[Prestation='{Prestation}' / EstRacine='{EstRacine}' / ARegleArbitrage='{ARegleArbitrage}' / APrestationParente='{APrestationParente}' / PrestationParente='{PrestationParente}' / APrestationObligatoire='{APrestationObligatoire}' / PrestationEtat='{PrestationEtat}']")]
        private class EvaluationEntree
        {
            public bool APrestationObligatoire { get; private set; }

            public bool APrestationParente { get; private set; }

            public bool ARegleArbitrage { get; private set; }

            /// <summary>
            /// true si la prestation est une prestation racine, sinon false.
            /// </summary>
            public bool EstRacine { get; private set; }

            public bool EstUnePrestationObligatoire { get; private set; }

            public bool EstUnePrestationOptionnelle { get; private set; }

            public PrestationEvaluationPath Path { get; private set; }

            public Prestation Prestation { get; private set; }

            public PrestationCommercialeFromPolitiquePrestation PrestationCommercialeFromPolitiquePrestation { get; private set; }

            public IPrestationEtat PrestationEtat { get; private set; }

            public Prestation PrestationParente { get; private set; }

            public IEnumerable<RegleArbitrage> ReglesArbitrage { get; private set; }

            /// <summary>
            /// Constructeur pour une prestation à risque racine dont on veut évaluer l'applicabilité.
            /// </summary>
            /// <param name="prestation">La prestation à risque dont on veut évaluer l'applicabilité.</param>
            /// <param name="prestationCommercialeFromPolitiquePrestation">La prestation commerciale associée à la prestation qui doit être évaluée.</param>
            /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
            /// <param name="estUnePrestationObligatoire">true si la prestation est une prestation qui doit être obligatoirement associée a sa prestation parente à tout moment, sinon false.</param>
            /// <param name="estUnePrestationOptionnelle">true si la prestation est une prestation optionelle pouvant être associée ou non a sa prestation parente, sinon false.</param>
            public EvaluationEntree(Prestation prestation, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat, bool estUnePrestationObligatoire, bool estUnePrestationOptionnelle)
                : this(prestation, null, null, prestationCommercialeFromPolitiquePrestation, prestationEtat, true, estUnePrestationObligatoire, estUnePrestationOptionnelle)
            {
            }

            public EvaluationEntree(Prestation prestation, IEnumerable<RegleArbitrage> reglesArbitrage, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat)
                : this(prestation, reglesArbitrage, null, prestationCommercialeFromPolitiquePrestation, prestationEtat, true, false, false)
            {
            }

            /// <summary>
            /// Constructeur pour une prestation à risque dont on veut évaluer l'applicabilité.
            /// </summary>
            /// <param name="prestation">La prestation à risque dont on veut évaluer l'applicabilité.</param>
            /// <param name="prestationParente">La prestation parente de la prestation que l'on souhaite evaluer l'applicabilité.</param>
            /// <param name="prestationCommercialeFromPolitiquePrestation">La prestation commerciale associée à la prestation qui doit être évaluée.</param>
            /// <param name="prestationEtat">La prestation pour laquelle on doit évaluer l'applicabilité des prestations de sa politique de prestation.</param>
            /// <param name="estRacine">true si la prestation est une prestation racine, sinon false.</param>
            /// <param name="estUnePrestationObligatoire">true si la prestation est une prestation qui doit être obligatoirement associée a sa prestation parente à tout moment, sinon false.</param>
            /// <param name="estUnePrestationOptionnelle">true si la prestation est une prestation optionelle pouvant être associée ou non a sa prestation parente, sinon false.</param>
            public EvaluationEntree(Prestation prestation, Prestation prestationParente, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat, bool estRacine, bool estUnePrestationObligatoire, bool estUnePrestationOptionnelle)
                : this(prestation, null, prestationParente, prestationCommercialeFromPolitiquePrestation, prestationEtat, estRacine, estUnePrestationObligatoire, estUnePrestationOptionnelle)
            {
            }

            private EvaluationEntree(Prestation prestation, IEnumerable<RegleArbitrage> reglesArbitrage, Prestation prestationParente, PrestationCommercialeFromPolitiquePrestation prestationCommercialeFromPolitiquePrestation, IPrestationEtat prestationEtat, bool estRacine, bool estUnePrestationObligatoire, bool estUnePrestationOptionnelle)
            {
                Prestation = prestation;

                ReglesArbitrage = reglesArbitrage;
                // This is true when there are no arbitration rules.
                ARegleArbitrage = reglesArbitrage.IsNullOrEmpty();

                PrestationParente = prestationParente;
                APrestationParente = prestationParente != null;

                PrestationCommercialeFromPolitiquePrestation = prestationCommercialeFromPolitiquePrestation;
                PrestationEtat = prestationEtat;
                APrestationObligatoire = prestation.APrestationObligatoire();
                EstRacine = estRacine;
                EstUnePrestationObligatoire = estUnePrestationObligatoire;
                EstUnePrestationOptionnelle = estUnePrestationOptionnelle;
                
                // Equality and hashing of the path use only the Ids. The same service under two
                // different parents gives two distinct entries.
                Path = new PrestationEvaluationPath(Prestation, PrestationParente);
            }
        }

        /// <summary>
        /// Résultat d'évaluation.
        /// </summary>
        [DebuggerDisplay("EvaluationResultat[Entree='{Entree}'/ CorrespondPourContexte='{CorrespondPourContexte}' / CorrespondPourCouverture='{CorrespondPourCouverture}' / CorrespondPourFranchise='{CorrespondPourFranchise}' / CorrespondPourGarantie='{CorrespondPourGarantie}' / CorrespondPourNiveauPrix='{CorrespondPourNiveauPrix}']")]
        private class EvaluationResultat
        {
            private readonly Dictionary<long, EvaluationResultat> PrestationsObligatoireEvaluation = new Dictionary<long, EvaluationResultat>();

            public bool CorrespondPourContexte { get; private set; }

            public bool CorrespondPourCouverture { get; private set; }

            public bool CorrespondPourFranchise { get; private set; }

            public bool CorrespondPourGarantie { get; private set; }

            public bool CorrespondPourNiveauPrix { get; private set; }

            public bool CorrespondPourRegleArbitrage { get; private set; }

            public EvaluationEntree Entree { get; private set; }

            /// <summary>
            /// Constructeur du résultat d'évaluation de la prestation à risque donnée en entree avec les booléens indiquant si il faut les appliquer.
            /// </summary>
            /// <param name="entree">L'entrée de l'évaluateur.</param>
            /// <param name="correspondPourContexte">true si la prestation est applicable dans le contexte, sinon false.</param>
            /// <param name="correspondPourRegleArbitrage">true si la prestation doit être appliquée en fonction de la règle d'arbitrage, sinon false.</param>
            /// <param name="correspondPourCouverture">true si la prestation correspond à la couverture sélectionnée, sinon false.</param>
            /// <param name="correspondPourFranchise">true si la prestation correspond à la franchise sélectionnée, sinon false.</param>
            /// <param name="correspondPourGarantie">true si la prestation correspond à la garantie sélectionnée, sinon false.</param>
            /// <param name="correspondPourNiveauPrix">true si la prestation correspond au niveau de prix sélectionnée, sinon false.</param>
            public EvaluationResultat(EvaluationEntree entree, bool correspondPourContexte, bool correspondPourRegleArbitrage, bool correspondPourCouverture, bool correspondPourFranchise, bool correspondPourGarantie, bool correspondPourNiveauPrix)
            {
                Entree = entree;
                CorrespondPourContexte = correspondPourContexte;
                CorrespondPourRegleArbitrage = correspondPourRegleArbitrage;
                CorrespondPourCouverture = correspondPourCouverture;
                CorrespondPourFranchise = correspondPourFranchise;
                CorrespondPourGarantie = correspondPourGarantie;
                CorrespondPourNiveauPrix = correspondPourNiveauPrix;

                if (entree.APrestationObligatoire)
                {
                    foreach (Prestation prestation in entree.Prestation.ListPrestationObligatoire)
                    {
                        // Every mandatory child Id is reserved with null.
                        // EnregistrePrestationObligatoireEvaluation fills only these keys, and Add
                        // throws ArgumentException if the list holds the same Id twice.
                        PrestationsObligatoireEvaluation.Add(prestation.IdPrestation, null);
                    }
                }
            }

            /// <summary>
            /// Enregistre l'évaluation d'une prestation obligatoire.
            /// </summary>
            /// <param name="evaluationResultat">Le résultat d'évaluation de la prestation obligatoire.</param>
            public void EnregistrePrestationObligatoireEvaluation(EvaluationResultat evaluationResultat)
            {
                long currentKey = evaluationResultat.Entree.Prestation.IdPrestation;

                // A result for a service that is not a declared mandatory child of this entry is
                // ignored.
                if (!PrestationsObligatoireEvaluation.ContainsKey(currentKey))
                {
                    return;
                }

                PrestationsObligatoireEvaluation[currentKey] = evaluationResultat;
            }

            /// <summary>
            /// Évalue le résultat de l'évaluation pour savoir si la prestation est applicable.
            /// </summary>
            /// <returns></returns>
            public bool EstApplicable()
            {
                List<long> prestationsIdAIgnorer = new List<long>() { Entree.Prestation.IdPrestation };
                return EstApplicable(prestationsIdAIgnorer);
            }

            /// <summary>
            /// Évalue le résultat de l'évaluation pour savoir si la prestation est applicable.
            /// </summary>
            /// <param name="prestationsIdAIgnorer">Liste des ID prestation à ignorer (la prestation courant) afin d'éviter une évaluation infini.</param>
            /// <returns></returns>
            private bool EstApplicable(IEnumerable<long> prestationsIdAIgnorer)
            {
                // All five selection criteria must match. Arbitration is not checked here; it is
                // applied separately when the roots are filtered.
                if (!CorrespondPourContexte || !CorrespondPourCouverture || !CorrespondPourFranchise || !CorrespondPourGarantie || !CorrespondPourNiveauPrix)
                {
                    return false;
                }
                
                if (!Entree.APrestationObligatoire)
                {
                    return true;
                }

                // The Ids already on the recursion path are skipped. This means that a cycle of
                // mandatory services, for example A needs B and B needs A, ends the recursion
                // instead of overflowing the stack.
                List<long> currentPrestationsIdAIgnorer = new List<long>(prestationsIdAIgnorer) { Entree.Prestation.IdPrestation };

                List<EvaluationResultat> evaluationResultatAEvaluer = new List<EvaluationResultat>();
                foreach (long prestationId in PrestationsObligatoireEvaluation.Keys)
                {
                    if (!currentPrestationsIdAIgnorer.Contains(prestationId))
                    {
                        evaluationResultatAEvaluer.Add(PrestationsObligatoireEvaluation[prestationId]);
                    }
                }

                foreach (EvaluationResultat evaluationResultat in evaluationResultatAEvaluer)
                {
                    // A child whose result has not been linked (still null) does not block
                    // applicability. Only a linked child that is itself not applicable makes the
                    // parent not applicable.
                    if (evaluationResultat != null && !evaluationResultat.EstApplicable(currentPrestationsIdAIgnorer))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Path composite correspondant à une prestation à évaluer avec la prestation parente de celle-ci si elle est renseignée.
        /// </summary>
        [DebuggerDisplay("PrestationEvaluationPath[Prestation='{Prestation}'/ PrestationParente='{PrestationParente}']")]
        private class PrestationEvaluationPath : IEquatable<PrestationEvaluationPath>, IComparable, IComparable<PrestationEvaluationPath>
        {
            public bool APrestationParente;

            /// <summary>
            /// La prestation à évaluer.
            /// </summary>
            public readonly Prestation Prestation;

            private readonly long PrestationId;

            /// <summary>
            /// La prestation parente de la prestation que l'on souhait évaluer.
            /// </summary>
            public readonly Prestation PrestationParente;

            private readonly long PrestationParenteId;

            /// <summary>
            /// Constructeur du path.
            /// </summary>
            /// <param name="prestation">La prestation à évaluer.</param>
            /// <param name="prestationParente">La prestation parente de la prestation à évaluer.</param>
            public PrestationEvaluationPath(Prestation prestation, Prestation prestationParente)
            {
                if (prestation == null)
                {
                    throw new ArgumentNullException("prestation");
                }

                Prestation = prestation;
                PrestationId = prestation.IdPrestation;

                PrestationParente = prestationParente;
                APrestationParente = prestationParente != null;
                // A missing parent is stored as Id 0, so a root path equals a path whose parent
                // has Id 0.
                PrestationParenteId = APrestationParente ? prestationParente.IdPrestation : 0;
            }

            /// <summary>
            /// La méthode Equals pour savoir si l'objet en cours est identique à celui en paramètre.
            /// </summary>
            /// <param name="other">L'objet auquel comparer l'objet en cours.</param>
            /// <returns></returns>
            public override bool Equals(object other)
            {
                if (other == this)
                {
                    return true;
                }

                if (other == null)
                {
                    return false;
                }

                if (!(other is PrestationEvaluationPath))
                {
                    return false;
                }

                return Equals((PrestationEvaluationPath)other);
            }

            /// <summary>
            /// La méthode Equals de l'implémentation de l'interface IEquatable pour savoir si l'objet en cours est identique à celui en paramètre.
            /// </summary>
            /// <param name="other">L'objet auquel comparer l'objet en cours.</param>
            /// <returns></returns>
            public bool Equals(PrestationEvaluationPath other)
            {
                if (other == this)
                {
                    return true;
                }

                if (other == null)
                {
                    return false;
                }

                if (PrestationId != other.PrestationId)
                {
                    return false;
                }

                if (PrestationParenteId != other.PrestationParenteId)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Returns un code de hashage de l'objet.
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // The hash combines both Ids with factors 7 and 31. For example, Id 5 with no
                // parent gives 31*(31*7+5)+0 = 6882, before the hash of the long values is
                // applied.
                int hash = 7;
                hash = 31 * hash + PrestationId.GetHashCode();
                hash = 31 * hash + PrestationParenteId.GetHashCode();
                return hash;
            }

            /// <summary>
            /// Returns la chaine de caractère correspondant à l'identification unique de ce path.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                if (!APrestationParente)
                {
                    return string.Format("'{0}'", Prestation.CodePrestation);
                }

                return string.Format("'{0}'->'{1}'", PrestationParente.CodePrestation, Prestation.CodePrestation);
            }

            public int CompareTo(object other)
            {
                if (this == other)
                {
                    return 0;
                }

                if (other == null)
                {
                    return 1;
                }

                if (!(other is PrestationEvaluationPath))
                {
                    throw new ArgumentException();
                }

                return CompareTo((PrestationEvaluationPath)other);
            }

            public int CompareTo(PrestationEvaluationPath other)
            {
                if (this == other)
                {
                    return 0;
                }

                if (other == null)
                {
                    return 1;
                }
                
                int i = 0;
                // This ordering is for the diagnostic table only. It sorts by code ignoring case,
                // parent first. A root comes before its own children and after a child listed
                // under a parent whose code is smaller.
                if (APrestationParente && other.APrestationParente)
                {
                    i = string.Compare(PrestationParente.CodePrestation, other.PrestationParente.CodePrestation, StringComparison.InvariantCultureIgnoreCase);
                    if (i != 0)
                    {
                        return i;
                    }

                    return string.Compare(Prestation.CodePrestation, other.Prestation.CodePrestation, StringComparison.InvariantCultureIgnoreCase);
                }
                else if (!APrestationParente && !other.APrestationParente)
                {
                    return string.Compare(Prestation.CodePrestation, other.Prestation.CodePrestation, StringComparison.InvariantCultureIgnoreCase);
                }
                else if (!APrestationParente && other.APrestationParente)
                {
                    i = string.Compare(Prestation.CodePrestation, other.PrestationParente.CodePrestation, StringComparison.InvariantCultureIgnoreCase);
                    if (i != 0)
                    {
                        return i;
                    }

                    return -1;
                }

                i = string.Compare(PrestationParente.CodePrestation, other.Prestation.CodePrestation, StringComparison.InvariantCultureIgnoreCase);
                if (i != 0)
                {
                    return i;
                }

                return 1;
            }
        }
    }
}
