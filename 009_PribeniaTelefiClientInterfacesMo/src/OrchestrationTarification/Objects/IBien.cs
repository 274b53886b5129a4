/*
 * Declares the financed asset: its referential identity (Marque, Modele, Gamme, Energie, Nature,
 * TypeUsage), free-typed model data, registration and dates, warranties, and prices with options
 * and accessories. Most amounts come in HT and TTC pairs and are nullable, so an unknown amount
 * stays distinct from zero. A few members are get-only and computed by the implementation.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IBien
    {
        /// <summary>
        /// Get-only flag beside the nullable GarantieConstructeur value; how it is derived is left
        /// to the implementation.
        /// </summary>
        bool AGarantieConstructeur { get; }
        int AgeBien { get; set; }
        /// <summary>
        /// Get-only, unlike EstModeleSaisi, which callers set.
        /// </summary>
        bool AModeleReferentiel { get; }
        IBaseModele BaseExterne { get; set; }
        string CleArgus { get; set; }
        string CodeSegment { get; set; }
        string CodeSegmentClasse1Prs { get; set; }
        string CodeSegmentClasse1Mirerex { get; set; }
        /// <summary>
        /// Nullable ints such as Cylindree and PuissanceFiscale let an unknown value differ from
        /// zero.
        /// </summary>
        int? Cylindree { get; set; }
        DateTime? DateLivraison { get; set; }
        DateTime? DateMiseEnCirculation { get; set; }
        /// <summary>
        /// Not nullable, unlike DateLivraison, so reading it always yields a DateTime.
        /// </summary>
        DateTime DateReferenceLivraison { get; set; }
        IEnergie Energie { get; set; }
        bool EstFinalise { get; set; }
        bool EstModeleSaisi { get; set; }
        IEtatVehicule EtatVehicule { get; set; }
        double? FraisNonTaxes { get; set; }
        IGamme Gamme { get; set; }
        int? GarantieConcessionnaire { get; set; }
        int? GarantieConstructeur { get; set; }
        Boolean Immatriculable { get; set; }
        string Immatriculation { get; set; }
        int KilometrageCompteur { get; set; }
        /// <summary>
        /// Get-only; the label comes from the implementation, while
        /// LibelleComplementaireMarqueModele is set separately.
        /// </summary>
        string Libelle { get; }
        string LibelleComplementaireMarqueModele { get; set; }
        bool LivraisonImmediate { get; set; }
        IMarque Marque { get; set; }
        IModele Modele { get; set; }
        /// <summary>
        /// Modele and ModeleComplet are separate properties of the same type, so they can hold
        /// different models.
        /// </summary>
        IModele ModeleComplet { get; set; }
        string ModeleSaisi { get; set; }
        double? MontantAccessoireHT { get; set; }
        double? MontantAccessoireTTC { get; set; }
        double? MontantOptionsHT { get; set; }
        double? MontantOptionsTTC { get; set; }
        /// <summary>
        /// Purchase price, options and accessories each have HT and TTC forms; nothing here ties
        /// one to the other.
        /// </summary>
        double? MontantPrixAchatHT { get; set; }
        double? MontantPrixAchatTTC { get; set; }
        INatureBien Nature { get; set; }
        string NumeroDeSerie { get; set; }
		/// <summary>
		/// Marked Obsolete, so builds flag every use of it.
		/// </summary>
		[Obsolete]
		bool PrimeCasse { get; set; }
        /// <summary>
        /// Nullable, so an absent ecotax amount differs from a zero one.
        /// </summary>
        Nullable<double> MontantEcotaxe { get; set; }
        Nullable<double> MontantSuperMalus { get; set; }
        bool EstEcotaxeBonus { get; set; }
        double? Ptac { get; set; }
        int? PuissanceFiscale { get; set; }
        string Segment { get; set; }
        string SegmentEurope { get; set; }
        string SegmentReferentiel { get; set; }
        /// <summary>
        /// Also marked Obsolete.
        /// </summary>
        [Obsolete]
	    bool SuperBonus { get; set; }
        int? TauxCO2 { get; set; }
        bool TvaApplicable { get; set; }
        ITypeUsage TypeUsage { get; set; }
        double? ValeurArgus { get; set; }
        string UrlPhoto { get; set; }
        /// <summary>
        /// Options and Accessoires are settable lists, so a caller can replace the whole list or
        /// set it to null.
        /// </summary>
        List<OptionChoisie> Options { get; set; }
        List<Accessoire> Accessoires { get; set; }
        String CouleurExterieure { get; set; }
        String CouleurInterieure { get; set; }
        String ReferenceVehicule { get; set; }
        /// <summary>
        /// Set independently of TvaApplicable; no rule here links the two.
        /// </summary>
        Boolean TvaNonAutorise { get; set; }
    }
}
