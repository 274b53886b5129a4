namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Marque
    /// </summary>
    public class MarqueLocal : RefObjectBase<string, string, IMarque>, IMarque
    {
        private readonly int _dureeGarantie;

        private readonly int _nombreGammes;

        /// <summary>
        /// Both lists are always non-null and owned by this instance. The constructor copies the
        /// caller's lists into them instead of keeping references.
        /// </summary>
        private readonly List<string> _listMarche = new List<string>();
        private readonly List<string> _listRestrictionNature = new List<string>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="MarqueLocal" /> class.
        /// </summary>
        /// <param name="code">Id ou code de l'objet.</param>
        /// <param name="value">Valeur associée à l'id ou au code.</param>
        /// <param name="stringCode">Code associée à l'id.</param>
        /// <param name="order">Ordre dans une liste.</param>
        /// <param name="active">Actif.</param>
        /// <param name="listMarche">Liste Codes Marche pour laquelle la marque est valide</param>
        /// <param name="listRestrictionNature">Liste Code Nature pour laquelle la marque est valide</param>
        /// <param name="nombreGammes">Nombre de gamme</param>
        /// <param name="dureeGarantie">Durée garantie</param>
        public MarqueLocal(string code, string value, string stringCode, long order, bool active,
 IList<string> listMarche, IList<string> listRestrictionNature, int nombreGammes, int dureeGarantie)
            : base(code, value, stringCode, order, active)
        {
            _dureeGarantie = dureeGarantie;
            _nombreGammes = nombreGammes;
            // A null or empty market list leaves _listMarche empty, and then
            // EstMarqueBienPourMarcheEtNature never returns true for this brand.
            if (listMarche != null && listMarche.Count > 0)
            {
                _listMarche.AddRange(listMarche);
            }
            // A null or empty nature list leaves the brand unrestricted by nature, so only the
            // market check applies.
            if (listRestrictionNature != null && listRestrictionNature.Count > 0)
            {
                _listRestrictionNature.AddRange(listRestrictionNature);
            }
        }


        #region Properties
        /// <summary>
        /// Durée de garantie du fournisseur (en mois)
        /// </summary>
        public int DureeGarantie
        {
            get { return _dureeGarantie; }
        }

        /// <summary>
        /// Indicateur si la marque est éligible aux marques de panonceau
        /// </summary>
        public bool EstPanonceau { get; set; }

        /// <summary>
        /// Libelle de la marque
        /// </summary>
        public string Libelle
        {
            get { return Text; }
        }

        /// <summary>
        /// Les codes des marçhés éligibles à la marque du bien
        /// </summary>
        public ICollection<string> Marches
        {
            // This returns the internal list itself, so a caller that adds to it changes which
            // markets this brand is eligible for.
            get { return _listMarche; }
        }

        /// <summary>
        /// Nombre de gamme
        /// </summary>
        public int NombreGammes
        {
            get { return _nombreGammes; }
        }

        /// <summary>
        /// Les codes des Natures éligibles à la marque du bien
        /// </summary>
        public ICollection<string> RestrictionNatures
        {
            get { return _listRestrictionNature; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Test si la marque est une Marque Panonceau pour la concession en paramètre
        /// </summary>
        /// <param name="concession">Concession</param>
        /// <returns>True si la marque fait partie des panonceaux de la concession</returns>
        public bool EstMarqueBienPannonceau(Concession concession)
        {
            // A missing concession, or one without signage brands, means the brand is never a
            // signage brand.
            if (concession == null || concession.ListPanonceau == null || concession.ListPanonceau.Count == 0)
            {
                return false;
            }

            // Matching is by brand code, with ordinal string equality.
            return concession.ListPanonceau.Count(m => m.Marque.Code == Code) > 0;
        }

        /// <summary>
        /// Test si la marque peut être associée à un bien de la nature donnée
        /// </summary>
        /// <param name="marcheCode">Code Marche</param>
        /// <param name="natureCode">Code Nature</param>
        /// <returns></returns>
        public bool EstMarqueBienPourMarcheEtNature(string marcheCode, string natureCode)
        {
            // An empty restriction list means the brand is valid for every nature. A non-empty
            // list limits it to the natures listed.
            if (RestrictionNatures != null && RestrictionNatures.Count > 0)
            {
                return Marches.Contains(marcheCode) && RestrictionNatures.Contains(natureCode);
            }

            return Marches.Contains(marcheCode);
        }

        /// <summary>
        /// Test si la marque peut être associée à un bien de la nature donnée
        /// </summary>
        /// <param name="marche">Code Marche</param>
        /// <param name="nature">Code Nature</param>
        /// <returns></returns>
        public bool EstMarqueBienPourMarcheEtNature(IMarche marche, INatureBien nature)
        {
            // A null market or nature returns false rather than throwing.
            return marche != null && nature != null && EstMarqueBienPourMarcheEtNature(marche.Code, nature.Code);
        }

        /// <summary>
        /// Test si la marque peut être associée à un bien de la nature donnée et est bien une marque pannonceau
        /// </summary>
        /// <param name="marcheCode">Code Marche</param>
        /// <param name="natureCode">Code Nature</param>
        /// <param name="concession">Concession</param>
        /// <returns></returns>
        public bool EstMarqueBienPourMarcheEtNatureEtPannonceau(string marcheCode, string natureCode, Concession concession)
        {
            bool testMarque = this.EstMarqueBienPourMarcheEtNature(marcheCode, natureCode);
            bool testPanonceau = this.EstMarqueBienPannonceau(concession);

            // This is true only when both tests are true. For example, with testMarque false and
            // testPanonceau false the equality holds, but the result is still false.
            return testMarque == testPanonceau && testPanonceau;
        }
        #endregion
    }
}
