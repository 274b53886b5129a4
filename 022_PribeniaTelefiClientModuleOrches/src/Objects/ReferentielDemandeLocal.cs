/*
 * Holds in memory the reference lists a demande works with, such as brands, channels, financial
 * products, towns and sellers, plus three tiers reference sets for the contractant, the
 * co-contractant and the caution. The list properties are plain settable properties that stay null
 * until a caller assigns them, so readers get null for any list never filled. The three tiers sets
 * are created in the constructor and exposed without setters, so callers fill their lists but
 * cannot swap the sets themselves. The aliases below fix which of the imported namespaces each of
 * these type names comes from.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using ICanal = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ICanal;
using IFraisGage = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IFraisGage;
using IReferentielTiers = Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IReferentielTiers;
using IRoleTiers = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers;
using ITypeFiltrePolitiquePrix = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeFiltrePolitiquePrix;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class ReferentielDemandeLocal : IReferentielDemande
    {
        /// <summary>
        /// Readonly, so each role keeps the same tiers instance for the object's whole lifetime.
        /// </summary>
        private readonly IReferentielTiers ReferentielCautionInternal;
        private readonly IReferentielTiers ReferentielCoContractantInternal;
        private readonly IReferentielTiers ReferentielContractantInternal;

        /// <summary>
        /// Three separate instances are created, so data set for one role never shows up under
        /// another.
        /// </summary>
        public ReferentielDemandeLocal()
        {
            ReferentielContractantInternal = new ReferentielTiersLocal();
            ReferentielCoContractantInternal = new ReferentielTiersLocal();
            ReferentielCautionInternal = new ReferentielTiersLocal();
        }

        /// <summary>
        /// No default is given to any list property; an unassigned list reads as null, not as an
        /// empty list.
        /// </summary>
        public IList<IBaseModele> BasesModele { get; set; }
        public IList<ICanal> Canaux { get; set; }
        public IList<ICodeAPE> CodesAPE { get; set; }
        public IList<IEnergie> Energies { get; set; }
        public IList<IEtatVehicule> EtatsVehicule { get; set; }
        public IList<IFormeJuridique> FormesJuridiques { get; set; }
        public IList<IFraisGage> FraisGage { get; set; }
        /// <summary>
        /// Uses the PolitiquePrixNiveauPrix type from the Bo layer directly rather than an
        /// interface.
        /// </summary>
        public IList<PolitiquePrixNiveauPrix> ListPolitiquePrixNiveauPrix { get; set; }
        public IList<IMarque> Marques { get; set; }
        public IList<IMarque> MarquesPanonceau { get; set; }
        public IList<INatureBien> NaturesBien { get; set; }
        public IList<IPays> Pays { get; set; }
        /// <summary>
        /// A single manager object rather than a list, assigned like the other properties.
        /// </summary>
        public IProduitFinancementAutorisationManager ProduitFinancementAutorisationManager { get; set; }
        public IList<IProduitCommercial> ProduitsCommerciaux { get; set; }
        public IList<IProduitFinancement> ProduitsFinancement { get; set; }
        public IList<IProduitFinancier> ProduitsFinancier { get; set; }
        public IList<IOrigineApport> OrigineApport { get; set; }
        public IList<IQuantieme> Quantiemes { get; set; }
        /// <summary>
        /// Getter only; assignments go to the lists inside the returned instance.
        /// </summary>
        public IReferentielTiers ReferentielCaution { get { return ReferentielCautionInternal; } }
        public IReferentielTiers ReferentielCoContractant { get { return ReferentielCoContractantInternal; } }
        public IReferentielTiers ReferentielContractant { get { return ReferentielContractantInternal; } }
        public IList<IRoleTiers> RolesTiers { get; set; }
        public IList<ISituationImmobiliere> SituationImmobiliere { get; set; }
        public IList<IStructureFinanciere> StructuresFinancieres { get; set; }
        public IList<ITypeApprocheFinancement> TypesApprocheFinancement { get; set; }
        public IList<ITypeEngagementReprise> TypesEngagementReprise { get; set; }
        public IList<ITypeFiltrePolitiquePrix> TypesFiltrePolitiquePrix { get; set; }
        public IList<ITypeFinancement> TypesFinancement { get; set; }
        public IList<ITypeUsage> TypesUsage { get; set; }
        /// <summary>
        /// Holds VendeurEKIP objects from the Bo reseau commercial namespace, not an interface.
        /// </summary>
        public IList<VendeurEKIP> Vendeurs { get; set; }
        public IList<IVille> Villes { get; set; }
        public IList<IVilleRCS> VillesRCS { get; set; }
    }
}
