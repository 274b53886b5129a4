namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System.Collections.Generic;

    using Pribenia.Tortetec.Technique;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

    /// <summary>
    /// This class represents a IModele LocalData record.
    /// </summary>
    public class ModeleLocal : RefObjectBase<int, int, IModele>, IModele
    {
        #region Fields

        /// <summary>
        /// The _CYSATIX code.
        /// </summary>
        private readonly string _cysatixCode;

        /// <summary>
        /// The _boite.
        /// </summary>
        private readonly Boite _boite;

        /// <summary>
        /// The _carrosserie code.
        /// </summary>
        private readonly string _carrosserieCode;

        /// <summary>
        /// The _cylindree.
        /// </summary>
        private readonly int? _cylindree;

        /// <summary>
        /// The _emission co 2.
        /// </summary>
        private readonly int? _emissionCo2;

        /// <summary>
        /// The _energie code.
        /// </summary>
        private readonly string _energieCode;

        /// <summary>
        /// The _gamme code.
        /// </summary>
        private readonly string _gammeCode;

        /// <summary>
        /// The _generation code.
        /// </summary>
        private readonly string _generationCode;

        /// <summary>
        /// The _generation.
        /// </summary>
        private readonly Generation _generation;

        /// <summary>
        /// The _est modele argus.
        /// </summary>
        private readonly bool _estModeleArgus;
        
        /// <summary>
        /// Complete-model flag, set only through the constructor like the other fields.
        /// </summary>
        private readonly bool _estModeleComplet;

		/// <summary>
        /// The _finition.
        /// </summary>
        private readonly string _finition;

        /// <summary>
        /// The _is boite automatique.
        /// </summary>
        private readonly bool _isBoiteAutomatique;

        /// <summary>
        /// The _jato code.
        /// </summary>
        private readonly string _jatoCode;

        /// <summary>
        /// The _kilometrage technique maximum autorise.
        /// </summary>
        private readonly int? _kilometrageTechniqueMaximumAutorise;

        /// <summary>
        /// The _libelle.
        /// </summary>
        private readonly string _libelle;
        
        /// <summary>
        /// The _libelle PRIBENIA.
        /// </summary>
        private readonly string _libellePRIBENIA;

        /// <summary>
        /// The _libelle complementaire.
        /// </summary>
        private readonly string _libelleComplementaire;

        /// <summary>
        /// The _libelle motorisation.
        /// </summary>
        private readonly string _libelleMotorisation;

        /// <summary>
        /// The _marque code.
        /// </summary>
        private readonly string _marqueCode;

        /// <summary>
        /// The _montant prix public.
        /// </summary>
        private readonly double _montantPrixPublic;

        /// <summary>
        /// The _nature code.
        /// </summary>
        private readonly string _natureCode;

        /// <summary>
        /// The _nombre places assises.
        /// </summary>
        private readonly int _nombrePlacesAssises;

        /// <summary>
        /// The _nombre portes.
        /// </summary>
        private readonly int? _nombrePortes;

        /// <summary>
        /// The _nombre rapports.
        /// </summary>
        private readonly int _nombreRapports;

        /// <summary>
        /// The _ptac.
        /// </summary>
        private readonly double? _ptac;

        /// <summary>
        /// The _puissance.
        /// </summary>
        private readonly int? _puissance;

        /// <summary>
        /// The _puissance din.
        /// </summary>
        private readonly int _puissanceDin;

        /// <summary>
        /// The _type carrosserie.
        /// </summary>
        private readonly string _typeCarrosserie;

        /// <summary>
        /// The list ecotaxe.
        /// </summary>
        private readonly List<EcoTaxe> _listEcotaxe;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModeleLocal"/> class.
        /// </summary>
        /// <param name="code">
        /// Refobject code.
        /// </param>
        /// <param name="value">
        /// Refobject value.
        /// </param>
        /// <param name="stringCode">
        /// Refobject string code.
        /// </param>
        /// <param name="order">
        /// Refobject order.
        /// </param>
        /// <param name="active">
        /// Refobject active state.
        /// </param>
        /// <param name="cysatixCode">
        /// The cysatix code.
        /// </param>
        /// <param name="cylindree">
        /// The cylindree.
        /// </param>
        /// <param name="estModeleArgus">
        /// The estModeleArgus.
        /// </param>
        /// <param name="energieCode">
        /// The energie code.
        /// </param>
        /// <param name="gammeCode">
        /// The gamme code.
        /// </param>
        /// <param name="generationCode">
        /// The generation code.
        /// </param>
        /// <param name="jatoCode">
        /// The jato code.
        /// </param>
        /// <param name="libelle">
        /// The libelle.
        /// </param>
        /// <param name="libelleComplementaire">
        /// The libelle complementaire.
        /// </param>
        /// <param name="libelleMotorisation">
        /// The libelle motorisation.
        /// </param>
        /// <param name="marqueCode">
        /// The marque code.
        /// </param>
        /// <param name="natureCode">
        /// The nature code.
        /// </param>
        /// <param name="ptac">
        /// The ptac.
        /// </param>
        /// <param name="puissance">
        /// The puissance.
        /// </param>
        /// <param name="montantPrixPublic">
        /// The montant prix public.
        /// </param>
        /// <param name="typeCarrosserie">
        /// The type carrosserie.
        /// </param>
        /// <param name="carrosserieCode">
        /// The carrosserie code.
        /// </param>
        /// <param name="nombrePortes">
        /// The nombre portes.
        /// </param>
        /// <param name="kilometrageTechniqueMaximumAutorise">
        /// The _kilometrageTechniqueMaximumAutorise
        /// </param>
        /// <param name="emissionCo2">
        /// The emission Co2.
        /// </param>
        /// <param name="puissanceDin">
        /// The puissance din.
        /// </param>
        /// <param name="nombrePlacesAssises">
        /// The nombre places assises.
        /// </param>
        /// <param name="isBoiteAutomatique">
        /// The is boite automatique.
        /// </param>
        /// <param name="nombreRapports">
        /// The nombre rapport.
        /// </param>
        /// <param name="estModeleComplet">
        /// The estModeleComplet.
        /// </param> 
        /// <param name="libellePRIBENIA">
        /// The Libelle PRIBENIA.
        /// </param> 
        /// <param name="finition">
        /// The finition.
        /// </param> 
        /// <param name="generation">
        /// The Generation.
        /// </param> 
        /// <param name="boite">
        /// The Boite.
        /// </param>
        /// <param name="listEcotaxe">
        /// The list of eco taxe
        /// </param>
        public ModeleLocal(
            int code,
            int value,
            string stringCode,
            long order,
            bool active,
            string cysatixCode,
            int? cylindree,            
            bool estModeleArgus,            
            string energieCode,
            string gammeCode,
            string generationCode,
            string jatoCode,
            string libelle,
            string libelleComplementaire,
            string libelleMotorisation,
            string marqueCode,
            string natureCode,
            double? ptac,
            int? puissance,
            double montantPrixPublic,
            string typeCarrosserie,
            string carrosserieCode,
            int? nombrePortes,
            int? kilometrageTechniqueMaximumAutorise,
            int? emissionCo2,
            int puissanceDin,
            int nombrePlacesAssises,
            bool isBoiteAutomatique,
            int nombreRapports,
            bool estModeleComplet,
            string libellePRIBENIA,
            string finition,
            Generation generation,
            Boite boite,
            List<EcoTaxe> listEcotaxe)
            : base(code, value, stringCode, order, active)
        {
            // All scalar fields are readonly and set only here, so everything except Options,
            // Equipements and the contents of the eco-tax list is fixed once the record exists.
            this._cysatixCode = cysatixCode;
            this._boite = boite;
            this._cylindree = cylindree;
            this._carrosserieCode = carrosserieCode;
            this._energieCode = energieCode;
            this._gammeCode = gammeCode;
            this._generationCode = generationCode;
            this._generation = generation;
            this._jatoCode = jatoCode;
            this._libelle = libelle;
            this._libelleComplementaire = libelleComplementaire;
            this._libellePRIBENIA = libellePRIBENIA;
            this._marqueCode = marqueCode;
            this._natureCode = natureCode;
            this._ptac = ptac;
            this._puissance = puissance;
            this._montantPrixPublic = montantPrixPublic;
            this._typeCarrosserie = typeCarrosserie;
            this._nombrePortes = nombrePortes;
            this._kilometrageTechniqueMaximumAutorise = kilometrageTechniqueMaximumAutorise;
            this._emissionCo2 = emissionCo2;
            this._puissanceDin = puissanceDin;
            this._nombrePlacesAssises = nombrePlacesAssises;
            this._isBoiteAutomatique = isBoiteAutomatique;
            this._nombreRapports = nombreRapports;
            this._libelleMotorisation = libelleMotorisation;
            this._estModeleArgus = estModeleArgus;
            this._estModeleComplet = estModeleComplet;
            this._finition = finition;
            // Options and Equipements always start as empty lists, never null; they have public
            // setters, so callers may replace them after construction.
            this.Options = new List<Option>();
            this.Equipements = new List<Equipement>();
            // The eco-tax list is stored as given, with no null check or copy, so ListEcotaxe may
            // be null and changes made to the caller's list are seen through this record.
            this._listEcotaxe = listEcotaxe;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the CYSATIXCode.
        /// </summary>
        public string CYSATIXCode
        {
            // Returns the code exactly as passed in, with no trimming or null handling.
            get
            {
                return this._cysatixCode;
            }
        }

        /// <summary>
        /// Gets the boite.
        /// </summary>
        public Boite Boite
        {
            // Gearbox object as passed in, which may be null. It is set separately from
            // IsBoiteAutomatique and NombreRapports, and nothing here keeps them consistent.
            get
            {
                return this._boite;
            }
        }

        /// <summary>
        /// Gets the CarrosserieCode.
        /// </summary>
        public string CarrosserieCode
        {
            // Carrosserie code as passed in; it is set separately from TypeCarrosserie, and
            // nothing here checks that the two agree.
            get
            {
                return this._carrosserieCode;
            }
        }

        /// <summary>
        /// Gets the cyclindree.
        /// </summary>
        public int? Cylindree
        {
            // Null means the displacement was not supplied, and is kept apart from zero.
            get
            {
                return this._cylindree;
            }
        }

        /// <summary>
        /// Gets the emission Co2.
        /// </summary>
        public int? EmissionCo2
        {
            // Null means no CO2 figure was supplied; callers have to handle it before any
            // comparison or calculation.
            get
            {
                return this._emissionCo2;
            }
        }

        /// <summary>
        /// Gets the EnergieCode.
        /// </summary>
        public string EnergieCode
        {
            // Energy code returned unchanged from the constructor.
            get
            {
                return this._energieCode;
            }
        }

        /// <summary>
        /// Gets the Equipements.
        /// </summary>
        public List<Equipement> Equipements { get; set; }

        /// <summary>
        /// Gets a value indicating whether EstModeleArgus.
        /// </summary>
        public bool EstModeleArgus
        {
            // Flag set only at construction; nothing in this class recomputes it from the other
            // fields.
            get
            {
                return this._estModeleArgus;
            }
        }

        public bool EstModeleComplet
        {
            // Returns the flag passed to the constructor; nothing in this class derives it from
            // whether the other fields are filled.
            get
            {
                return this._estModeleComplet;
            }
        }

		/// <summary>
        /// Gets la finition du modele.
        /// </summary>
        public string Finition
        {
            // Trim label as passed in, which may be null.
            get
            {
                return this._finition;
            }
        }

        /// <summary>
        /// Generation code is stored separately from the Generation object, and nothing here checks
        /// that the two refer to the same generation.
        /// </summary>
        public string GenerationCode
        {
            get
            {
                return this._generationCode;
            }
        }

        /// <summary>
        /// Generation object as passed in, which may be null even when GenerationCode is set.
        /// </summary>
        public Generation Generation
        {
            get
            {
                return this._generation;
            }
        }

        /// <summary>
        /// Gets the GammeCode.
        /// </summary>
        public string GammeCode
        {
            // Range code returned unchanged.
            get
            {
                return this._gammeCode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsBoiteAutomatique.
        /// </summary>
        public bool IsBoiteAutomatique
        {
            // Independent of Boite and NombreRapports; each value comes straight from its own
            // constructor argument.
            get
            {
                return this._isBoiteAutomatique;
            }
        }

        /// <summary>
        /// Gets the JatoCode.
        /// </summary>
        public string JatoCode
        {
            // Code returned as passed in, with no validation.
            get
            {
                return this._jatoCode;
            }
        }

        /// <summary>
        /// Gets the KilometrageTechniqueMaximumAutorise.
        /// </summary>
        public int? KilometrageTechniqueMaximumAutorise
        {
            // Null means no maximum technical mileage was supplied, which is not the same as a
            // limit of zero.
            get
            {
                return this._kilometrageTechniqueMaximumAutorise;
            }
        }

        /// <summary>
        /// Gets the Libelle.
        /// </summary>
        public string Libelle
        {
            // Main label; LibellePRIBENIA and LibelleComplementaire are kept separately, and none
            // of them falls back to another.
            get
            {
                return this._libelle;
            }
        }

        /// <summary>
        /// Gets the LibellePRIBENIA.
        /// </summary>
        public string LibellePRIBENIA
        {
            // Label kept apart from Libelle; no fallback between them.
            get
            {
                return this._libellePRIBENIA;
            }
        }

        /// <summary>
        /// Gets the LibelleComplementaire.
        /// </summary>
        public string LibelleComplementaire
        {
            // Additional label, which may be null independently of Libelle.
            get
            {
                return this._libelleComplementaire;
            }
        }

        /// <summary>
        /// Gets the LibelleMotorisation.
        /// </summary>
        public string LibelleMotorisation
        {
            // Engine label as passed in, possibly null.
            get
            {
                return this._libelleMotorisation;
            }
        }

        /// <summary>
        /// Gets the MarqueCode.
        /// </summary>
        public string MarqueCode
        {
            // Brand code as a plain string; this record does not link to any IMarque object.
            get
            {
                return this._marqueCode;
            }
        }

        /// <summary>
        /// Gets the MontantPrixPublic.
        /// </summary>
        public double MontantPrixPublic
        {
            // Public price as a non-nullable double, so a missing price can only show up as
            // whatever value the caller passed, such as 0.
            get
            {
                return this._montantPrixPublic;
            }
        }

        /// <summary>
        /// Gets the NatureCode.
        /// </summary>
        public string NatureCode
        {
            // Nature code returned unchanged.
            get
            {
                return this._natureCode;
            }
        }

        /// <summary>
        /// Gets the nombre places assises.
        /// </summary>
        public int NombrePlacesAssises
        {
            // Non-nullable, unlike NombrePortes, so there is always a value even when the source
            // had none.
            get
            {
                return this._nombrePlacesAssises;
            }
        }

        /// <summary>
        /// Gets the nombre portes.
        /// </summary>
        public int? NombrePortes
        {
            // Null means the number of doors is unknown.
            get
            {
                return this._nombrePortes;
            }
        }

        /// <summary>
        /// Gets the nombre rapports.
        /// </summary>
        public int NombreRapports
        {
            // Non-nullable number of gears, independent of Boite.
            get
            {
                return this._nombreRapports;
            }
        }

        /// <summary>
        /// Gets the Options.
        /// </summary>
        public List<Option> Options { get; set; }

        /// <summary>
        /// Gets the Ptac.
        /// </summary>
        public double? Ptac
        {
            // Nullable gross vehicle weight as a double; null means not supplied.
            get
            {
                return this._ptac;
            }
        }

        /// <summary>
        /// Gets the Puissance.
        /// </summary>
        public int? Puissance
        {
            // Nullable power, kept apart from the non-nullable PuissanceDin.
            get
            {
                return this._puissance;
            }
        }

        /// <summary>
        /// Gets the puissance din.
        /// </summary>
        public int PuissanceDin
        {
            // Always has a value, unlike the nullable Puissance.
            get
            {
                return this._puissanceDin;
            }
        }

        /// <summary>
        /// Gets the TypeCarrosserie.
        /// </summary>
        public string TypeCarrosserie
        {
            // Body type label, set separately from CarrosserieCode.
            get
            {
                return this._typeCarrosserie;
            }
        }

        /// <summary>
        /// Gets the list of eco taxe.
        /// </summary>
        public List<EcoTaxe> ListEcotaxe
        {
            // Returns the same list instance that was given to the constructor, not a copy, so it
            // may be null and callers can change its contents.
            get
            {
                return this._listEcotaxe;
            }
        }
        #endregion
    }
}
