using System;
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionContratAjustement
{
    /// <summary>
    /// Classe pilote déterminant le contrat ajustement à appliquer à une demande et calcule son montant.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class PiloteContratAjustement
    {
        /// <summary>
        /// Calculateur de taxes.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Référentiel des tiers.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Initialise le pilote contrat ajustement.
        /// </summary>
        /// <param name="taxeCalculateur">Calculateur de taxes.</param>
        /// <param name="referentielRepository">Référentiel des tiers.</param>
        public PiloteContratAjustement(TaxeCalculateur taxeCalculateur, IReferentielRepository referentielRepository)
        {
            // The class is registered as a singleton, so it must hold no per-request state. Only
            // these two collaborators are kept.
            if (taxeCalculateur == null)
                throw new ArgumentNullException("taxeCalculateur");
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            TaxeCalculateur = taxeCalculateur;
            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Retourne le contrat ajustement à appliquer pour la demande.
        /// </summary>
        /// <param name="demande">Demande contenant la liste des contrats ajustements applicables. </param>
        /// <returns>Le contrat ajustement applicable ou null s'il n'y pas de contrat ajustement pour le produit commercial. </returns>
        public ContratAjustementPlus GetContratAjustement(IDemande demande)
        {
            // Without a current price policy there is no adjustment contract. The method returns
            // null, not an exception.
            if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours)
                return null;

            var politiquePrix = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours;

            if (politiquePrix.ListContratAjustementPlusAssociation == null || politiquePrix.ListContratAjustementPlusAssociation.Count == 0)
                return null;

            // The product code may be null when the tariff has no commercial product.
            string produitCommercialCode = demande.Tarif.ProduitCommercial?.Code;

            // The first association whose product code matches is returned, so list order decides
            // between duplicates. With string.Equals, a null code on both sides also counts as a
            // match.
            var contratAjustementPlusAssociation = politiquePrix.ListContratAjustementPlusAssociation.FirstOrDefault(a => string.Equals(a.ProduitCommercialCode, produitCommercialCode));

            return contratAjustementPlusAssociation?.ContratAjustementPlus;
        }

        /// <summary>
        /// Retourne une paire composée du montant hors taxe et du montant TTC.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns>Le montant ajustement.</returns>
        public Pair<double?, double?> GetMontantAjustement(IDemande demande)
        {
            // Both amounts are null when the metadata holds no adjustment contract. Callers must
            // handle a pair of nulls.
            if (!demande.MetaDonneesPolitiquePrix.AContratAjustement)
                return new Pair<double?, double?>(null, null);

            // The usage is passed as "O" or "N" depending on whether the repository classifies the
            // usage type as professional.
            var context = new ContratAjustementPlusEvaluationContext
            {
                AgeBien = demande.Bien.AgeBien,
                Duree = demande.MetaDonneesPolitiquePrix.DureeContext,
                KilometrageCompteur = demande.Bien.KilometrageCompteur,
                MontantApport = demande.Tarif.MontantApportTTC,
                MontantPrixAchatTTC = demande.Bien.MontantPrixAchatTTC,
                MontantValeurPretee = demande.Tarif.MontantValeurPreteeTTC,
                NiveauPrix = demande.Tarif.NiveauPrix?.Value,
                PourcentageApport = demande.Tarif.TauxApportTTC,
                KilometrageAnnuel = demande.Tarif.EngagementDeReprise?.KilometragePrevisionnel,
                UsagePro = ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage) ? "O" : "N",
                Energie = demande.Bien?.Energie?.Code
            };

            var contratAjustement = demande.MetaDonneesPolitiquePrix.ContratAjustement;

            // The contract yields the tax-inclusive amount first. The amount excluding tax is
            // derived from it with the rent VAT rate.
            var montantTTc = contratAjustement.GetMontant(context); // Montant TTC
            var montantHt = TaxeCalculateur.GetMontantHTWithTvaLoyer(montantTTc); // Montant HT
            // The pair holds the tax-inclusive amount first and the amount excluding tax second.
            return new Pair<double?, double?>(montantTTc, montantHt);
        }
    }
}
