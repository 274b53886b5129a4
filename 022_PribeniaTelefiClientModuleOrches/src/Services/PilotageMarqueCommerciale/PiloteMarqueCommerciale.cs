namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMarqueCommerciale
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    using global::Common.Logging;

    /// <summary>
    /// Classe défintissant un DAO pour les repositories des marques commerciales
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance)]
    public class PiloteMarqueCommerciale
    {
        /// <summary>
        /// The logger is named after the declaring type. Trace and debug messages are passed as
        /// lambdas, so they are formatted only when that level is enabled.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Le service des referentiels
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteMarqueCommerciale"/>.
        /// </summary>
        /// <param name="referentielRepository">Le service des referentiels</param>
        public PiloteMarqueCommerciale(IReferentielRepository referentielRepository)
        {
            // The class is registered as a single instance, so this repository is shared by every
            // call made through it.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            this.ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Détermine (si nécessaire) la marque commerciale à utiliser pour la demande
        /// </summary>
        /// <param name="demande">La demande</param>
        /// <param name="proprietesChangees">Le conteneur des propriétés ayant changées</param>
        public void DetermineMarqueCommercialeSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }

            if (proprietesChangees == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // Re-evaluation is skipped only when a brand is already set and none of the watched
            // fields changed. A request with no brand yet is always evaluated, whatever changed.
            if (demande.MetaDonneesMarqueCommerciale.AMarqueCommerciale && !this.DoitDeterminerMarqueCommerciale(proprietesChangees))
            {
                Logger.Trace(m => m("Il n'est pas nécessaire de déterminer la marque commerciale à utiliser, elle reste: '{0}-{1}'.", demande.MetaDonneesMarqueCommerciale.MarqueCommerciale.Code, demande.MetaDonneesMarqueCommerciale.MarqueCommerciale.Libelle));
                return;
            }

            Logger.Trace("Il est nécessaire de déterminer de nouveau la marque commerciale à utiliser");

            IMarqueCommercialeRegle regleUtilisee = null;
            IMarqueCommerciale marqueCommerciale = this.DetermineMarqueCommerciale(demande, out regleUtilisee);

            // The brand is written before the rule, and both go through the change container so
            // listeners are notified. Only values that actually differ produce a notification.
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMarqueCommerciale.MarqueCommerciale, demande, marqueCommerciale);
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMarqueCommerciale.RegleUtilisee, demande, regleUtilisee);

            if (Logger.IsDebugEnabled)
            {
                StringBuilder sb = new StringBuilder("La marque commerciale à utiliser est ");
                // The state is read back from the request rather than from the local results, so
                // this log shows what was actually stored after the change calls.
                if (demande.MetaDonneesMarqueCommerciale.AMarqueCommerciale)
                {
                    sb.Append("'").Append(demande.MetaDonneesMarqueCommerciale.MarqueCommerciale.Code).Append("-").Append(demande.MetaDonneesMarqueCommerciale.MarqueCommerciale.Libelle).Append("'");
                }
                else
                {
                    sb.Append("'null'");
                }

                if (demande.MetaDonneesMarqueCommerciale.ARegleUtilisee)
                {
                    sb.Append(" (La régle utilisée pour déterminer la marque commerciale est [Code='").Append(demande.MetaDonneesMarqueCommerciale.RegleUtilisee.Code).Append("'])");
                }
                else
                {
                    sb.Append(" (aucune régle n'a pu être déterminée)");
                }

                // The message is built once outside the lambda and only when debug is enabled, so
                // no string building happens otherwise.
                Logger.Debug(m => m(sb.ToString()));
            }
        }

        /// <summary>
        /// Détermine (si nécessaire) la marque commerciale à utiliser pour la demande,
        /// avec un nouveau conteneur des propriétés ayant changées.
        /// </summary>
        /// <param name="demande">La demande courante.</param>
        /// <exception cref="ArgumentNullException">Si la demande est null</exception>
        public void DetermineMarqueCommercialeSiNecessaire(IDemande demande)
        {
            // This overload uses a fresh container, so the notifications it raises are not merged
            // into any caller's container. Its change detection also starts from an empty
            // container, which means only a request without a brand is re-evaluated here.
            PropertyChangerResult proprietesChangees = new PropertyChangerResult();
            this.DetermineMarqueCommercialeSiNecessaire(demande, proprietesChangees);
        }

        /// <summary>
        /// Détermine la règle pour choisir la MRC par défaut à la saveg.
        /// En plus de définir la marque commerciale par défaut.
        /// </summary>
        /// <param name="demande">La demande courante.</param>
        /// <param name="proprietesChangees">Le conteneur des propriétés ayant changées</param>
        public void ChargementMarqueCommercialeTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            IMarqueCommercialeRegle regleUtilisee = null;
            // A saved quote restores its own brand code first. Rules are consulted only when that
            // code no longer resolves, so a restored brand keeps a null rule.
            IMarqueCommerciale marqueCommerciale = this.ReferentielRepository.MarquesCommerciales.Get(demande.MetaDonneesConversionTarif.MarqueCommercialeCode);

            if (marqueCommerciale == null)
            {
                // Only this fallback path can give the rule a value. When the saved brand is
                // found, the rule stays null and any earlier rule is cleared on the request.
                marqueCommerciale = this.DetermineMarqueCommerciale(demande, out regleUtilisee);
            }

            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMarqueCommerciale.MarqueCommerciale, demande, marqueCommerciale);
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMarqueCommerciale.RegleUtilisee, demande, regleUtilisee);
        }

        /// <summary>
        /// Détermine la marque commerciale à utiliser pour la demande
        /// </summary>
        /// <param name="demande">La demande</param>
        /// <param name="regleUtilisee">La règle utilisée pour déterminer la marque commerciale</param>
        /// <returns>Retourne la marque commerciale</returns>
        protected IMarqueCommerciale DetermineMarqueCommerciale(IDemande demande, out IMarqueCommercialeRegle regleUtilisee)
        {
            // The out parameter is reset first, so every return path other than a resolved brand
            // leaves it null.
            regleUtilisee = null;

            IMarche marche = demande.Marche;
            ISocieteGestion societeGestion = demande.MetaDonneesSocieteGestion.SocieteGestion;
            IReseau reseau = demande.MetaDonneesReseau.Reseau;
            ITypeContractant typeContractant = demande.Contractant.TypeContractant;
            // The tiers type is looked up from the contractant type's code. With no contractant
            // type it stays null and is passed to the rule query as an absent criterion.
            ITypeTiers typeTiers = typeContractant != null ? this.ReferentielRepository.TypesTiers.Get(typeContractant.CodeTypeTiers) : null;
            ITypeUsage typeUsage = demande.Bien.TypeUsage;

            // On recupere l'ensemble des MRC qui correspondent aux critéres
            // Gestion des sociétés de gestion
            //  les régles ne peuvent désormais tenir compte que des couples ('marche/type tiers') ou ('sciété de gestion/type usage')
            IList<IMarqueCommercialeRegle> reglesCorrespondantes = this.ReferentielRepository.MarquesCommercialesRegles.GetAllActive(marche, societeGestion, reseau, typeTiers, typeUsage);
            IMarqueCommercialeRegle regleCorrespondante = null;
            // A null list and an empty list are treated the same. Both fall through to the default
            // brand with no rule.
            if (!reglesCorrespondantes.IsNullOrEmpty())
            {
                if (reglesCorrespondantes.Count == 1)
                {
                    // La règle sélectionnée est l'unique règle retrouvée
                    regleCorrespondante = reglesCorrespondantes[0];
                }
                else
                {
                    // Gestion des cas mutliples de (un cas particulier puis un par défaut sans réseau)):
                    // On priorise les règles portant sur un réseau (fusionnés ou non à d'autres attributs)
                    // Remarque: il y avait aussi "Puis on priorise les résultats en fonction de leur pertinence." dans les specs qui semble être exclusive à la micro page
                    regleCorrespondante = reglesCorrespondantes.
                        OrderBy(mcr => string.IsNullOrEmpty(mcr.ReseauCode)).
                        First();

                    Logger.Trace(m => m("Les régles {0} correspondent aux critères [Marche='{1}'/SocieteGestion='{2}'/Reseau='{3}'/TypeTiers='{4}'/TypeUsage='{5}']: on sélectionne la plus pertinente qui est '[Code='{6}'-MarqueCommercialeCode='{7}']'",
                        string.Join(", ", reglesCorrespondantes.Select(mcr => string.Format("[Code='{0}'-MarqueCommercialeCode='{1}']", mcr.Code, mcr.MarqueCommercialeCode.ToSafeString())).ToArray()),
                        marche.ToSafeString(ma => ma.Code, "<null>"),
                        societeGestion.ToSafeString(s => s.Code, "<null>"),
                        reseau.ToSafeString(r => r.Code, "<null>"),
                        typeTiers.ToSafeString(tt => tt.Code, "<null>"),
                        typeUsage.ToSafeString(tu => tu.Code, "<null>"),
                        regleCorrespondante.ToSafeString(mcr => mcr.Code.ToString(), "<null>"),
                        regleCorrespondante.ToSafeString(mcr => mcr.MarqueCommercialeCode, "<null>")));
                }

                // The chosen rule can point to a brand code missing from the reference data. In
                // that case the default brand is returned and regleUtilisee stays null, so a rule
                // is reported only together with the brand it resolved.
                IMarqueCommerciale marqueCommerciale = this.ReferentielRepository.MarquesCommerciales.Get(regleCorrespondante.MarqueCommercialeCode);

                // Mise en place d'une gestion correcte des logs
                if (marqueCommerciale == null)
                {
                    Logger.Trace(m => m("Impossible de déterminer la marque commerciale à utiliser: le code de marque commerciale de la régle [Code='{0}'-MarqueCommercialeCode='{1}'] qui correspond aux critères [Marche='{2}'/SocieteGestion='{3}'/Reseau='{4}'/TypeTiers='{5}'/TypeUsage='{6}'] est introuvable",
                        regleCorrespondante.Code,
                        regleCorrespondante.ToSafeString(mcr => mcr.MarqueCommercialeCode, "<null>"),
                        marche.ToSafeString(ma => ma.Code, "<null>"),
                        societeGestion.ToSafeString(s => s.Code, "<null>"),
                        reseau.ToSafeString(r => r.Code, "<null>"),
                        typeTiers.ToSafeString(tt => tt.Code, "<null>"),
                        typeUsage.ToSafeString(tu => tu.Code, "<null>")));

                    // La marque commerciale par défaut du référentiel est retournée si les critères de recherche n'ont retourné aucun résulat
                    return this.ReferentielRepository.MarquesCommerciales.MarqueCommercialeParDefaut;
                }

                // The rule is exposed only on success, matching the null reset at the start of the
                // method.
                regleUtilisee = regleCorrespondante;
                return marqueCommerciale;
            }

            // Mise en place d'une gestion correcte des logs
            Logger.Trace(m => m("Impossible de déterminer la marque commerciale à utiliser: aucune régle ne correspond aux critères [Marche='{0}'/SocieteGestion='{1}'/Reseau='{2}'/TypeTiers='{3}'/TypeUsage='{4}']",
                marche.ToSafeString(ma => ma.Code, "<null>"),
                societeGestion.ToSafeString(s => s.Code, "<null>"),
                reseau.ToSafeString(r => r.Code, "<null>"),
                typeTiers.ToSafeString(tt => tt.Code, "<null>"),
                typeUsage.ToSafeString(tu => tu.Code, "<null>")));

            // La marque commerciale par défaut du référentiel est retournée si les critères de recherche n'ont retourné aucun résulat
            return this.ReferentielRepository.MarquesCommerciales.MarqueCommercialeParDefaut;
        }

        /// <summary>
        /// Indique si la marque commerciale doit être déterminée de nouveau
        /// </summary>
        /// <param name="proprietesChangees">Le conteneur des propriétés ayant changées</param>
        /// <returns>Retourne <c>true</c> s'il faut de nouveau déterminer la marque commerciale à utiliser, <c>false</c> sinon</returns>
        protected bool DoitDeterminerMarqueCommerciale(PropertyChangerResult proprietesChangees)
        {
            // On demande de redéterminer la marque commerciale dans les cas suivants
            // - Marche
            // - Marque du bien
            // - Reseau
            // - SocieteGestion
            // - TypeContractant
            // - Typeusage
            return
                proprietesChangees.ContainsPropertyChange(d => d.Marche) ||
                proprietesChangees.ContainsPropertyChange(d => d.Bien.Marque) ||
                proprietesChangees.ContainsPropertyChange(d => d.MetaDonneesReseau.Reseau) ||
                proprietesChangees.ContainsPropertyChange(d => d.MetaDonneesSocieteGestion.SocieteGestion) ||
                proprietesChangees.ContainsPropertyChange(d => d.Contractant.TypeContractant) ||
                proprietesChangees.ContainsPropertyChange(d => d.Bien.TypeUsage);
        }
    }
}
