using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant un bien dans FCTrain
  /// </summary>
  public class BienLocal : IBien
  {
    #region Constructeurs

    /// <summary>Initialise une nouvelle instance de la classe <see cref="BienLocal" />.</summary>
    public BienLocal()
    {
      // Both lists start empty rather than null, so callers can add items right away. The public
      // setters can still replace them with null.
      Options = new List<OptionChoisie>();
      Accessoires = new List<Accessoire>();
    }

    #endregion Constructeurs

    #region Public

    #region Propriétés

    /// <summary>
    /// Retourne si le bien a une garantie constructeur ou non
    /// </summary>
    public Boolean AGarantieConstructeur
    {
      // A missing guarantee and a zero or negative duration both count as no manufacturer
      // guarantee.
      get { return GarantieConstructeur.GetValueOrDefault(0) > 0; }
    }

    /// <summary>
    /// Retourne ou assigne la valeur du champ AgeBien.
    /// AgeBien
    /// </summary>
    public Int32 AgeBien { get; set; }

    /// <summary>
    /// Retourne si le bien a un modèle issu du référentiel ou non.
    /// </summary>
    public bool AModeleReferentiel
    {
      get
      {
        // A model whose code is -1 is treated as not coming from the reference data. The cast
        // assumes every IModele assigned here also implements IRefObject<int, int, IModele>; any
        // other implementation throws InvalidCastException.
        return Modele != null
               && ((IRefObject<int, int, IModele>)Modele).Code != -1;
      }
    }
    
    /// <summary>
    /// Retourne ou assigne la valeur du champ BaseExterne.
    /// Base externe (sera null dans le cas de modèle référentiel ou modèle non sélectionné).
    /// </summary>
    public IBaseModele BaseExterne { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeSegment.
    /// CodeSegment
    /// </summary>
    public String CodeSegment { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeSegmentClasse1Prs.
    /// CodeSegmentClasse1Prs
    /// </summary>
    public String CodeSegmentClasse1Prs { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeSegmentClasse1Mirerex.
    /// CodeSegmentClasse1Mirerex
    /// </summary>
    public String CodeSegmentClasse1Mirerex { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Cylindree.
    /// Cylindree
    /// </summary>
    public Int32? Cylindree { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ DateLivraison.
    /// </summary>
    public DateTime? DateLivraison { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ DateMiseEnCirculation.
    /// DateMiseEnCirculation
    /// </summary>
    public DateTime? DateMiseEnCirculation { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ DateReferenceLivraison.
    /// DateReferenceLivraison
    /// </summary>
    public DateTime DateReferenceLivraison { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantEcotaxe.
    /// MontantEcotaxe
    /// </summary>
    public Double? MontantEcotaxe { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantSuperMalus.
    /// MontantSuperMalus
    /// </summary>
    public Double? MontantSuperMalus { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ EstEcotaxeBonus.
    /// EstEcotaxeBonus
    /// </summary>
    public Boolean EstEcotaxeBonus { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Energie.
    /// Energie
    /// </summary>
    public IEnergie Energie { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ EstFinalise.
    /// EstFinalise
    /// </summary>
    public Boolean EstFinalise { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ EstModeleSaisi.
    /// EstModeleSaisi
    /// </summary>
    public Boolean EstModeleSaisi { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ EtatVehicule.
    /// EtatVehicule
    /// </summary>
    public IEtatVehicule EtatVehicule { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ FraisNonTaxes.
    /// FraisNonTaxes
    /// </summary>
    public Double? FraisNonTaxes { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Gamme.
    /// Gamme
    /// </summary>
    public IGamme Gamme { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ GarantieConcessionnaire.
    /// GarantieConcessionnaire
    /// </summary>
    public Int32? GarantieConcessionnaire { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ GarantieConstructeur.
    /// GarantieConstructeur
    /// </summary>
    public Int32? GarantieConstructeur { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Immatriculable.
    /// Immatriculable
    /// </summary>
    public Boolean Immatriculable { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Immatriculation.
    /// Immatriculation
    /// </summary>
    public String Immatriculation { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ KilometrageCompteur.
    /// KilometrageCompteur
    /// </summary>
    public Int32 KilometrageCompteur { get; set; }

    /// <summary>
    /// Retourne la valeur du champ Libelle.
    /// Libelle
    /// </summary>
    public String Libelle
    {
      get
      {
        // The label is always brand, one space, then model. Each missing part becomes empty, so a
        // bienLocal with neither gives a single space, and a missing brand gives a leading space.
        var libelleMarque = string.Empty;
        var libelleModele = string.Empty;
        if (Marque != null)
        {
          libelleMarque = Marque.Libelle;
        }
        // A reference model takes precedence over the typed model name; ModeleSaisi is used only
        // when Modele is null.
        if (Modele != null)
        {
          libelleModele = Modele.Libelle;
        }
        else if (ModeleSaisi != null)
        {
          libelleModele = ModeleSaisi;
        }
        return libelleMarque + " " + libelleModele;
      }
    }

    /// <summary>
    /// Retourne ou assigne la valeur du champ LibelleComplementaireMarqueModele.
    /// LibelleComplementaireMarqueModele
    /// </summary>
    public String LibelleComplementaireMarqueModele { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ LibelleMotorisation.
    /// LibelleMotorisation
    /// </summary>
    public String LibelleMotorisation { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ LivraisonImmediate.
    /// LivraisonImmediate
    /// </summary>
    public Boolean LivraisonImmediate { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TvaNonAutorise.
    /// TvaNonAutorise
    /// </summary>
    public Boolean TvaNonAutorise { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Marque.
    /// Marque
    /// </summary>
    public IMarque Marque { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Modele.
    /// Modele
    /// </summary>
    public IModele Modele { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ ModeleComplet.
    /// ModeleComplet
    /// </summary>
    public IModele ModeleComplet { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ ModeleSaisi.
    /// ModeleSaisi
    /// </summary>
    public String ModeleSaisi { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantAccessoireHT.
    /// MontantAccessoireHT
    /// </summary>
    public Double? MontantAccessoireHT { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantAccessoireTTC.
    /// MontantAccessoireTTC
    /// </summary>
    public Double? MontantAccessoireTTC { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantOptionsHT.
    /// MontantOptionsHT
    /// </summary>
    public Double? MontantOptionsHT { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantOptionsTTC.
    /// MontantOptionsTTC
    /// </summary>
    public Double? MontantOptionsTTC { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantPrixAchatHT.
    /// MontantPrixAchatHT
    /// </summary>
    public Double? MontantPrixAchatHT { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ MontantPrixAchatTTC.
    /// MontantPrixAchatTTC
    /// </summary>
    public Double? MontantPrixAchatTTC { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Nature.
    /// Nature
    /// </summary>
    public INatureBien Nature { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ NumeroDeSerie.
    /// NumeroDeSerie
    /// </summary>
    public String NumeroDeSerie { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Options.
    /// Options
    /// </summary>
    public List<OptionChoisie> Options { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Accessoires.
    /// Accessoires
    /// </summary>
    public List<Accessoire> Accessoires { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CouleurExterieure.
    /// CouleurExterieure
    /// </summary>
    public String CouleurExterieure { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CouleurInterieure.
    /// CouleurInterieure
    /// </summary>
    public String CouleurInterieure { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ PrimeCasse.
    /// PrimeCasse
    /// </summary>
    public Boolean PrimeCasse { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Ptac.
    /// Ptac
    /// </summary>
    public Double? Ptac { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ PuissanceFiscale.
    /// PuissanceFiscale
    /// </summary>
    public Int32? PuissanceFiscale { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Segment.
    /// Segment
    /// </summary>
    public String Segment { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ SegmentEurope.
    /// SegmentEurope
    /// </summary>
    public String SegmentEurope { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ SegmentReferentiel.
    /// SegmentReferentiel
    /// </summary>
    public String SegmentReferentiel { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ SuperBonus.
    /// SuperBonus
    /// </summary>
    public Boolean SuperBonus { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TauxCO2.
    /// TauxCO2
    /// </summary>
    public Int32? TauxCO2 { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TvaApplicable.
    /// TvaApplicable
    /// </summary>
    public Boolean TvaApplicable { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TypeUsage.
    /// TypeUsage
    /// </summary>
    public ITypeUsage TypeUsage { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ ValeurArgus
    /// ValeurArgus
    /// </summary>
    public Double? ValeurArgus { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ CleArgus
    /// CleArgus
    /// </summary>
    public string CleArgus { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ ReferenceVehicule
    /// </summary>
    public String ReferenceVehicule { get; set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ UrlPhoto
    /// </summary>
    public String UrlPhoto { get; set; }
    
    #endregion Propriétés

    #endregion Public
  }
}
