using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// The debugger display shows the code, the labels and the A* presence flags, so the main shape
    /// of a service can be read without expanding the object.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("PrestationMetadata[Code='{Code}' / Libelle='{Libelle}' / LibelleCode='{LibelleCode}' / TypeApplicationPrestation='{TypeApplicationPrestation}' / EstUneAssuranceDePersonne='{EstUneAssuranceDePersonne}' / ACouverture='{ACouverture}' / AFranchise='{AFranchise}' / AGarantie='{AGarantie}' / ANiveauPrix='{ANiveauPrix}' / APrestationOptionnelle='{APrestationOptionnelle}' / ATrancheAge='{ATrancheAge}']")]
    public class PrestationMetadata : IPrestationMetadata, IEquatable<IPrestationMetadata>
    {
        #region Fields

        private readonly string _code;

        private readonly string _commentaire;

        private readonly bool _contientUnePrestationDeFamilleMaintenance;

        private readonly bool _contientUnePrestationDeFamilleRPU;

        private readonly bool _contientUnePrestationIDEAL;

        private readonly bool _contientUnePrestationDeFamilleGLD;

        private readonly bool _contientUnePrestationPackage;

        private readonly ICouvertureMetadata _couvertureParDefaut;

        private readonly List<ICouvertureMetadata> _couvertures;

        private readonly bool _couverturesPeutSelectionner;

        private readonly bool _estParDefaut;

        private readonly bool _estUneAssuranceDePersonne;

        private readonly IFranchiseMetadata _franchiseParDefaut;

        private readonly List<IFranchiseMetadata> _franchises;

        private readonly bool _franchisesPeutSelectionner;

        private readonly IGarantieMetadata _garantieParDefaut;

        private readonly List<IGarantieMetadata> _garanties;

        private readonly bool _garantiesPeutSelectionner;

        private readonly string _libelle;

        private readonly string _libelleCode;

        private readonly List<IMarque> _listMarques;

        private readonly List<IReseau> _listReseaux;

        private readonly INiveauPrixMetadata _niveauPrixParDefaut;

        private readonly List<INiveauPrixMetadata> _niveauxPrix;

        private readonly bool _niveauxPrixPeutSelectionner;

        private readonly int _ordreAffichage;

        private readonly List<IPrestationMetadata> _prestationsOptionnelles;

        private readonly int? _priorite;

        private readonly ITrancheAgeMetadata _trancheAgeParDefaut;

        private readonly List<ITrancheAgeMetadata> _tranchesAge;

        private readonly ITypeApplicationPrestation _typeApplicationPrestation;

        /// <summary>
        /// Holds service codes, not service objects. EstIncompatibleAvecPrestation compares against
        /// them with ordinal string equality, so codes must match exactly, including case.
        /// </summary>
        private readonly List<string> PrestationsMetadatasCodesIncompatibles;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Constructor by initialization.
        /// </summary>
        /// <param name="code">The unique identifier.</param>
        public PrestationMetadata(string code, string libelle, string commentaire, ITypeApplicationPrestation typeApplicationPrestation)
        {
            _code = code;
            _libelle = libelle;
            _commentaire = commentaire;

            _couvertures = new List<ICouvertureMetadata>();
            _franchises = new List<IFranchiseMetadata>();
            _garanties = new List<IGarantieMetadata>();
            _niveauxPrix = new List<INiveauPrixMetadata>();
            _prestationsOptionnelles = new List<IPrestationMetadata>();
            _tranchesAge = new List<ITrancheAgeMetadata>();
            PrestationsMetadatasCodesIncompatibles = new List<string>();

            // The application type takes part in equality, so two instances with the same code but
            // different types are different services.
            _typeApplicationPrestation = typeApplicationPrestation;
        }

        /// <summary>
        /// Full form. The text fields become empty strings when null, and null lists become new
        /// empty lists, so the properties built on them never see a null list. Brands and networks
        /// are stored as given and may stay null. Default values are not checked against their
        /// lists, so a default may be null or absent from its list.
        /// </summary>
        public PrestationMetadata(
            string code,
            ITypeApplicationPrestation typeApplicationPrestation,
            string libelle,
            string libelleCode,
            string commentaire,
            int ordreAffichage,
            int? priorite,
            bool estParDefaut,
            bool estUneAssuranceDePersonne,
            bool contientUnePrestationDeFamilleMaintenance,
            bool contientUnePrestationDeFamilleRPU,
            bool contientUnePrestationIDEAL,
            bool contientUnePrestationPackage,
            bool contientUnePrestationDeFamilleGLD,
            List<string> prestationsMetadatasCodesIncompatibles,
            List<ICouvertureMetadata> couvertures,
            ICouvertureMetadata couvertureParDefaut,
            bool couverturesPeutSelectionner,
            List<IFranchiseMetadata> franchises,
            IFranchiseMetadata franchiseParDefaut,
            bool franchisesPeutSelectionner,
            List<IGarantieMetadata> garanties,
            IGarantieMetadata garantieParDefaut,
            bool garantiesPeutSelectionner,
            List<INiveauPrixMetadata> niveauxPrix,
            INiveauPrixMetadata niveauPrixParDefaut,
            bool niveauxPrixPeutSelectionner,
            List<IPrestationMetadata> prestationsOptionnelles,
            List<ITrancheAgeMetadata> tranchesAge,
            ITrancheAgeMetadata trancheAgeParDefaut,
            List<IMarque> listeMarques,
            List<IReseau> listeReseaux)
        {
            _code = code ?? string.Empty;
            _typeApplicationPrestation = typeApplicationPrestation;
            _libelle = libelle ?? string.Empty;
            _libelleCode = libelleCode ?? string.Empty;
            _commentaire = commentaire ?? string.Empty;
            _ordreAffichage = ordreAffichage;
            _priorite = priorite;
            _estParDefaut = estParDefaut;
            _estUneAssuranceDePersonne = estUneAssuranceDePersonne;
            _contientUnePrestationDeFamilleMaintenance = contientUnePrestationDeFamilleMaintenance;
            _contientUnePrestationDeFamilleRPU = contientUnePrestationDeFamilleRPU;
            _contientUnePrestationIDEAL = contientUnePrestationIDEAL;
            _contientUnePrestationDeFamilleGLD = contientUnePrestationDeFamilleGLD;
            _contientUnePrestationPackage = contientUnePrestationPackage;
            _couvertures = couvertures ?? new List<ICouvertureMetadata>();
            _couvertureParDefaut = couvertureParDefaut;
            _couverturesPeutSelectionner = couverturesPeutSelectionner;
            _franchises = franchises ?? new List<IFranchiseMetadata>();
            _franchiseParDefaut = franchiseParDefaut;
            _franchisesPeutSelectionner = franchisesPeutSelectionner;
            _garanties = garanties ?? new List<IGarantieMetadata>();
            _garantieParDefaut = garantieParDefaut;
            _garantiesPeutSelectionner = garantiesPeutSelectionner;
            _niveauxPrix = niveauxPrix ?? new List<INiveauPrixMetadata>();
            _niveauPrixParDefaut = niveauPrixParDefaut;
            _niveauxPrixPeutSelectionner = niveauxPrixPeutSelectionner;
            _prestationsOptionnelles = prestationsOptionnelles ?? new List<IPrestationMetadata>();
            _tranchesAge = tranchesAge ?? new List<ITrancheAgeMetadata>();
            _trancheAgeParDefaut = trancheAgeParDefaut;
            // When the caller passes a list, it is stored by reference rather than copied, so
            // later changes to that list change the incompatibilities this instance reports.
            PrestationsMetadatasCodesIncompatibles = prestationsMetadatasCodesIncompatibles ?? new List<string>();
            _listMarques = listeMarques;
            _listReseaux = listeReseaux;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The null checks on this and the other A* flags can never fail with either constructor,
        /// since both assign a non-null list.
        /// </summary>
        public bool ACouverture { get { return Couvertures != null && Couvertures.Count > 0; } }

        public bool AFranchise { get { return Franchises != null && Franchises.Count > 0; } }

        public bool AGarantie { get { return Garanties != null && Garanties.Count > 0; } }

        public bool ANiveauPrix { get { return NiveauPrix != null && NiveauPrix.Count > 0; } }

        /// <summary>
        /// No null check is needed here, because both constructors always set this list.
        /// </summary>
        public bool APrestationIncompatible { get { return PrestationsMetadatasCodesIncompatibles.Count > 0; } }

        public bool APrestationOptionnelle { get { return PrestationsOptionnelles != null && PrestationsOptionnelles.Count > 0; } }

        public bool ATrancheAge { get { return TranchesAge != null && TranchesAge.Count > 0; } }

        /// <summary>
        /// Code de la prestation.
        /// </summary>
        public string Code { get { return _code; } }

        /// <summary>
        /// Commentaire la prestation.
        /// </summary>
        public string Commentaire { get { return _commentaire; } }

        /// <summary>
        /// Indique si la prestation est une prestation de la famille de maintenance.
        /// </summary>
        public bool ContientUnePrestationDeFamilleMaintenance { get { return _contientUnePrestationDeFamilleMaintenance; } }

        /// <summary>
        /// Indique si la prestation est une prestation de la famille de prise en charge du client en cas de sinistre.
        /// </summary>
        public bool ContientUnePrestationDeFamilleRPU { get { return _contientUnePrestationDeFamilleRPU; } }

        /// <summary>
        /// These three flags are only ever set by the full constructor; with the short form they
        /// stay false.
        /// </summary>
        public bool ContientUnePrestationIDEAL { get { return _contientUnePrestationIDEAL; } }

        public bool ContientUnePrestationDeFamilleGLD { get { return _contientUnePrestationDeFamilleGLD; } }

        public bool ContientUnePrestationPackage { get { return _contientUnePrestationPackage; } }

        /// <summary>
        /// Méta donnée indiquant quelle est la valeur de couverture par défaut.
        /// </summary>
        public ICouvertureMetadata CouvertureParDefaut { get { return _couvertureParDefaut; } }

        /// <summary>
        /// Métadonnées des valeurs de couverture.
        /// </summary>
        public List<ICouvertureMetadata> Couvertures { get { return _couvertures; } }

        /// <summary>
        /// Méta donnée indiquant si la couverture peut être modifiée.
        /// </summary>
        public bool CouverturesPeutSelectionner { get { return _couverturesPeutSelectionner; } }

        /// <summary>
        /// Only set by the full constructor; false with the short form.
        /// </summary>
        public bool EstParDefaut { get { return _estParDefaut; } }

        /// <summary>
        /// Permet de savoir si c'est une assurance personne.
        /// </summary>
        public bool EstUneAssuranceDePersonne { get { return _estUneAssuranceDePersonne; } }

        /// <summary>
        /// Méta donnée indiquant quelle est la valeur de franchise par défaut.
        /// </summary>
        public IFranchiseMetadata FranchiseParDefaut { get { return _franchiseParDefaut; } }

        /// <summary>
        /// Métadonnées des valeurs de franchise.
        /// </summary>
        public List<IFranchiseMetadata> Franchises { get { return _franchises; } }

        /// <summary>
        /// Méta donnée indiquant si la franchise peut être modifiée.
        /// </summary>
        public bool FranchisesPeutSelectionner { get { return _franchisesPeutSelectionner; } }

        /// <summary>
        /// Méta donnée indiquant quelle est la valeur de garantie par défaut.
        /// </summary>
        public IGarantieMetadata GarantieParDefaut { get { return _garantieParDefaut; } }

        /// <summary>
        /// Métadonnées des valeurs de garantie.
        /// </summary>
        public List<IGarantieMetadata> Garanties { get { return _garanties; } }

        /// <summary>
        /// Méta donnée indiquant si la garantie peut être modifiée.
        /// </summary>
        public bool GarantiesPeutSelectionner { get { return _garantiesPeutSelectionner; } }

        /// <summary>
        /// Libellé de la prestation.
        /// </summary>
        public string Libelle { get { return _libelle; } }

        /// <summary>
        /// Libellé contient le code de la prestation.
        /// </summary>
        public string LibelleCode { get { return _libelleCode; } }

        /// <summary>
        /// This and ListReseaux may be null: neither constructor replaces a null argument, and the
        /// short form never assigns them.
        /// </summary>
        public List<IMarque> ListMarques { get { return _listMarques; } }

        public List<IReseau> ListReseaux { get { return _listReseaux; } }

        /// <summary>
        /// Métadonnées des valeurs de niveaux de prix.
        /// </summary>
        public List<INiveauPrixMetadata> NiveauPrix { get { return _niveauxPrix; } }

        /// <summary>
        /// Méta donnée indiquant quelle est la valeur du niveau de prix par défaut.
        /// </summary>
        public INiveauPrixMetadata NiveauPrixParDefaut { get { return _niveauPrixParDefaut; } }

        /// <summary>
        /// Méta donnée indiquant si le niveau de prix peut être modifié.
        /// </summary>
        public bool NiveauxPrixPeutSelectionner { get { return _niveauxPrixPeutSelectionner; } }

        /// <summary>
        /// Indique l'ordre d'affichage.
        /// </summary>
        public int OrdreAffichage { get { return _ordreAffichage; } }

        /// <summary>
        /// Métadonnées des valeurs de prestations optionnelles.
        /// </summary>
        public List<IPrestationMetadata> PrestationsOptionnelles { get { return _prestationsOptionnelles; } }

        /// <summary>
        /// Priorité de la prestation.
        /// </summary>
        public int? Priorite { get { return _priorite; } }

        /// <summary>
        /// Méta donnée indiquant quelle est la valeur de tranche d'âge par défaut.
        /// </summary>
        public ITrancheAgeMetadata TrancheAgeParDefaut { get { return _trancheAgeParDefaut; } }

        /// <summary>
        /// Métadonnées des valeurs de tranche d'âge.
        /// </summary>
        public List<ITrancheAgeMetadata> TranchesAge { get { return _tranchesAge; } }

        /// <summary>
        /// Type d'application de la prestation.
        /// </summary>
        public ITypeApplicationPrestation TypeApplicationPrestation { get { return _typeApplicationPrestation; } }

        #endregion

        #region Methods

        /// <summary>
        /// Renvoi un code de hashage unique de l'objet courant.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes on Code alone. Equality needs the same code, so equal instances always share
            // a hash. A null code, possible only with the short constructor, hashes to 0.
            if (Code != null)
            {
                return Code.GetHashCode();
            }
            return 0;
        }

        /// <summary>
        /// Test d'égalité avec un objet.
        /// </summary>
        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // Any IPrestationMetadata implementation can compare equal to this instance, not only
            // PrestationMetadata.
            if (!(other is IPrestationMetadata))
            {
                return false;
            }
            return Equals((IPrestationMetadata)other);
        }

        /// <summary>
        /// Test d'égalité avec une prestation <see cref="IPrestationMetadata"/>.
        /// </summary>
        public bool Equals(IPrestationMetadata other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // Ordinal comparison. Two null codes count as equal, while null and an empty string do
            // not.
            if (!string.Equals(Code, other.Code))
            {
                return false;
            }
            // Uses the static object.Equals, so two null types are equal and a non-null type
            // decides through its own Equals override.
            if (!Equals(TypeApplicationPrestation, other.TypeApplicationPrestation))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null service is never incompatible. The check only reads this instance's list, so it
        /// is one-way: A may reject B while B accepts A unless B lists A's code too.
        /// </summary>
        public bool EstIncompatibleAvecPrestation(IPrestationMetadata prestation) { return prestation != null && PrestationsMetadatasCodesIncompatibles.Contains(prestation.Code); }

        #endregion
    }
}
