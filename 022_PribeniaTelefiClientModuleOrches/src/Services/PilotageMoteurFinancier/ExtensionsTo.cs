namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Tortetec.Financier;
    using Pribenia.Tortetec.Tarification;
    using Pribenia.Tortetec.Tarification.Bo;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.PolPrix;
    using Pribenia.Telefi.Client;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

    /// <summary>
    /// Extensions permettant le rattachement des POCOs métier à ceux du moteur financier
    /// Ces extensions forcent le passage des demandes par des méthodes non null safe.
    /// Elles assurent l'alimentation a valeur nulle ou par défaut que lorsque la valeur passée en est une.
    /// </summary>
    public static class ExtensionsTo
    {
        /// <summary>
        /// Reférentiel Repository
        /// </summary>
        private static readonly IReferentielRepository ReferentielRepository =
            ServiceLocator.Current.GetInstance<IReferentielRepository>();

        /// <summary>
        /// Calculateur de taxes
        /// </summary>
        private static readonly TaxeCalculateur TaxeCalculateur = ServiceLocator.Current.GetInstance<TaxeCalculateur>();

        /// <summary>
        /// Converti un IMarche en une Liste de DepreciationMarche du Moteur Financier
        /// </summary>
        /// <param name="marche">Marché à convertir.</param>
        /// <returns>Liste des dépréciations du marché converties en DepreciationMarche.</returns>
        public static IList<DepreciationMarche> ToDepreciationMarcheFinancier(this IMarche marche)
        {
            // Each depreciation code is parsed with Convert.ToInt32. A code that is not numeric
            // throws, a null code gives 0, and a missing duration or value becomes 0. A null
            // result from the repository is replaced by an empty list.
            return ReferentielRepository.DepreciationsMarche.GetAllAndConvert(
                marche,
                d =>
                new DepreciationMarche(Convert.ToInt32(d.Code), d.MarcheCode, d.Duree.GetValueOrDefault(), d.Value.GetValueOrDefault()))
                ?? new List<DepreciationMarche>();
        }

        /// <summary>
        /// Converti une énumération de TL3Palier au format du Moteur Financier
        /// </summary>
        /// <param name="tl3Paliers">Liste de TL3Palier.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="nombreDePaliersActuel">Nombre de paliers du tarif actuel.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Liste de IPalier.
        /// </returns>
        public static IEnumerable<IPalier> ToEnumerableOfPalier(
            this IEnumerable<TL3Palier> tl3Paliers,
            IDemande demande,
            int nombreDePaliersActuel,
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            // The method is an iterator, so the null check and every conversion run only when the
            // caller enumerates the result, not when the method is called.
            if (tl3Paliers == null)
            {
                yield break;
            }

            // palierIndex is captured by the lambda. Select and Where are lazy and pull one
            // element at a time, so each conversion sees the number of non-null steps already
            // yielded. For example, source items A, null, B give A index 0 and B index 1.
            var palierIndex = 0;
            foreach (
                IPalier palier in
                    tl3Paliers.Select(tl3Palier => tl3Palier.ToPalier(demande, palierIndex, nombreDePaliersActuel, metaDonneesManipulateur))
                        .Where(palier => null != palier))
            {
                // The increment must stay before the yield. Otherwise the next element would be
                // converted with an index that is not yet updated.
                palierIndex++;
                yield return palier;
            }
        }

        /// <summary>
        /// Converti une énumération  de TL2Palier au format du Moteur Financier
        /// </summary>
        /// <param name="tl2Paliers">Liste de TL2Palier.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <returns>
        /// Liste de IPalier.
        /// </returns>
        public static IEnumerable<IPalier> ToEnumerableOfPalier(this IEnumerable<TL2Palier> tl2Paliers, IDemande demande)
        {
            if (tl2Paliers == null)
            {
                yield break;
            }

            // The lazy Select sees the updated value of this captured index, so a null step does
            // not shift the indices of the steps after it.
            var palierIndex = 0;
            foreach (IPalier palier in tl2Paliers.Select(tl2Palier => tl2Palier.ToPalier(demande, palierIndex)).Where(palier => null != palier))
            {
                // The index is incremented only for non-null steps, so indices stay contiguous.
                palierIndex++;
                yield return palier;
            }
        }

        /// <summary>
        /// Converti une énumération de TL3SimuEcheancierLigne au format du Moteur Financier
        /// </summary>
        /// <param name="tl3SimuEcheancierLignes">Liste de TL3SimuEcheancierLigne.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Liste de IPalier.
        /// </returns>
        public static IEnumerable<IPalier> ToEnumerableOfPalierApparent(
            this IList<TL3SimuEcheancierLigne> tl3SimuEcheancierLignes,
            IDemande demande,
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            // As an iterator, this method reads the product and the financial structure of
            // demande.Tarif only when enumeration starts.
            if (tl3SimuEcheancierLignes == null)
            {
                yield break;
            }

            // The count is read from the full list, before any line is skipped. The skip
            // adjustment below relies on this.
            int nombreDePalierCoteMoteur = tl3SimuEcheancierLignes.Count;
            int nombreDePaliersActuel = nombreDePalierCoteMoteur;
            int palierIndex = 0;
            int indexDepart = 0;

            bool doitChangerDureePremierPalier = false;
            bool aChangeDureePremierPalier = false;

            // EST Location (OA, LLD) ?
            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) ||
                ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // Est Structure Financiere CLASSIQUE ?
                if (ReferentielRepository.StructureFinanciereRepository.EstClassique(demande.Tarif.StructureFinanciere))
                {
                    // La première ligne de l'échéancier ne doit pas être pris en compte
                    indexDepart = 1;
                    // For a classic lease structure, the first schedule line is skipped. The step
                    // count given to each conversion is reduced by one to match, and never goes
                    // below zero. For example, 4 lines give a count of 3, and 1 line gives 0.
                    nombreDePaliersActuel = nombreDePaliersActuel > 1 ? nombreDePaliersActuel - 1 : 0;
                }
                else if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(
                    demande.Tarif.StructureFinanciere))
                {
                    // Est structure financiere TLI
                    doitChangerDureePremierPalier = true;
                }
            }

            // The loop starts at indexDepart, so palierIndex counts only the steps actually
            // converted. It is not the position of the line in the source list.
            for (int i = indexDepart; i < nombreDePalierCoteMoteur; i++)
            {
                IPalier palier = tl3SimuEcheancierLignes[i].ToPalierApparent(
                    demande,
                    palierIndex,
                    nombreDePaliersActuel,
                    metaDonneesManipulateur);

                // A null line gives no step. It does not consume an index and does not receive the
                // first-step shortening.
                if (null != palier)
                {
                    // Si le tarif doit avoir le premier palier de duree diminuée de 1
                    // alors on diminue la durée du premier palier apparent
                    if (doitChangerDureePremierPalier && !aChangeDureePremierPalier)
                    {
                        // For a TLI structure on a lease product, only the first non-null apparent
                        // step loses one period. For example, a 12-period first line becomes 11
                        // periods before it is passed to the engine.
                        palier.Duree--;
                        aChangeDureePremierPalier = true;
                        // If that reduction leaves the step with no period, the step is dropped.
                        // palierIndex is not incremented, so the next step takes index 0 and the
                        // shortening is not moved to another step.
                        if (palier.Duree <= 0)
                        {
                            continue;
                        }
                    }

                    palierIndex++;
                    yield return palier;
                }
            }
        }

        /// <summary>
        /// Converti une énumération de TL3SimuEcheancierLigne au format du Moteur Financier
        /// </summary>
        /// <param name="tl3SimuEcheancierLignes">Liste de TL3SimuEcheancierLigne.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <returns>
        /// Liste de IPalier.
        /// </returns>
        public static IEnumerable<IPalier> ToEnumerableOfPalierFinancier(
            this IEnumerable<TL3SimuEcheancierLigne> tl3SimuEcheancierLignes,
            IDemande demande)
        {
            if (tl3SimuEcheancierLignes == null)
            {
                yield break;
            }

            // Financial steps use the same lazily captured index as the other conversions. Null
            // lines are filtered out and do not consume a number.
            var palierIndex = 0;
            foreach (
                IPalier palier in
                    tl3SimuEcheancierLignes.Select(tl3SimuEcheancierLigne => tl3SimuEcheancierLigne.ToPalierFinancier(demande, palierIndex))
                        .Where(palier => null != palier))
            {
                palierIndex++;
                yield return palier;
            }
        }

        /// <summary>
        /// Converti une instance d'un IProduitFinancier en énumération EProduitFinancier du moteur financier.
        /// </summary>
        /// <param name="produitFinancier">Objet à convertir.</param>
        /// <returns>
        /// Énumération : CRE, OAE, LLD
        /// </returns>
        public static EProduitFinancier ToEProduitFinancier(this IProduitFinancier produitFinancier)
        {
            // The checks run in a fixed order: credit, then purchase-option lease, then long-term
            // rental. The first match wins. A product matching none of them is treated as credit.
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(produitFinancier))
            {
                return EProduitFinancier.CRE;
            }

            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(produitFinancier))
            {
                return EProduitFinancier.OAE;
            }

            if (ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(produitFinancier))
            {
                return EProduitFinancier.LLD;
            }

            // ce cas n'est possible car l'enumerable d'énumérateur d'IProduitFinancier n'a pas d'autres type que les trois cités plus haut
            return EProduitFinancier.CRE;
        }

        /// <summary>
        /// Converti une instance d'un IStructureFinanciere en énumération EStructureFinancier du moteur financier.
        /// </summary>
        /// <param name="structureFinanciere">Objet à convertir.</param>
        /// <returns>
        /// Énumération : CLASSIQUE, UN_PLUS_UN, TOUS_LES_LOYERS_IDENTIQUES
        /// </returns>
        public static EStructureFinancier ToEStructureFinancier(this IStructureFinanciere structureFinanciere)
        {
            // A structure that is neither classic, one-plus-one nor all-identical-rents falls back
            // to CLASSIQUE.
            if (ReferentielRepository.StructureFinanciereRepository.EstClassique(structureFinanciere))
            {
                return EStructureFinancier.CLASSIQUE;
            }

            if (ReferentielRepository.StructureFinanciereRepository.EstUnPlusUn(structureFinanciere))
            {
                return EStructureFinancier.UN_PLUS_UN;
            }

            if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(structureFinanciere))
            {
                return EStructureFinancier.TOUS_LES_LOYERS_IDENTIQUES;
            }

            return EStructureFinancier.CLASSIQUE;
        }

        /// <summary>
        /// Renvoit la valeur du type d'approche en énumération de EApproche de l'objet IDemande reçu en paramètre.
        /// </summary>
        /// <param name="demande">IDemande concernée.</param>
        /// <returns>
        /// EApproche
        /// </returns>
        public static ETypeApproche ToETypeApproche(this IDemande demande)
        {
            // A null request is treated as a budget approach. Any request that is not a budget
            // approach is mapped to DUREE.
            if (null == demande)
            {
                return ETypeApproche.BUDGET;
            }

            ITypeApprocheFinancement typeApprocheFinancement = demande.TypeApprocheFinancement;
            if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(typeApprocheFinancement))
            {
                return ETypeApproche.BUDGET;
            }

            return ReferentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(typeApprocheFinancement)
                ? ETypeApproche.DUREE
                : ETypeApproche.DUREE;
        }

        /// <summary>
        /// Converti une instance d'un FraisDossier ( base de calcul ) en énumération ETypeAssiette du moteur financier.
        /// </summary>
        /// <param name="fraisDossier">Objet à convertir.</param>
        /// <returns>
        /// Énumération : DECAISSEMENT, INVESTISSEMENT
        /// </returns>
        public static ETypeAssiette ToETypeAssiette(this FraisDossier fraisDossier)
        {
            // The rental base is tested first and maps to DECAISSEMENT. Only the investment base
            // gives INVESTISSEMENT. Any other base also gives DECAISSEMENT.
            if (ExtensionsOfFraisDossier.EstBaseCalculBaseLocative(fraisDossier))
            {
                return ETypeAssiette.DECAISSEMENT;
            }

            return ExtensionsOfFraisDossier.EstBaseCalculInvestissement(fraisDossier)
                ? ETypeAssiette.INVESTISSEMENT
                : ETypeAssiette.DECAISSEMENT;
        }

        /// <summary>
        /// Converti une instance d'un FraisDossier ( base de calcul ) en énumération ETypeEcretementFrais du moteur financier.
        /// </summary>
        /// <param name="fraisDossier">Objet à convertir.</param>
        /// <returns>
        /// Énumération : ETALE
        /// </returns>
        public static ETypeEcretementFrais ToETypeEcretementFrais(this FraisDossier fraisDossier)
        {
            // The clipping mode does not depend on the fee record: every fee is spread.
            return ETypeEcretementFrais.ETALE;
        }

        /// <summary>
        /// Converti une instance d'un ITypeTaux en énumération ETypeTaux du moteur financier.
        /// </summary>
        /// <param name="typeTaux">Objet à convertir.</param>
        /// <returns>
        /// Énumération : TICA (Taux Inventé pour Comparaison des Amortissements), TEG (Taux Effectif Global),
        /// TAEG (Taux annuel Effectif Global)
        /// </returns>
        public static ETypeTaux ToETypeTaux(this ITypeTaux typeTaux)
        {
            // The rate types are tested in the order TICA, TEG, TAEG. An unknown type is sent to
            // the engine as TEG.
            if (ReferentielRepository.TypesTaux.EstTICA(typeTaux))
            {
                return ETypeTaux.TICA;
            }

            if (ReferentielRepository.TypesTaux.EstTEG(typeTaux))
            {
                return ETypeTaux.TEG;
            }

            if (ReferentielRepository.TypesTaux.EstTAEG(typeTaux))
            {
                return ETypeTaux.TAEG;
            }

            return ETypeTaux.TEG;
        }

        /// <summary>
        /// Converti une instance de la liste de IPalier en liste de TL3Palier du moteur financier
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="paliers">Objet à convertir.</param>
        /// <returns>
        /// Liste de TL3palier
        /// </returns>
        public static List<TL3Palier> ToListOfTL3Palier(this IDemande demande, IEnumerable<IPalier> paliers)
        {
            if (paliers == null)
            {
                // A null input gives a null list, not an empty one, so callers can tell the two
                // cases apart.
                return null;
            }

            var lstPaliers = new List<TL3Palier>();

            // Here the capture happens inside a query expression. The counter is still read when
            // each element is pulled, so the TL3 steps are numbered 0, 1, 2… with nulls skipped.
            var palierIndex = 0;
            foreach (TL3Palier tl3Palier in from IPalier palier in paliers
                                            select palier.ToTL3Palier(demande, palierIndex)
                                                into tl3Palier
                                                where null != tl3Palier
                                                select tl3Palier)
            {
                palierIndex++;
                lstPaliers.Add(tl3Palier);
            }

            return lstPaliers;
        }

        /// <summary>
        /// Converti une instance de la liste de ITrancheGrilleTaux en liste de TL3PlageTaux du moteur financier
        /// </summary>
        /// <param name="grilleTaux">Objet à convertir.</param>
        /// <returns>
        /// Liste de TL3PlageTaux
        /// </returns>
        public static IList<TL3PlageTaux> ToListOfTL3PlageTaux(this List<ITrancheGrilleTaux> grilleTaux)
        {
            if (grilleTaux == null)
            {
                // A null rate grid gives null, and ToTL3Demande passes that value directly to the
                // TL3Demande constructor.
                return null;
            }

            var lstTl3PlageTaux = new List<TL3PlageTaux>();

            // An empty rate grid gives a new empty list, not null.
            if (grilleTaux.Count == 0)
            {
                return lstTl3PlageTaux;
            }

            // Grid bands are converted in their source order. A null band becomes a null entry in
            // the result list.
            foreach (TL3PlageTaux tl3PlageTaux in from ITrancheGrilleTaux trancheGrilleTaux in grilleTaux
                                                  select trancheGrilleTaux.ToTL3PlageTaux())
            {
                lstTl3PlageTaux.Add(tl3PlageTaux);
            }

            return lstTl3PlageTaux;
        }

        /// <summary>
        /// Converti une instance de la liste de IFraisDossier en liste de TL3FraisDossier du moteur financier
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Liste de TL3FraisDossier
        /// </returns>
        public static IList<TL3FraisDossier> ToListTL3FraisDossier(this IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            // A null request gives null rather than an empty fee list. ToTL3Tarification then
            // passes that null value on to ToListOf.
            if (null == demande)
            {
                return null;
            }

            var lstTl3FraisDossier = new List<TL3FraisDossier>();

            // The list starts empty and is filled entirely by Synchronise, using the request and
            // the engine metadata.
            lstTl3FraisDossier.Synchronise(demande, metaDonneesManipulateur);

            return lstTl3FraisDossier;
        }

        /// <summary>
        /// Converti une instance de la classe TL3Palier en interface IPalier du moteur financier
        /// </summary>
        /// <param name="tl3Palier">Objet TL3Palier à convertir.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="palierIndex">index du palier en cours.</param>
        /// <param name="nombreDePaliersActuel">Nombre de paliers du tarif actuel.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Instance de l'interface IPlage.
        /// </returns>
        public static IPalier ToPalier(
            this TL3Palier tl3Palier,
            IDemande demande,
            int palierIndex,
            int nombreDePaliersActuel,
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            // A null source step gives null, which the enumerations above then filter out.
            if (null == tl3Palier)
            {
                return null;
            }

            var palier = new PalierLocal();

            palier.Synchronise(tl3Palier, demande, palierIndex, nombreDePaliersActuel, metaDonneesManipulateur);

            return palier;
        }

        /// <summary>
        /// Converti une instance de la classe TLPalier en interface Ipalier du moteur financier
        /// </summary>
        /// <param name="tl2Palier">Object TL2Palier à convertir.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="palierIndex">index du palier en cours.</param>
        /// <returns>
        /// Instance de l'interface IPlage.
        /// </returns>
        public static IPalier ToPalier(this TL2Palier tl2Palier, IDemande demande, int palierIndex)
        {
            if (null == tl2Palier)
            {
                return null;
            }

            var palier = new PalierLocal();
            palier.Synchronise(tl2Palier, demande, palierIndex);

            return palier;
        }

        /// <summary>
        /// Converti une instance de la classe TL3SimuEcheancierLigne en interface Ipalier du moteur financier
        /// (Palier apparent)
        /// </summary>
        /// <param name="tl3SimuEcheancierLigne">Object TL3SimuEcheancierLigne à convertir.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="palierIndex">index du palier en cours.</param>
        /// <param name="nombreDePaliersActuel">Nombre de paliers du tarif actuel.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Instance de l'interface IPlage.
        /// </returns>
        public static IPalier ToPalierApparent(
            this TL3SimuEcheancierLigne tl3SimuEcheancierLigne,
            IDemande demande,
            int palierIndex,
            int nombreDePaliersActuel,
            IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            if (null == tl3SimuEcheancierLigne)
            {
                return null;
            }

            var palier = new PalierLocal();

            // The apparent step receives the adjusted step count. SynchronisePalierApparent may
            // use it to detect the last step.
            ExtensionsSynchronise.SynchronisePalierApparent(
                palier,
                tl3SimuEcheancierLigne,
                demande,
                palierIndex,
                nombreDePaliersActuel,
                metaDonneesManipulateur);

            return palier;
        }

        /// <summary>
        /// Converti une instance de la classe TL3SimuEcheancierLigne en interface Ipalier du moteur financier
        /// (Palier financier)
        /// </summary>
        /// <param name="tl3SimuEcheancierLigne">Object TL3SimuEcheancierLigne à convertir.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="palierIndex">index du palier en cours.</param>
        /// <returns>
        /// Instance de l'interface IPlage.
        /// </returns>
        public static IPalier ToPalierFinancier(this TL3SimuEcheancierLigne tl3SimuEcheancierLigne, IDemande demande, int palierIndex)
        {
            if (null == tl3SimuEcheancierLigne)
            {
                return null;
            }

            var palier = new PalierLocal();

            ExtensionsSynchronise.SynchronisePalierFinancier(palier, tl3SimuEcheancierLigne, demande, palierIndex);

            return palier;
        }

        /// <summary>
        /// Converti une instance d'un IControlProgressif en classe TL3ControlProgressif du moteur financier.
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <returns>
        /// Instance de la classe TL3ControlProgressif
        /// </returns>
        public static TL3ControlProgressif ToTL3ControlProgressif(this IDemande demande)
        {
            // The tolerance must be computed before construction because the constructor takes it.
            // The remaining fields are filled afterwards by Synchronise.
            double tolerance = demande.ToTL3ControlProgressifTolerance();
            var controlProgressif = new TL3ControlProgressif(null, tolerance);

            controlProgressif.Synchronise(demande);

            return controlProgressif;
        }

        /// <summary>
        /// Calcul la tolérance du control progressif.
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <returns>
        /// Double
        /// </returns>
        public static double ToTL3ControlProgressifTolerance(this IDemande demande)
        {
            IParametre param = null;
            // Users allowed to use expert functions get the extended threshold. All other users
            // get the restricted one.
            if (demande.Utilisateur.PeutUtiliserFonctionsExpertes())
            {
                param = ReferentielRepository.ParametreContainer.MoteurFinancierControlProgressifSeuilEtendu;
            }
            else
            {
                param = ReferentielRepository.ParametreContainer.MoteurFinancierControlProgressifSeuilRestreind;
            }

            // If the chosen parameter yields no value, 6 is used as the default tolerance.
            return ReferentielRepository.ParametreContainer.GetParametreValue<double>(
                param,
                6d);
        }

        /// <summary>
        /// Converti une instance d'un IDemande en classe TL3Demande du moteur financier.
        /// </summary>
        /// <param name="demande">Instance de IDemande à convertir.</param>
        /// <returns>
        /// Instance de la classe TL3Demande
        /// </returns>
        public static TL3Demande ToTL3Demande(this IDemande demande)
        {
            if (null == demande)
            {
                return null;
            }

            // The request must have a tariff and price-policy metadata. These dereferences are not
            // null-checked, unlike the request itself.
            EProduitFinancier produitFinancier = demande.Tarif.ProduitFinancier.ToEProduitFinancier();
            EStructureFinancier structureFinanciere = demande.Tarif.StructureFinanciere.ToEStructureFinancier();
            int periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.Code;
            IList<TL3PlageTaux> paliersTaux = ToListOfTL3PlageTaux(demande.MetaDonneesPolitiquePrix.GrilleDeTaux);

            // Two target rates are sent, always in this order: the minimum rate first, then the
            // usury rate. Both use the current policy rate type and the policy periodicity.
            IList<TL3Taux> taux = new List<TL3Taux>();
            taux.Add(
                new TL3Taux
                {
                    TauxCible = demande.MetaDonneesPolitiquePrix.TauxMini,
                    TypeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours.ToETypeTaux(),
                    Periodicite = periodicite
                });

            taux.Add(
                new TL3Taux
                {
                    TauxCible = demande.MetaDonneesPolitiquePrix.TauxUsure,
                    TypeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours.ToETypeTaux(),
                    Periodicite = periodicite
                });

            // The constructor receives the product, structure, periodicity, grid and rates.
            // Everything else on the engine request is copied afterwards from the request by
            // Synchronise.
            var tl3Demande = new TL3Demande(produitFinancier, structureFinanciere, periodicite, paliersTaux, taux);

            tl3Demande.Synchronise(demande);

            return tl3Demande;
        }

        /// <summary>
        /// Calcule le taux de TVA bien lors de la conversion de la demande.
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <returns>
        /// Taux de TVA bien, 0 hors contexte HT
        /// </returns>
        public static double ToTL3DemandeTvaBien(this IDemande demande)
        {
            // The goods VAT rate is applied only when the engine works excluding tax. Otherwise
            // the rate is 0, so no goods VAT is added.
            return demande.EstContexteMoteurFinancierEnHT() ? TaxeCalculateur.GetTauxPourTvaBien() : 0.0;
        }

        /// <summary>
        /// Converti une instance d'un IFraisDossier en classe TL3FraisDossier du moteur financier.
        /// </summary>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Instance de la classe TL3FraisDossier
        /// </returns>
        public static TL3FraisDossier ToTL3FraisDossier(this IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            if (null == demande)
            {
                return null;
            }

            // Fees are filled entirely by Synchronise from the request and the engine metadata.
            var tl3FraisDossier = new TL3FraisDossier();

            tl3FraisDossier.Synchronise(demande, metaDonneesManipulateur);

            return tl3FraisDossier;
        }

        /// <summary>
        /// Converti une instance d'un IPalier en classe TL3Palier du moteur financier.
        /// </summary>
        /// <param name="palier">Instance de IPalier à convertir.</param>
        /// <param name="demande">Demande des demandes de calculs.</param>
        /// <param name="palierIndex">index du palier en cours.</param>
        /// <returns>
        /// Instance de la classe TL3Palier
        /// </returns>
        public static TL3Palier ToTL3Palier(this IPalier palier, IDemande demande, int palierIndex)
        {
            if (null == palier)
            {
                return null;
            }

            // The step's index is passed to Synchronise so that the engine step keeps its position
            // in the schedule.
            var tl3Palier = new TL3Palier();

            tl3Palier.Synchronise(palier, demande, palierIndex);

            return tl3Palier;
        }

        /// <summary>
        /// Converti une instance d'un Iplagetaux en classe TL3PlageTaux du moteur financier.
        /// </summary>
        /// <param name="trancheGrilleTaux">Instance d'une tranche de grille de taux (ITrancheGrilleTaux) à convertir.</param>
        /// <returns>
        /// Instance de la classe TL3PlageTaux
        /// </returns>
        public static TL3PlageTaux ToTL3PlageTaux(this ITrancheGrilleTaux trancheGrilleTaux)
        {
            if (null == trancheGrilleTaux)
            {
                return null;
            }

            // A band maps directly to its minimum duration, maximum duration and rate, with no
            // conversion.
            return new TL3PlageTaux(
                trancheGrilleTaux.DureeMini,
                trancheGrilleTaux.DureeMaxi,
                trancheGrilleTaux.Taux);
        }

        /// <summary>
        /// Converti une instance d'un IDemande en classe TL3Tarification du moteur financier.
        /// </summary>
        /// <param name="demande">Instance de IDemande à convertir.</param>
        /// <param name="metaDonneesManipulateur">Objet métier contenant les méta données du moteur financier.</param>
        /// <returns>
        /// Instance de la classe TL3Tarification
        /// </returns>
        public static TL3Tarification ToTL3Tarification(this IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur)
        {
            // Instanciation d'une demande
            TL3Demande tl3Demande = demande.ToTL3Demande();

            // Paiements éventuels
            IList<TL3Frais> paiements = ToListTL3FraisDossier(demande, metaDonneesManipulateur).ToListOf<TL3FraisDossier, TL3Frais>();

            // Instanciation d'un objet métier de type tarification à partir de la demande initiale
            var tarification = new TL3Tarification(tl3Demande, paiements)
            {
                FraisDossier = demande.ToTL3FraisDossier(metaDonneesManipulateur),
                PrecisionArrondiTaux = 3,
                PrecisionArrondiTica = 3
            };

            // Synchronisation de la tarification à partir de la demande initiale
            tarification.Synchronise(demande, metaDonneesManipulateur);

            // Retour de la tarification
            return tarification;
        }
    }
}
