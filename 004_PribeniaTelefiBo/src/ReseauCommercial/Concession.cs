/*
 * Models a concession as a TiersCGA extended with its agency, groups, regroupements, panonceaux,
 * EKIP sellers and valid réseaux. Each collection is an IList that is not serialized itself; it is
 * exposed through a _NotUse_ List property that carries the list's member name. The methods read
 * these lists to build seller records with shortened names and distinct lists of marché codes and
 * sociétés de gestion.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using Pribenia.Telefi.Bo.Tiers;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace = "")]
    public class Concession : TiersCGA
    {
        [DataMember]
        public virtual Agence Agence { get; set; }

        [DataMember]
        public virtual string CodeSecteur { get; set; }

        /// <summary>
        /// Serialized under the name ListGroupe: reading passes ListGroupe through ConvertToList,
        /// and writing stores the deserialized List directly. The other _NotUse_ properties below
        /// follow the same pattern.
        /// </summary>
        [DataMember(Name = "ListGroupe")]
        public virtual List<Groupe> _NotUse_ListGroupe
        {
            get => this.ListGroupe.ConvertToList();
            set => this.ListGroupe = value;
        }

        [DataMember]
        public virtual bool FlexPossible { get; set; }

        /// <summary>
        /// First element of ListGroupe, or null when the list is null or empty. The empty setter
        /// discards incoming values. GroupeGrre applies the same rule to ListRegroupement.
        /// </summary>
        [DataMember]
        public virtual Groupe GroupeGrco
        {
            get => this.ListGroupe != null && this.ListGroupe.Count > 0 ? this.ListGroupe[0] : null;
            set { }
        }

        [DataMember]
        public virtual Regroupement GroupeGrre
        {
            get => this.ListRegroupement != null && this.ListRegroupement.Count > 0 ? this.ListRegroupement[0] : null;
            set { }
        }

        [DataMember]
        public virtual bool HabiliteReprise { get; set; }

        [DataMember]
        public virtual bool HabiliteRepriseAuto { get; set; }

        [DataMember]
        public virtual bool HabiliteRepriseLoisir { get; set; }

        [DataMember]
        public virtual bool HabiliteRepriseMoto { get; set; }

        [DataMember(Name = "ListPanonceau")]
        public virtual List<Panonceau> _NotUse_ListPanonceau
        {
            get => this.ListPanonceau.ConvertToList();
            set => this.ListPanonceau = value;
        }

        [DataMember(Name = "ListRelationVendeurEKIPConcession")]
        public virtual List<RelationVendeurEKIPConcession> _NotUse_ListRelationVendeurEKIPConcession
        {
            get => this.ListRelationVendeurEKIPConcession.ConvertToList();
            set => this.ListRelationVendeurEKIPConcession = value;
        }

        [DataMember(Name = "ListRegroupement")]
        public virtual List<Regroupement> _NotUse_ListRegroupement
        {
            get => this.ListRegroupement.ConvertToList();
            set => this.ListRegroupement = value;
        }

        [DataMember(Name = "ListReseauValide")]
        public virtual List<Reseau> _NotUse_ListReseauValide
        {
            get => this.ListReseauValide.ConvertToList();
            set => this.ListReseauValide = value;
        }

        public virtual IList<Groupe> ListGroupe { get; set; }

        public virtual IList<Panonceau> ListPanonceau { get; set; }

        public virtual IList<Regroupement> ListRegroupement { get; set; }

        public virtual IList<RelationVendeurEKIPConcession> ListRelationVendeurEKIPConcession { get; set; }

        public virtual IList<Reseau> ListReseauValide { get; set; }

        [DataMember]
        public virtual double SpreadTaux { get; set; }

        [DataMember]
        public virtual double MontantCapital { get; set; }

        /// <summary>
        /// Builds one Vendeur per relation in ListRelationVendeurEKIPConcession, which must not be
        /// null. It copies names and validity dates and stamps this concession's code on each
        /// Vendeur.
        /// </summary>
        public virtual IList<Pribenia.Telefi.Bo.Tiers.Vendeur> ConvertListVendeurEKIPToListVendeur()
        {
            IList<Pribenia.Telefi.Bo.Tiers.Vendeur> lstVendeur = new List<Pribenia.Telefi.Bo.Tiers.Vendeur>();
            foreach(var v in this.ListRelationVendeurEKIPConcession)
            {
                int codeVendeur;
                try
                {
                    // Drops the first character and parses the rest, so X0042 gives 42. Any
                    // failure, such as a null or one-character code or non-digit text, falls back
                    // to 0.
                    codeVendeur = int.Parse(v.VendeurEKIP.CodeVendeur.Substring(1));
                }
                catch
                {
                    codeVendeur = 0;
                }

                var vendeur = new Bo.Tiers.Vendeur
                {
                    Nom = v.VendeurEKIP.Nom,
                    Prenom = v.VendeurEKIP.Prenom,
                    DateDebutValidite = v.DateDebutValidite,
                    DateFinValidite = v.DateFinValidite,
                    CodeConcession = this.CodeConcession,
                    CodeVendeur = codeVendeur
                };

                // s holds the display form Nom, a space, then Prenom, which the loop below caps at
                // 20 characters.
                var s = new StringBuilder(vendeur.Nom + " " + vendeur.Prenom);
                var n = new StringBuilder(vendeur.Nom);
                var p = new StringBuilder(vendeur.Prenom);

                // Each pass removes one character from the end of the first name until one
                // character remains, then removes from the end of the last name, and rebuilds s
                // from the shortened parts. Example: a 15-character Nom and a 15-character Prenom
                // make 31 characters, so Prenom is cut to 4 to reach 15 + 1 + 4 = 20.
                while (s.Length > 20)
                {
                    if(p.Length > 1)
                    {
                        p = p.Remove(p.Length - 1, 1);
                    }
                    else
                    {
                        n = n.Remove(n.Length - 1, 1);
                    }

                    // Replacing the whole current text overwrites s, so the loop condition sees
                    // the new length.
                    s.Replace(s.ToString(), n.ToString() + " " + p.ToString());
                }

                vendeur.Prenom = p.ToString();
                vendeur.Nom = n.ToString();
                lstVendeur.Add(vendeur);
            }

            return lstVendeur;
        }

        /// <summary>
        /// Returns the distinct non-empty CodeMarche values of ListReseauValide in first-seen
        /// order; a null list gives an empty result. The dictionary serves only as a set of the
        /// codes already added.
        /// </summary>
        public IList<string> GetListMarche()
        {
            var tmpDictionaryMarche = new Dictionary<string, string>();
            IList<string> listMarchePoint = new List<string>();

            if(this.ListReseauValide != null)
            {
                foreach(var reseau in this.ListReseauValide)
                {
                    if(!string.IsNullOrEmpty(reseau.CodeMarche) && !tmpDictionaryMarche.ContainsKey(reseau.CodeMarche))
                    {
                        tmpDictionaryMarche.Add(reseau.CodeMarche, reseau.CodeMarche);
                        listMarchePoint.Add(reseau.CodeMarche);
                    }
                }
            }

            return listMarchePoint;
        }

        /// <summary>
        /// Returns each distinct SocGestionCharte, keyed by its Code, in first-seen order. Réseaux
        /// without a charte are skipped, and when a later réseau has a code already seen, the first
        /// instance is kept. A null ListReseauValide gives an empty list.
        /// </summary>
        public IList<SocieteGestion> GetListSocieteGestion()
        {
            var tmpDictSoc = new Dictionary<string, SocieteGestion>();
            IList<SocieteGestion> listSoc = new List<SocieteGestion>();

            if(this.ListReseauValide != null)
            {
                foreach(var reseau in this.ListReseauValide)
                {
                    if(reseau.SocGestionCharte != null && !tmpDictSoc.ContainsKey(reseau.SocGestionCharte.Code))
                    {
                        tmpDictSoc.Add(reseau.SocGestionCharte.Code, reseau.SocGestionCharte);
                        listSoc.Add(reseau.SocGestionCharte);
                    }
                }
            }

            return listSoc;
        }
    }
}
