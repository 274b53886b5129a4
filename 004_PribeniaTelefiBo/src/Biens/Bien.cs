using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité Bien
    /// </summary>
    /// <remarks>
    /// Avec NH on autorise un accès publique en lecture seul via UnsafeProperty.<br/>
    /// Les mappages des propriétés DataMember sont en surcharge même si les constantes équivalent sont les mêmes.
    /// </remarks>
    [DataContract(Namespace = "", IsReference = true),
     KnownType(typeof (BienVehiculeMotorise))]
    public class Bien
    {
        /// <summary>
        /// Backing field for Commande, whose setter also copies CodeBien.
        /// </summary>
        private Commande _commande;

        /// <summary>
        /// Retourne ou stocke le code de l'usage du bien
        /// </summary>
        [DataMember]
        public virtual string CodeUsageBien { get; set; }

        /// <summary>
        /// Retourne l'usage pro du bien
        /// </summary>
        public virtual bool? UsagePro
        {
            get
            {
                // The code is tri-state. Null or empty means unknown and yields null. "F" in any
                // case gives true, and any other value gives false.
                if (String.IsNullOrEmpty(CodeUsageBien))
                    return null;
                return CodeUsageBien.ToUpper().Equals("F");
            }
        }

        /// <summary>
        /// Retourne ou stocke le code de l'état du bien
        /// </summary>
        [DataMember]
        public virtual string CodeEtatBien { get; set; }

        /// <summary>
        /// Retourne l'état neuf du bien
        /// </summary>
        public virtual bool EtatNeuf
        {
            get
            {
                // A missing state code counts as not new, which sends AgeDebutFinancement down the
                // used-vehicle path.
                if (String.IsNullOrEmpty(CodeEtatBien))
                    return false;
                return CodeEtatBien.ToUpper().Equals("N");
            }
        }

        /// <summary>
        /// Retourne ou stocke si le bien est immatriculable
        /// </summary>
        [DataMember]
        public virtual bool Immatriculable { get; set; }

        /// <summary>
        /// Retourne ou stocke le modèle du bien
        /// </summary>
        [DataMember]
        public virtual Modele Modele { get; set; }

        /// <summary>
        /// Retourne ou stocke la marque du bien
        /// </summary>
        [DataMember]
        public virtual Marque Marque { get; set; }

        /// <summary>
        /// Retourne ou stocke la gamme du bien
        /// </summary>
        [DataMember]
        public virtual Gamme Gamme { get; set; }

        /// <summary>
        /// Retourne ou stocke le prix d'achat TTC du bien
        /// </summary>
        [DataMember]
        public virtual double PrixAchatTTC { get; set; }

        /// <summary>
        /// Retourne ou stocke le prix d'achat hors taxe
        /// </summary>
        [DataMember]
        public virtual double? PrixAchatHT { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant public toutes taxes
        /// </summary>
        [DataMember]
        public virtual double? PrixPublicTTC { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant public hors taxes
        /// </summary>
        [DataMember]
        public virtual double? PrixPublicHT { get; set; }

        /// <summary>
        /// Segment bien au moment de la calcul PRIBENIA
        /// </summary>
        [DataMember]
        public virtual string CodeSegment { get; set; }

        [DataMember]
        public virtual string CodeSegmentClasse1Prs { get; set; }

        [DataMember]
        public virtual string CodeSegmentClasse1Mirerex { get; set; }

        /// <summary>
        /// Segment bien au moment de la calcul PRIBENIA
        /// </summary>
        [DataMember]
        public virtual string Segment { get; set; }

        /// <summary>
        /// Segment bien au moment de la calcul PRIBENIA
        /// </summary>
        [DataMember]
        public virtual string SegmentEurope { get; set; }

        /// <summary>
        /// Segment bien au moment de la calcul PRIBENIA
        /// </summary>
        [DataMember]
        public virtual string SegmentReferentiel { get; set; }

        /// <summary>
        /// Taux de remise pour les transactions inter-pribenia
        /// </summary>
        [DataMember]
        public virtual double? TauxRemise { get; set; }

        /// <summary>
        /// Retourne ou stocke le code bien
        /// </summary>
        [DataMember]
        public virtual int CodeBien { get; set; }

        /// <summary>
        /// Retourne ou stocke le code de la taxe applicable
        /// </summary>
        /// <remarks>Injecté par le player uniquement.</remarks>
        [DataMember]
        public virtual string CodeTaxe { get; set; }

        /// <summary>
        /// Retourne ou stocke le libellé du bien
        /// </summary>
        [DataMember]
        public virtual string LibelleBien { get; set; }

        /// <summary>
        /// Retourne ou stocke la nature du bien
        /// </summary>
        [DataMember]
        public virtual Nature Nature { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant de garantie constructeur
        /// </summary>
        [DataMember]
        public virtual int GarantieConstructeur { get; set; }

        /// <summary>
        /// Retourne ou stocke la date de livraison
        /// </summary>
        [DataMember]
        public virtual DateTime? DateLivraison { get; set; }

        /// <summary>
        /// Libelle complémentaire modele++
        /// </summary>
        [DataMember]
        public virtual string LibelleComplementaireMarqueModele { get; set; }

        /// <summary>
        /// Retourne ou stocke la date de mise en circulation
        /// </summary>
        [DataMember]
        public virtual DateTime? DateMiseEnCirculation { get; set; }

        /// <summary>
        /// Retourne ou stocke le poids total autorisé en charge
        /// </summary>
        [DataMember]
        public virtual double? Ptac { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant de ecotaxe
        /// </summary>
        [DataMember]
        public virtual double MontantEcoTaxe { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant du super malus
        /// </summary>
        [DataMember]
        public virtual double MontantSuperMalus { get; set; }
        /// <summary>
        /// Retourne ou stocke le super bonus
        /// </summary>
        [DataMember]
        public virtual bool SuperBonus { get; set; }

        /// <summary>
        /// Retourne ou stocke le numero de serie
        /// </summary>
        [DataMember]
        public virtual string NumeroSerie { get; set; }

        /// <summary>
        /// Retourne ou stocke le numero Immatriculation
        /// </summary>
        [DataMember]
        public virtual string NumeroImmat { get; set; }

        /// <summary>
        /// BienMGMCF
        /// </summary>
        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        /// <summary>
        /// BienMGMCF
        /// </summary>
        [DataMember]
        public virtual string CodeLoginModification { get; set; }

        /// <summary>
        /// BienMGMCF
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// BienMGMCF
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// Montant Argus
        /// </summary>
        [DataMember]
        public virtual double? MontantArgus { get; set; }

        /// <summary>
        /// Cle Argus
        /// </summary>
        [DataMember]
        public virtual string CleArgus { get; set; }

        /// <summary>
        /// Retourne ou stocke l'url de la photo du bien
        /// </summary>
        [DataMember]
        public virtual string UrlPhoto { get; set; }

        /// <summary>
        /// Retourne ou stocke si le TVA est applicable
        /// </summary>
        [DataMember]
        public virtual bool TvaApplicable { get; set; }

        /// <summary>
        /// Retourne ou stocke le type de mine
        /// </summary>
        [DataMember]
        public virtual string TypeMine { get; set; }

        /// <summary>
        /// Retourne ou stocke la clé de recherche modèle
        /// </summary>
        [DataMember]
        public virtual string CodeBaseExterne { get; set; }

        /// <summary>
        /// Retourne ou stocke la clé de recherche modèle
        /// </summary>
        [DataMember]
        public virtual string CodeModeleExterne { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant des accessoires du bien
        /// </summary>
        [DataMember]
        public virtual double? MontantAccessoires { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant du sous total des options du bien
        /// </summary>
        [DataMember]
        public virtual double? MontantOptions { get; set; }

        #region Listes

        /// <summary>
        /// Retourne ou stocke la liste des prestations disponibles
        /// </summary>
        public virtual IList<PrestaTelefi> ListPrestation { get; set; }

        /// <summary>
        /// _NotUse_ : Retourne ou stocke la liste des prestations disponibles (utilisé en interne pour forcer mapping sur LIST concret)
        /// </summary>
        [DataMember(Name = "ListPrestation")]
        public virtual List<PrestaTelefi> _NotUse_ListPrestation
        {
            // The serializer sees this concrete List instead of the IList property, under the same
            // contract name.
            get { return ListPrestation.ConvertToList(); }
            set { ListPrestation = value; }
        }

        /// <summary>
        /// Retourne ou stocke la liste des prestations présentées
        /// </summary>
        public virtual IList<PrestaPresentee> ListPrestationPresente { get; set; }

        /// <summary>
        /// _NotUse_ : Retourne ou stocke la liste des prestations disponibles (utilisé en interne pour forcer mapping sur LIST concret)
        /// </summary>
        [DataMember(Name = "ListPrestationPresente")]
        public virtual List<PrestaPresentee> _NotUse_ListPrestationPresente
        {
            get { return ListPrestationPresente.ConvertToList(); }
            set { ListPrestationPresente = value; }
        }

        /// <summary>
        /// Retourne ou stocke la liste des options, caluclé par le player
        /// </summary>
        protected virtual IList<OptionChoisie> _listOption { get; set; }

        /// <summary>
        /// Retourne ou stocke la liste des options, caluclé par le player
        /// </summary>
        public virtual IList<OptionChoisie> ListOption
        {
            get { return _listOption; }
            set
            {
                _listOption = value;

                // Map Back
                if (value != null)
                    foreach (var val in _listOption)
                    {
                        // Only the items present at assignment receive the back-reference to this
                        // bien. Items added to the list afterwards keep whatever Bien they had. A
                        // null list is stored without error.
                        val.Bien = this;
                    }
            }
        }

        /// <summary>
        /// _NotUse_ : Retourne ou stocke la liste des prestations disponibles (utilisé en interne pour forcer mapping sur LIST concret)
        /// </summary>
        [DataMember(Name = "ListOption")]
        public virtual List<OptionChoisie> _NotUse_ListOption
        {
            get { return ListOption.ConvertToList(); }
            // Goes through ListOption so deserialized options also get their Bien back-reference
            // set.
            set { ListOption = value; }
        }

        /// <summary>
        /// Retourne ou stocke la liste des accessoires qui ont été sélectionnés sur le bien
        /// </summary>
        protected virtual IList<Accessoire> _listAccessoire { get; set; }

        /// <summary>
        /// Retourne ou stocke la liste des accessoires qui ont été sélectionnés sur le bien
        /// </summary>
        public virtual IList<Accessoire> ListAccessoire
        {
            get { return _listAccessoire; }
            set
            {
                _listAccessoire = value;

                // Map Back
                if (value != null)
                    foreach (var val in _listAccessoire)
                    {
                        // Only the items present at assignment receive the back-reference to this
                        // bien. Items added to the list afterwards keep whatever Bien they had. A
                        // null list is stored without error.
                        val.Bien = this;
                    }
            }
        }

        /// <summary>
        /// _NotUse_ : Retourne ou stocke la liste des prestations disponibles (utilisé en interne pour forcer mapping sur LIST concret)
        /// </summary>
        [DataMember(Name = "ListAccessoire")]
        public virtual List<Accessoire> _NotUse_ListAccessoire
        {
            get { return ListAccessoire.ConvertToList(); }
            // Goes through ListAccessoire so deserialized accessories also get their Bien
            // back-reference set.
            set { ListAccessoire = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public Bien()
        {
            // Biens are registrable by default unless a caller or deserialization sets otherwise.
            Immatriculable = true;
            // Local time of construction. Deserialization overwrites it with the transmitted
            // value.
            DateCreation = DateTime.Now;
            // Assigned through the property setters so both lists start empty rather than null.
            ListAccessoire = new System.Collections.Generic.List<Accessoire>();
            ListOption = new List<OptionChoisie>();
        }

        /// <summary>
        /// Calulcul de l'age du vehicule en mois a l'offre.
        /// </summary>
        /// <returns>le délait en nombre de mois</returns>
        public virtual int? AgeDebutFinancement()
        {
            // New biens always return 0. Otherwise the result is the month count computed below,
            // or null when the date of first registration is missing.
            int? retour = 0;

            if (EtatNeuf)
            {
                retour = 0;
            }
            else if (!EtatNeuf)
            {
                // For a bien that is not new this returns null when
                // DateMiseEnCirculation is null. An empty or null CodeEtatBien makes EtatNeuf
                // false, so such a bien takes this path too.
                if (!DateMiseEnCirculation.HasValue)
                    return null;
                var dateCirculation = DateMiseEnCirculation.Value;
                // Whole months between the two calendar months, ignoring days. Example: first
                // registered on the 10th, today is the 20th of the month two months later, four
                // years on: 4*12 + 2 = 50.
                retour = (DateTime.Today.Year - dateCirculation.Year)*12 + (DateTime.Today.Month - dateCirculation.Month);
                // A month is added only when today's day is strictly later than the registration
                // day. In the example above, 20 > 10 gives 51. On the same day number, or an
                // earlier one, nothing is added.
                if (DateTime.Today.Day > dateCirculation.Day) retour = retour + 1;
            }
            else
            {
                throw new Exception("Etat du bien inconnue");
            }
            return retour;
        }

        /// <summary>
        /// Retourne l'age du bien a la fin du financement.
        /// </summary>
        /// <param name="dureeFinancement">Durée du contrat globale en MOIS</param>
        /// <returns>le délait en nombre de mois</returns>
        public virtual int? AgeFinFinancement(int? dureeFinancement)
        {
            // The end age is the start age plus the duration. Example: 51 months at the start + 36
            // months of financing = 87. A null duration gives null.
            var ageDebut = AgeDebutFinancement();
            if (ageDebut.HasValue && dureeFinancement.HasValue)
            {
                return ageDebut + dureeFinancement;
            }
            return null;
        }

        /// <summary>
        /// Couleur externe du vehicule
        /// </summary>
        [DataMember]
        public virtual string CouleurExterieure { get; set; }

        /// <summary>
        /// Couleur interne du vehicule
        /// </summary>
        [DataMember]
        public virtual string CouleurInterieure { get; set; }

        /// <summary>
        /// Retourner ou stoker la regerence externe du bien
        /// </summary>
        [DataMember]
        public virtual string CodeReferenceExterne { get; set; }

        /// <summary>
        /// Propriété pour la commande liée au bien
        /// </summary>
        [DataMember]
        public virtual Commande Commande
        {
            get { return _commande; }
            set
            {
                // CodeBien is copied once, at assignment, and later changes to CodeBien do not
                // reach the commande. Set CodeBien before Commande. In DataContract
                // deserialization, members are read in alphabetical order, so CodeBien is read
                // before Commande.
                _commande = value;
                if (_commande != null)
                    _commande.CodeBien = CodeBien;
            }
        }

        /// <summary>
        /// Permet de rendre le détail du bien utile a l'affichage (GCCF Simulateur uniquement)
        /// </summary>
        /// <param name="utilisateur">Utilisateur.</param>
        /// <param name="inclusMarque">Inclure le libellé de la marque.</param>
        /// <param name="inclusGamme">Inclure le libellé de la gamme.</param>
        /// <param name="inclusModele">Inclure le libellé du modèle.</param>
        /// <param name="inclusReferenceExterne">Inclure la référence externe.</param>
        /// <param name="inclusPrixAchat">Inclure le prix d'achat du bien TTC et HT.</param>
        /// <returns>La description du bien.</returns>
        public virtual string GetBienDetails(Utilisateur utilisateur, bool inclusMarque = true, bool inclusGamme = true, bool inclusModele = true, bool inclusReferenceExterne = true, bool inclusPrixAchat = true)
        {
            // Each part is preceded by a space only when something was already written, so skipped
            // parts leave no double spaces. Example: "Marque Gamme Modele (REF) - 12 345,00€ TTC".
            var res = new StringBuilder(256);
            if (inclusMarque && Marque != null) res.Append(Marque.Libelle);
            if (inclusGamme && Gamme != null && !String.IsNullOrEmpty(Gamme.Libelle))
            {
                if (res.Length > 0)
                    res.Append(' ');
                res.Append(Gamme.Libelle);
            }
            if (inclusModele && Modele != null && !String.IsNullOrEmpty(Modele.Libelle))
            {
                if (res.Length > 0)
                    res.Append(' ');
                res.Append(Modele.Libelle);
            }
            if (inclusReferenceExterne)
            {
                // utilisateur is dereferenced only when inclusReferenceExterne is true. Prices are
                // shown only in project mode, whatever inclusPrixAchat says.
                if (utilisateur.IsActif_ModeProjet)
                {
                    // Ajout de l'immatriculation si renseignée
                    if (!String.IsNullOrEmpty(CodeReferenceExterne))
                    {
                        if (res.Length > 0)
                            res.Append(' ');
                        res.Append("(").Append(CodeReferenceExterne).Append(")");
                    }
                    if (inclusPrixAchat)
                    {
                        if (res.Length > 0)
                            res.Append(' ');
                        // "N2" formats with the current thread culture, so separators follow that
                        // culture. The HT part is appended only when PrixAchatHT has a value.
                        res.Append("- ").Append(PrixAchatTTC.ToString("N2")).Append("€ TTC");
                        if (PrixAchatHT.HasValue)
                            res.Append(" / ").Append(PrixAchatHT.Value.ToString("N2")).Append("€ HT");
                    }
                }
                else if (!String.IsNullOrEmpty(CodeReferenceExterne))
                {
                    if (res.Length > 0)
                        res.Append(' ');
                    res.Append("(").Append(CodeReferenceExterne).Append(")");
                }
            }
            return res.ToString();
        }
    }
}
