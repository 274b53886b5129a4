namespace Pribenia.Telefi.Bo.Tarification {


    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Bo.Biens;
    using System.Text;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.Habilitation;

    /// <summary>
    /// Classe Tarif représentant une demande de financement
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    [DebuggerDisplay("Tarif[IdTarification='{IdTarification}' / NoAffaire='{NoAffaire}' / CodeMarche='{CodeMarche}'")]
    public class Tarif
    {
        #region private
        protected IList<Evaluation> _evaluations;

        private Echeancier _echeancierFinancier;
        private Echeancier _echeancierApparent;

        /// <summary>
        /// Liste des tiers/subventions intervenants dans la décision du crédit.
        /// </summary>
        public virtual IList<TiersTarification> ListTiers { get; set; }

        /// <summary>
        /// Liste des tiers (apporteur, fournisseur, conseiller, ...) participant à cette affaire
        /// </summary>
        protected virtual IList<TiersIntervenant> ListIntervenant { get; set; }
        #endregion

        #region récupération des infos financières
        /// <summary>
        /// Identifiant du Tarif (de la suggestion de financement)
        /// </summary>
        [DataMember]
        public virtual Int64 IdTarification { get; set; }

        [DataMember]
        public virtual Guid UniqueIdentifier { get; set; }

        /// <summary>
        /// Numéro d'affaire
        /// </summary>
        [DataMember]
        public virtual String NoAffaire { get; set; }

        /// <summary>
        /// Code marché utilisé pour la gamme de l'offre VN
        /// </summary>
        [DataMember]
        public virtual String CodeMarche { get; set; }

        /// <summary>
        /// Durée de report de l'affaire en cours de création.
        /// </summary>
        [DataMember]
        public virtual Int32 DureeReport { get; set; }

        /// <summary>
        /// Code de response associé au report de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CodeReport { get; set; }

        /// <summary>
        /// Code de la provenance de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CodeProvenance { get; set; }

        /// <summary>
        /// Code d'indiquant la gestion de la demande de transfert de l'affaire en cours.
        /// </summary>
        [DataMember]
        public virtual String CodeDemandeTransfert { get; set; }

        /// <summary>
        /// Code indicant le résultat du transfert ekip de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CodeResultatTransfert { get; set; }

        /// <summary>
        /// Date du transfert ekip de l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateTransfertEkip { get; set; }

        /// <summary>
        /// La date du transfert de l'affaire à l'agence.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateTransfertAgence { get; set; }

        /// <summary>
        /// Le code résultat du transfert de l'affaire à l'agence.
        /// </summary>
        [DataMember]
        public virtual String CodeResultatTransfertAgence { get; set; }

        [DataMember]
        public virtual string DetailTransfertEkip { get; set; }

        /// <summary>
        /// Le code du worker ayant créé l'affaire à distance.
        /// </summary>
        [DataMember]
        public virtual String CodeWorker { get; set; }

        /// <summary>
        /// Code de la politique de tarification utilisée.
        /// </summary>
        [DataMember]
        public virtual String CodePolitiquePrix { get; set; }

        /// <summary>
        /// Code de la politique des prestations utilisée.
        /// </summary>
        [DataMember]
        public virtual String CodePolitiquePrestation { get; set; }

        [DataMember]
        public virtual String CodePolitiquePrestationPromo { get; set; }

        [DataMember]
        public virtual double SpreadTauxApporteur { get; set; }

        [DataMember]
        public virtual double SpreadTauxMarche { get; set; }

        /// <summary>
        /// Le code devise utilisé
        /// </summary>
        [DataMember]
        public virtual String CodeDevise { get; set; }

        /// <summary>
        /// Code du droit contrat utilisé.
        /// </summary>
        [DataMember]
        public virtual String CodeDroitContrat { get; set; }

        /// <summary>
        /// Objet regroupant les demandes d'affectation industrielle pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual AffectationAffaire AffectationAffaire { get; set; }

        /// <summary>
        /// Le code du login ayant créé l'affaire
        /// </summary>
        [DataMember]
        public virtual String CodeLoginCreation { get; set; }

        /// <summary>
        /// Le code du login ayant fait la dernière modification
        /// </summary>
        [DataMember]
        public virtual String CodeLoginModification { get; set; }

        /// <summary>
        /// Commentaire de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String Commentaire { get; set; }

        /// <summary>
        /// Commentaire relatif à la dernière décision rendu pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CommentaireDecision { get; set; }

        /// <summary>
        /// Le statut de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String Statut { get; set; }

        /// <summary>
        /// La date du dernier changement de statut pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime DateStatut { get; set; }

        /// <summary>
        /// Indicateur de situation scrivener.
        /// </summary>
        [DataMember]
        public virtual Boolean IsScrivener { get; set; }

        /// <summary>
        /// Indicateur de la fin du process WKF si OUIDEF.
        /// </summary>
        [DataMember]
        public virtual Boolean IsProcessOuiDef { get; set; }

        /// <summary>
        /// [OBSOLETE] Déplacé ailleurs, liste d'évaluations utilisée pour connaître l'endettement de la personne finale.
        /// </summary>
        public virtual IList<Evaluation> Evaluations
        {
            get
            { return _evaluations; }
            set
            {
                _evaluations = value;
                // Each evaluation is stamped with the current IdTarification at the moment of
                // assignment. If the Id changes later, the evaluations keep the old value.
                if (value != null)
                {
                    foreach (Evaluation evaluation in _evaluations)
                    {
                        evaluation.IdTarification = IdTarification;
                    }
                }
            }
        }

        /// <summary>
        /// [OBSOLETE] Déplacé ailleurs, utilisé par WCF pour sérialiser plus simplement.
        /// </summary>
        [DataMember(Name = "Evaluations")]
        public virtual List<Evaluation> _NotUse_Evaluations
        {
            // WCF serialises this List copy. The setter goes through Evaluations, so
            // deserialisation also stamps the Id.
            get { return Evaluations.ConvertToList(); }
            set { Evaluations = value; }
        }
        #endregion

        #region critères GP
        /// <summary>
        /// Drapeau de déclenchement du gage : true si un spouclaire sur le bien est apparu au niveau décision.
        /// [REFACTO GAGES] Remplacé par les alertes.
        /// </summary>
        [DataMember]
        [Obsolete("[REFACTO GAGES] Remplacé par les alertes")]
        public Nullable<Boolean> IsFlgGage { get; set; }

        /// <summary>
        ///  Niveau sur lequel est TT le bien visé par l'affaire
        /// </summary>
        [DataMember]
        public virtual String CodeNiveauPrixCourant { get; set; }

        /// <summary>
        /// La date de création de l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// La date de la dernière modification pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// La date de signature du devis pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateSignature { get; set; }

        /// <summary>
        /// Le code catégorie de l'affaire (spécifique EKIP)
        /// </summary>
        [DataMember]
        public virtual String CodeCategorieAffaire { get; set; }
        #endregion

        #region Montants de base sur tarif (et jamais tarif etude)
        /// <summary>
        /// Montant d'OA TTC
        /// Valeur pour OAA en RN
        /// </summary>
        [DataMember]
        public virtual Double? MontantOptionAchat { get; set; }

        /// <summary>
        /// Montant d'OA HT
        /// Valeur pour OAA en RN
        /// </summary>
        [DataMember]
        public virtual Double? MontantOptionAchatHT { get; set; }

        /// <summary>
        /// Pourcentage d'OA saisi(pour calculer le montant dérive)
        /// </summary>
        [DataMember]
        public virtual Double PourcentageOptionAchat { get; set; }

        /// <summary>
        /// Engagement de Reprise 
        /// </summary>
        [DataMember]
        public virtual EngagementDeReprise EngagementDeReprise { get; set; }

        /// <summary>
        /// Montant du depot de garantie en HT
        /// </summary>
        [DataMember]
        public virtual Double MontantDepotDeGarantie { get; set; }

        /// <summary>
        /// Montant de l'apport
        /// </summary>
        [DataMember]
        public virtual Double Apport { get; set; }

        /// <summary>
        /// L'origine de l'apport.
        /// </summary>
        [DataMember]
        public virtual String OrigineApport { get; set; }


        /// <summary>
        /// L'échéancier financier.
        /// </summary>
        [DataMember]
        public virtual Echeancier EcheancierFinancier
        {
            get { return _echeancierFinancier; }
            set { _echeancierFinancier = value; }
        }
        /// <summary>
        /// L'échéancier apparent.
        /// </summary>
        [DataMember]
        public virtual Echeancier EcheancierApparent
        {
            get { return _echeancierApparent; }
            set { _echeancierApparent = value; }
        }






        /// <summary>
        /// Durée demandée du financement pour l'affaire en mois.
        /// </summary>
        [DataMember]
        public virtual Int32? Duree { get; set; }

        /// <summary>
        /// Flag Vente Immédiate
        /// </summary>
        [DataMember]
        public virtual Boolean LivraisonImmediate { get; set; }

        /// <summary>
        /// La date de la demande de tarification.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateTarification { get; set; }

        /// <summary>
        /// Montant à  financer en toutes taxes pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual Double MontantAFinancerTTC { get; set; }


        /// <summary>
        /// Montant à  Financer en HT
        /// </summary>
        [DataMember]
        public virtual Double? MontantAFinancerHT { get; set; }

        /// <summary>
        /// Montant mensuel TAEA
        /// </summary>
        [DataMember]
        public virtual Double? MontantMensuelTAEA { get; set; }


        /// <summary>
        /// Montant total TAEA
        /// </summary>
        [DataMember]
        public virtual Double? MontantTotalTAEA { get; set; }

        /// <summary>
        /// TAEA
        /// </summary>
        [DataMember]
        public virtual Double? TauxTAEA { get; set; }

        /// <summary>
        /// [DEPRECATED] Libellé des assurances associées aux prestations sélectionnées (nécessaire pour disposer du libellé de celles-ci en base de données).
        /// </summary>
        [DataMember]
        public virtual String LibelleAssurances { get; set; }

        /// <summary>
        /// TEG calculé.
        /// </summary>
        [DataMember]
        public virtual Double? TauxTEG { get; set; }

        /// <summary>
        /// TEG du barème (avant calcul habilité ou non?)
        /// </summary>
        [DataMember]
        public virtual Double? TauxTEGBareme { get; set; }

        /// <summary>
        /// TAEG calculé.
        /// </summary>
        [DataMember]
        public virtual Double? TauxTAEG { get; set; }

        /// <summary>
        /// TAEG du barème (avant calcul habilité ou non?)
        /// </summary>
        [DataMember]
        public virtual Double? TauxTAEGBareme { get; set; }

        /// <summary>
        /// TICA : Taux d'intérêt Conventionnel Annuel
        /// </summary>
        [DataMember]
        public virtual Double? TauxTICA { get; set; }

        /// <summary>
        /// TICA du barème (avant calcul habilité ou non?)
        /// </summary>
        [DataMember]
        public virtual Double? TauxTICABareme { get; set; }

        /// <summary>
        /// Présent pour EKIPN
        /// Obtenu du barème, et utilisé pour recalculer un niveau de prix TICA
        /// </summary>
        [DataMember]
        public virtual Double? TauxPeriodeBareme { get; set; }

        /// <summary>
        /// Taux de majoration de l'engagement de reprise
        /// </summary>
        [DataMember]
        public virtual Double? TauxMajorationER { get; set; }

        /// <summary>
        /// Indique si le taux saisi par le commercial a bien été rajouté
        /// </summary>   
        [DataMember]
        public virtual Boolean? TauxLibre { get; set; }

        /// <summary>
        /// Type du taux Lbre saisi par le commercial
        /// </summary>
        [DataMember]
        public virtual int? TypeTauxLibre { get; set; }

        //pas utilisé mais conservé pour l'instant pour pas casser les BD existantes
        [DataMember]
        public virtual Int32 TypeTaux { get; set; }

        //pas utilisé mais conservé pour l'instant pour pas casser les BD existantes
        [DataMember]
        public virtual Double? TauxCodeSaisi { get; set; }

        /// <summary>
        /// Le produit de financement associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual ProduitFinancement ProduitFinancement { get; set; }

        /// <summary>
        /// Le bien visé par l'affaire.
        /// </summary>
        [DataMember]
        public virtual Pribenia.Telefi.Bo.Biens.Bien Bien { get; set; }

        /// <summary>
        /// Le code du réseau choisi pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CodeReseau { get; set; }

        /// <summary>
        /// Le code de la société de gestion attribué à l'affaire.
        /// </summary>
        [DataMember]
        public virtual String CodeSocieteGestion { get; set; }

        /// <summary>
        /// Le code de la marque commerciale définissant le type d'affaire créée.
        /// </summary>
        [DataMember]
        public virtual String CodeMarqueCommerciale { get; set; }

        /// <summary>
        /// Le code du jour de prélèvement demandé.
        /// </summary>
        [DataMember]
        public virtual String CodeJourPrelevement { get; set; }

        /// <summary>
        /// Jamais alimenté.
        /// </summary>
        [DataMember]
        public virtual String CodeTaxe { get; set; }

        /// <summary>
        /// Indicateur de demande sans suite sur l'affaire concession.
        /// </summary>
        [DataMember]
        public virtual Boolean IsDemandeSansSuiteConcession { get; set; }

        /// <summary>
        /// Indicateur que l'affaire a bien été relue par l'agence (en 2 passes sur les offres agence EKIPQ3A).
        /// </summary>
        [DataMember]
        public virtual Boolean IsReviseeAgence { get; set; }

        #region Paliers cibles pour LOA-Q3A
        //utilisé uniquement pour calculer le jeu des avenants

        /// <summary>
        /// Indique que nous avons selectionner un budget mensuel pour le contractant
        /// </summary>
        [DataMember]
        public virtual Nullable<Boolean> PalierCibleBudget { get; set; }

        /// <summary>
        /// Indique que nous avons selectionner une durée cible
        /// dans la silhouette de financement pour le contractant
        /// </summary>
        [DataMember]
        public virtual Nullable<Boolean> PalierCibleDuree { get; set; }

        /// <summary>
        /// Le numéro du palier sélectionné
        /// </summary>
        [DataMember]
        public virtual Nullable<Int32> PalierCibleNumero { get; set; }
        #endregion

        /// <summary>
        /// Le nombre de loyers offerts.
        /// </summary>
        [DataMember]
        public virtual Nullable<Int32> LoyersOffertsEffectifs { get; set; }

        /// <summary>
        /// Le montant des loyers offerts.
        /// </summary>
        [DataMember]
        public virtual Nullable<Double> LoyersOffertsMontant { get; set; }

        /// <summary>
        /// Le code du canal associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual String IdCanal { get; set; }

        /// <summary>
        /// Le canal associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual Pribenia.Telefi.Bo.ReseauCommercial.Canal Canal { get; set; }

        [DataMember]
        public virtual Preconisation Preconisation { get; set; }

        /// <summary>
        /// Liste des mandats apporteur éventuels de l'affaire.
        /// </summary>
        [DataMember]
        public virtual IList<Pribenia.Telefi.Bo.Tiers.Mandat> ListMandats { get; set; }
        #endregion

        /// <summary>
        /// La date de la dernière demande d'affectation.
        /// </summary>
        [DataMember]
        public DateTime DateDemandeAffectationProduction { get; set; }

        /// <summary>
        /// [OBSOLETE] Liste des frais de l'affaire.
        /// </summary>
        public virtual IList<Frais> ListFrais { get; set; }

        /// <summary>
        /// [OBSOLETE] Les frais de l'affaire.
        /// </summary>
        [DataMember]
        public virtual Frais Frais
        {
            get
            {
                // Only the first entry of ListFrais is exposed. Any further entries are neither
                // read nor changed here.
                if (ListFrais == null || ListFrais.Count == 0)
                {
                    return null;
                }
                return ListFrais[0];
            }
            set
            {
                if (ListFrais == null)
                {
                    // The list is created even when null is assigned, so after any assignment
                    // ListFrais is never null.
                    ListFrais = new List<Frais>();
                }
                if (value != null && ListFrais.Count == 0)
                {
                    ListFrais.Add(value);
                }
                else
                {
                    if (value != null)
                    {
                        // A non-null value replaces entry 0 and leaves the other entries in place.
                        ListFrais[0] = value;
                    }
                    else
                    {
                        if (ListFrais != null && ListFrais.Count > 0)
                        {
                            // Null removes only the first entry. If the list had several, the next
                            // one becomes Frais.
                            ListFrais.Remove(ListFrais[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Liste des frais non taxes
        /// </summary>
        public virtual IList<FraisNonTaxes> ListFraisNonTaxes { get; set; }

        /// <summary>
        /// [OBSOLETE] Liste des frais non taxes [DEPRECATED]
        /// </summary>
        [DataMember(Name = "ListFraisNonTaxes")]
        public virtual List<FraisNonTaxes> _NotUse_ListFraisNonTaxes
        {
            get { return ListFraisNonTaxes.ConvertToList(); }
            set { ListFraisNonTaxes = value; }
        }

        /// <summary>
        /// [OBSOLETE] Montant des frais non taxes.
        /// </summary>
        [DataMember]
        public virtual Nullable<Double> FraisNonTaxes
        {
            get
            {
                if (ListFraisNonTaxes == null || ListFraisNonTaxes.Count == 0)
                {
                    return null;
                }
                // The getter sums all non-taxed fees, but the setter only touches the first entry.
                // So after a set, reading back gives the new value plus any other entries.
                return ListFraisNonTaxes.Sum(fnt => fnt.MontantFrais);
                
                
            }
            set
            {
                if (ListFraisNonTaxes == null)
                {
                    ListFraisNonTaxes = new List<FraisNonTaxes>();
                }
                // When the list is empty, a new fee coded "CARTEGRISE" is created to hold the
                // amount.
                if (value.HasValue && ListFraisNonTaxes.Count == 0)
                {
                        FraisNonTaxes frais = new FraisNonTaxes();
                        frais.CodeFrais = "CARTEGRISE";
                        frais.MontantFrais = value.Value;
                        ListFraisNonTaxes.Add(frais);
                }
                else
                {
                    if (value.HasValue)
                    {
                        // Overwrites the amount of the first entry in place and keeps its existing
                        // code.
                        ListFraisNonTaxes[0].MontantFrais = value.Value;
                    }
                    else
                    {
                        if (ListFraisNonTaxes.Count > 0)
                        {
                            // Null removes only the first entry. If others remain, the getter
                            // still returns their sum.
                            ListFraisNonTaxes.Remove(ListFraisNonTaxes[0]);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Le projet associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual Projet Projet { get; set; }

        /// <summary>
        /// Notes provenant des KO au niveau du 1er Spouclaire
        /// </summary>
        protected virtual IList<Note> _listeNotes { get; set; }

        /// <summary>
        /// Note provenant des KO au niveau du 1er Spouclaire
        /// </summary>
        public virtual IList<Note> ListeNotes
        {
            get { return _listeNotes; }
            set
            {
                _listeNotes = value;
                if (value != null)
                {
                    foreach (Note note in _listeNotes)
                    {
                        // Gives every note a reference back to this financing request. This relies
                        // on DataContract IsReference = true to serialise the cycle.
                        note.Tarification = this;
                    }
                }
            }
        }

        /// <summary>
        /// Liste des spouclaires au niveau du 2nd Spouclaire
        /// </summary>
        [DataMember(Name = "ListeNotes")]
        public virtual List<Note> _NotUse_ListeNotes
        {
            get { return ListeNotes.ConvertToList(); }
            set { ListeNotes = value; }
        }

        #region tiers associés
        #region methodes privees
        #region intervenants
        /// <summary>
        /// Finds the first party in the given role. Because AddIntervenant replaces any existing
        /// one, at most one party per role is expected. Creates the list if it is missing, so even
        /// a read leaves it non-null.
        /// </summary>
        private TiersIntervenant GetTiersIntervenant(string codeRole)
        {
            if (ListIntervenant == null)
            {
                ListIntervenant = new List<TiersIntervenant>();
            }
            foreach (TiersIntervenant tiers in ListIntervenant)
            {
                if (tiers.CodeRole == codeRole)
                {
                    return tiers;
                }
            }
            return null;
        }

        private void RemoveIntervenant(string codeRole)
        {
            TiersIntervenant tiersTarif = GetTiersIntervenant(codeRole);
            if (tiersTarif != null)
            {
                ListIntervenant.Remove(tiersTarif);
            }
        }

        private void AddIntervenant(TiersIntervenant tiers)
        {
            if (ListIntervenant == null)
            {
                ListIntervenant = new List<TiersIntervenant>();
            }

            // An existing party in the same role is removed before the new one is added, which
            // keeps one party per role code.
            TiersIntervenant tiersTarif = GetTiersIntervenant(tiers.CodeRole);

            if (tiersTarif != null)
            {
                ListIntervenant.Remove(tiersTarif);
            }
            // The back-reference is set before the party is added, so every party in the list
            // points to this financing request.
            tiers.Tarification = this;
            ListIntervenant.Add(tiers);
        }


        /// <summary>
        /// A null value means "remove this role". Otherwise the role code is forced onto the party,
        /// so the key used for lookup always matches the property that was assigned.
        /// </summary>
        private void AddOrRemoveIntervenant(String codeRole, TiersIntervenant tiersIntervenant)
        {
            if (tiersIntervenant != null)
            {
                tiersIntervenant.CodeRole = codeRole;
                AddIntervenant(tiersIntervenant);
            }
            else
            {
                RemoveIntervenant(codeRole);
            }
        }
        
        #endregion
        #region tiers par role
        private void RemoveTiers(ETypeRoleTiers typeRole)
        {
            TiersTarification tiersTarif = GetTiersRole(typeRole);
            if (tiersTarif != null)
            {
                ListTiers.Remove(tiersTarif);
            }
        }

        private void AddTiers(TiersTarification tiersToAdd)
        {
            if (ListTiers == null)
            {
                ListTiers = new List<TiersTarification>();
            }

            // One party per ETypeRoleTiers: a new party replaces the previous one in that role.
            TiersTarification tiersTarif = GetTiersRole(tiersToAdd.TypeRoleTiers);

            if (tiersTarif != null)
            {
                ListTiers.Remove(tiersTarif);
            }
            ListTiers.Add(tiersToAdd);
        }

        /// <summary>
        /// Reading a role also creates ListTiers if it is null, so getters have a side effect.
        /// </summary>
        private TiersTarification GetTiersRole(ETypeRoleTiers typeRole)
        {
            if (ListTiers == null)
            {
                ListTiers = new List<TiersTarification>();
            }
            foreach (TiersTarification tiersTarif in ListTiers)
            {
                if (tiersTarif.TypeRoleTiers == typeRole)
                {
                    return tiersTarif;
                }
            }
            return null;
        }
        #endregion
        #endregion




        /// <summary>
        /// Le contractant de l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersTarification Contractant
        {
            get { return GetTiersRole(ETypeRoleTiers.CLIENT); }
            set
            {
                // Assigning a party sets its back-reference and role, then replaces the current
                // client. Assigning null removes the client from ListTiers.
                if (value != null)
                {
                    value.Tarification = this;
                    value.TypeRoleTiers = ETypeRoleTiers.CLIENT;
                    AddTiers(value);
                }
                else
                {
                    RemoveTiers(ETypeRoleTiers.CLIENT);
                }
            }
        }
        

        /// <summary>
        /// Le cocontractant de l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersTarification CoContractant
        {
            get { return GetTiersRole(ETypeRoleTiers.COCONTRACTANT); }

            set
            {
                if (value != null)
                {
                    value.Tarification = this;
                    value.TypeRoleTiers = ETypeRoleTiers.COCONTRACTANT;
                    AddTiers(value);
                }
                else
                {
                    RemoveTiers(ETypeRoleTiers.COCONTRACTANT);
                }
            }

        }
        /// <summary>
        /// La caution caractérisant l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersTarification Caution
        {
            get { return GetTiersRole(ETypeRoleTiers.CAUTION); }
            set
            {
                if (value != null)
                {
                    value.Tarification = this;
                    value.TypeRoleTiers = ETypeRoleTiers.CAUTION;
                    AddTiers(value);
                }
                else
                {
                    RemoveTiers(ETypeRoleTiers.CAUTION);
                }
            }
        }
        /// <summary>
        /// La personne physique associée caractérisant l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersTarification PersonnePhysiqueAssuree
        {
            get { return GetTiersRole(ETypeRoleTiers.PERSONNEPHYSIQUEASSURE); }
            set
            {
                if (value != null)
                {
                    value.Tarification = this;
                    value.TypeRoleTiers = ETypeRoleTiers.PERSONNEPHYSIQUEASSURE;
                    AddTiers(value);
                }
                else
                {
                    RemoveTiers(ETypeRoleTiers.PERSONNEPHYSIQUEASSURE);
                }
            }
        }
        /// <summary>
        /// /// L'apporteur de l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersApporteur Apporteur
        {
            get
            {
                // The cast fails if the party stored under "APPO" is not a TiersApporteur. The
                // same applies to the other role properties and their types.
                return (TiersApporteur)GetTiersIntervenant("APPO");
            }
            set
            {
                AddOrRemoveIntervenant("APPO", value);
            }
        }
        /// <summary>
        /// La concession de l'apporteur de l'affaire.
        /// </summary>
        public virtual ReseauCommercial.Concession ConcessionValide
        {
            get { return Apporteur?.Concession; }
        }
        /// <summary>
        /// Le conseiller désigné pour l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersConseiller Conseiller
        {
            get
            {
                return (TiersConseiller)GetTiersIntervenant("CONS");
            }
            set
            {
                AddOrRemoveIntervenant("CONS", value);
            }
        }

        /// <summary>
        /// Le fournisseur associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersFournisseur Fournisseur
        {
            get
            {
                return (TiersFournisseur)GetTiersIntervenant("FOUR");
            }
            set
            {
                AddOrRemoveIntervenant("FOUR", value);
            }
        }
        /// <summary>
        /// Le gestionnaire de l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersGestionnaire Gestionnaire
        {
            get
            {
                return (TiersGestionnaire)GetTiersIntervenant("GEST");
            }
            set
            {
                AddOrRemoveIntervenant("GEST", value);
            }
        }
        /// <summary>
        /// L'intermédiaire de vente associé à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersIntermediaireVente IntermediaireVente
        {
            get
            {
                return (TiersIntermediaireVente)GetTiersIntervenant("INVE");
            }
            set
            {
                AddOrRemoveIntervenant("INVE", value);
            }
        }

        /// <summary>
        /// Le repreneur lié à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersRepreneur Repreneur
        {
            get
            {
                return (TiersRepreneur)GetTiersIntervenant("RFOU");
            }
            set
            {
                AddOrRemoveIntervenant("RFOU", value);
            }
        }

        /// <summary>
        /// Le vendeur eKip lié à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersVendeurEKIP VendeurEKIP
        {
            get
            {
                return (TiersVendeurEKIP)GetTiersIntervenant("VEND");
            }
            set
            {
                AddOrRemoveIntervenant("VEND", value);
            }
        }

        /// <summary>
        /// Le vendeur eKipFM lié à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersVendeurEKIPFM VendeurEKIPFM
        {
            get
            {
                // The EKIPFM seller uses the "AUTREFM" code and the external seller uses "AUTRE".
                // The two codes must stay distinct, or each assignment would replace the other.
                return (TiersVendeurEKIPFM)GetTiersIntervenant("AUTREFM");
            }
            set
            {
                AddOrRemoveIntervenant("AUTREFM", value);
            }
        }
        
        /// <summary>
        /// Le vendeur externe lié à l'affaire.
        /// </summary>
        [DataMember]
        public virtual TiersVendeurExterne VendeurExterne
        {
            get
            {
                return (TiersVendeurExterne)GetTiersIntervenant("AUTRE");
            }
            set
            {
                AddOrRemoveIntervenant("AUTRE", value);
            }
        }

        /// <summary>
        /// Retourne le montant de frais généré.
        /// </summary>
        /// <returns></returns>
        public Double GetMontantFraisNonTaxes()
        {
            Double montant = 0.0;

            // Returns 0 on an empty or missing list, whereas the FraisNonTaxes property returns
            // null in that case.
            if (this.ListFraisNonTaxes == null || this.ListFraisNonTaxes.Count == 0)
            {
                return montant;
            }
            foreach (FraisNonTaxes fraisNonTaxes in this.ListFraisNonTaxes)
            {
                montant = montant + fraisNonTaxes.MontantFrais;
            }
            return montant;
        }
        #endregion


        /// <summary>
        /// Flag permettant de savoir si l'affaire a été signée offre électroniquement, il est déplacé ici
        /// afin de pouvoir être affiché pour l'aide à la vente et donc l'affaire être éclairée du point de vue de la signature éléctronique.
        /// Il sera mis à jour après production du document de signature électronique.
        /// </summary>
        [DataMember]
        public virtual Boolean IsOffreElectroniqueSignee { get; set; }

        /// <summary>
        /// Ce flag indique que l'offre peut être signée électroniquement, il sera déplacé dans un avenir proche au niveau des alertes.
        /// </summary>
        [DataMember]
        [Obsolete("[REFACTO-DEMAT-LOT4] Ce flag indique que l'offre peut être signée électroniquement: sera déplacé dans un avenir proche au niveau des alertes!")]
        public virtual Boolean EstEligibleOffreElectronique { get; set; }

        /// <summary>
        /// Ce flag indique que l'offre a été au bout du processus de signaure électronique,
        /// il sera supprimé car n'est pas alimenté depuis la table tarif et remplacé par le flag de la table tarif IsOffreElectroniqueSignee.
        /// </summary>
        [DataMember]
        [Obsolete("[REFACTO-DEMAT-LOT4] Ce flag indique que l'offre a été au bout du processus de signaure électronique: sera supprimé car n'est pas alimenté depuis la table tarif et remplacé par le flag de la table tarif (IsOffreElectroniqueSignee)!")]
        public virtual Boolean IsSignatureElectroniqueTerminee { get; set; }

        /// <summary>
        /// L'affaire a été forcé sur réseau commercial par le mode dégradé.
        /// </summary>
        [DataMember]
        public virtual Boolean IsReseauForce { get; set; }

        /// <summary>
        /// L'affaire a été forcé sur société de gestion par le mode dégradé.
        /// </summary>
        [DataMember]
        public virtual Boolean IsSocieteGestionForcee { get; set; }

        [DataMember]
        public virtual Boolean IsContractantPartage { get; set; }

        [DataMember]
        public virtual Boolean IsAffaireDematerialisee { get; set; }

        [DataMember]
        public virtual String CodeServiceInitial { get; set; }


        /// <summary>
        /// Indique si l'affaire est de province.
        /// </summary>
        /// <returns></returns>
        [IgnoreDataMember]
        public virtual Boolean IsAffaireTempro
        {
            get
            {
                // Only the exact code "TEP" counts. The empty check is only a guard, because the
                // equality alone already rejects null.
                return !String.IsNullOrEmpty(CodeSocieteGestion) && CodeSocieteGestion == "TEP";
            }
        }

        /// <summary>
        /// Precise si l'affaire de province a ete transferee par le systeme therefore 
        /// avec un numero d'affaire saisie par therefore, telle que decrite dans la specification 68111
        /// </summary>
        [IgnoreDataMember]
        public virtual bool ANumeroAffaireTherefore
        {
            get
            {
                String numeroAffaireTherefore = NumeroAffaireTherefore;
                if (String.IsNullOrEmpty(numeroAffaireTherefore))
                {
                    return false;
                }
                // The value "0" counts as having no number, in the same way as empty or null.
                if (String.Equals(numeroAffaireTherefore, "0", StringComparison.Ordinal))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Numero d'affaire saisi par therefore, s'il y a lieu
        /// </summary>
        [DataMember]
        public virtual String NumeroAffaireTherefore { get; set; }


        /// <summary>
        /// Indique si l'échéancier est exprimé en HT.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsEcheancierHT()
        {
            // True only for LOA, usage "F" and nature "A202" together. ProduitFinancement,
            // TypeFinancement, Bien and Bien.Nature must all be set, or this throws.
            if (ProduitFinancement.TypeFinancement.ProduitFinancier == "LOA" && Bien.CodeUsageBien == "F" && Bien.Nature.Code.Equals("A202"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calcul du montant total TTC des prestations.
        /// </summary>
        /// <returns></returns>
        public double GetMontantTotalTtcPrestations()
        {
            double montantTotal = 0;
            // Sums the monthly TTC amounts of all parties and of the vehicle. Services with no
            // computed amount are skipped.
            foreach (PrestaTelefi prestation in GetListePrestation())
            {
                if (prestation.MontantCalculeTTC.HasValue)
                {
                    montantTotal = montantTotal + prestation.MontantCalculeTTC.Value;
                }
            }
            return montantTotal;
        }

        /// <summary>
        /// Calcul du montant mensuel TTC des prestations et des frais lissés sur la durée totale.
        /// </summary>
        /// <returns></returns>
        public double GetMontantTotalTtcPrestationsEtFraisLissesTtc()
        {
            double montantTotal = 0;
            foreach (PrestaTelefi prestation in GetListePrestation())
            {
                if (prestation.MontantCalculeTTC.HasValue)
                {
                    // Each service counts its monthly amount times its instalment span, with both
                    // ends included. For example, instalments 1 to 36 at 10 give 360.
                    // EcheanceDebut and EcheanceFin must both be set whenever an amount is
                    // present, otherwise Value throws.
                    montantTotal = montantTotal + prestation.MontantCalculeTTC.Value * (prestation.EcheanceFin.Value - prestation.EcheanceDebut.Value + 1);
                }
            }
            if (Frais != null)
            {
                // Dossier fees are added once, whole, and then spread along with the services over
                // the total duration.
                montantTotal = montantTotal + Frais.MontantFraisDossiers;
            }
            // The sum is spread over GetDureeTotale. For example, 360 of services plus 240 of fees
            // over 36 months gives 16.67 per month. If the schedule is empty, the duration is 0
            // and the result is infinity or NaN.
            return montantTotal / GetDureeTotale();
        }

        /// <summary>
        /// Calcul du montant d'une echeance financiere TTC max.
        /// </summary>
        /// <returns></returns>
        public double GetMontantEcheanceFinanciereTtcMax()
        {
            // Starts at 0, so the result is 0 when there is no schedule, no steps, or only
            // negative or empty values. Note that this reads ProduitFinancement only once a
            // schedule is present.
            double montantMax = 0;
            if (EcheancierFinancier != null && EcheancierFinancier.Paliers != null)
            {
                if (ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
                {
                    foreach (Palier palier in EcheancierFinancier.Paliers)
                    {
                        // A nullable compared with a double is false when the step has no value,
                        // so such steps are skipped here rather than throwing.
                        if (palier.ValeurMensuelHorsPrestation > montantMax)
                        {
                            montantMax = palier.ValeurMensuelHorsPrestation.Value;
                        }
                    }
                }

                else
                {
                    foreach (Palier palier in EcheancierFinancier.Paliers)
                    {
                        // For products other than credit, step number 1 never counts towards the
                        // maximum. The base amount and the lent value treat that step separately
                        // as a first payment deducted from the price.
                        if (palier.NumeroOrdre != 1)
                        {
                            if (palier.ValeurMensuelHorsPrestation > montantMax)
                            {
                                montantMax = palier.ValeurMensuelHorsPrestation.Value;
                            }
                        }
                    }
                }
            }
            return montantMax;
        }

        /// <summary>
        /// Calcul du montant d'une echeance financiere TTC moyenne.
        /// </summary>
        /// <returns></returns>
        public double GetMontantEcheanceFinanciereTtcMoy()
        {
            double montantMoyen = 0;
            int dureeMaxUtile = 0;
            if (EcheancierFinancier != null && EcheancierFinancier.Paliers != null)
            {
                if(ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
                {
                    foreach (Palier palier in EcheancierFinancier.Paliers)
                    {
                        // Steps with a zero monthly value add nothing to the amount or the months,
                        // so the average covers only months that are actually paid. This reads
                        // Value directly, so a step with no monthly value throws.
                        if (palier.ValeurMensuelHorsPrestation.Value != 0.0)
                        {
                            montantMoyen = montantMoyen + palier.ValeurMensuelHorsPrestation.Value * palier.NombreMois.Value;
                            dureeMaxUtile = dureeMaxUtile + palier.NombreMois.Value;
                        }                        
                    }
                }

                else
                {
                    foreach (Palier palier in EcheancierFinancier.Paliers)
                    {
                        // Outside credit, step number 1 is left out of the average, as it is in
                        // the maximum. Zero-valued steps are also skipped, so they lower neither
                        // the total nor the months.
                        if (palier.NumeroOrdre != 1)
                        {
                            if (palier.ValeurMensuelHorsPrestation.Value != 0.0)
                            {
                                montantMoyen = montantMoyen + palier.ValeurMensuelHorsPrestation.Value * palier.NombreMois.Value;
                                dureeMaxUtile = dureeMaxUtile + palier.NombreMois.Value;
                            }
                        }
                    }
                }
            }
            // The average is weighted by each step's number of months. For example, 12 months at
            // 300 and 24 months at 250 give (3600 + 6000) / 36 ≈ 266.67. This is a double divided
            // by an int, so when no step is counted the result is NaN (0/0), not an exception.
            return montantMoyen / dureeMaxUtile;
        }

        /// <summary>
        /// Calcul du montant todal d'une echeance financiere moyenne TTC augmentée des prestations.
        /// </summary>
        /// <returns></returns>
        public double GetMontantEcheanceFinanciereTtcAvecPPAMoy()
        {
            double montantMoyen = 0;
            int dureeMaxUtile = 0;
            foreach (Palier palier in EcheancierFinancier.Paliers)
            {
                if(palier.ValeurMensuelHorsPrestation.Value != 0.0)
                {
                    // The total of all services (GetMontantTotalTtcPrestations) is added to every
                    // counted month, whatever each service's own start and end instalments. With
                    // no counted step the division gives NaN. This method also does not check
                    // EcheancierFinancier for null.
                    montantMoyen = montantMoyen + (palier.ValeurMensuelHorsPrestation.Value + GetMontantTotalTtcPrestations()) * palier.NombreMois.Value;
                    dureeMaxUtile = dureeMaxUtile + palier.NombreMois.Value;
                }                
            }
            return montantMoyen / dureeMaxUtile;
        }

        /// <summary>
        /// Calcul le total de l'echeance TTC apparente moyenne.
        /// </summary>
        /// <returns></returns>
        public double GetMontantEcheanceApparentTtcMoy()
        {
            double mntMoyen = 0;
            foreach (Palier palier in EcheancierApparent.Paliers)
            {
                mntMoyen = mntMoyen + (palier.ValeurMensuelHorsPrestation.Value * palier.NombreMois.Value);
            }
            // Divides by the financial schedule's total duration, not by the months of the
            // apparent schedule. The two schedules must cover the same number of months for this
            // to be a true average. A duration of zero gives infinity or NaN.
            return mntMoyen / GetDureeTotale();
        }

        /// <summary>
        /// Calcul du total de l'echeance TTC apparente moyenne augmentée des prestations. 
        /// </summary>
        /// <returns></returns>
        public double GetMontantEcheanceApparentTtcAvecPPAMoy()
        {
            double mntMoyen = 0;
            foreach (Palier palier in EcheancierApparent.Paliers)
            {
                mntMoyen = mntMoyen + (palier.ValeurMensuelAvecPrestation.Value * palier.NombreMois.Value);                
            }
            // As with the amount without services, the divisor comes from the financial schedule
            // (GetDureeTotale).
            return mntMoyen / GetDureeTotale();
        }




        /// <summary>
        /// Calcul du montant de la base locative.
        /// </summary>
        /// <returns></returns>
        public double CalculerMontantBaseLocative()
        {
            // Retourne le montant de la base locative.
            if (ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
            {
                // For credit, only the down payment is deducted. The schedule is not read at all.
                return Bien.PrixAchatTTC - Apport;
            }
            // Outside credit, the base is the TTC price minus the first financial step and minus
            // the deposit. For example, 20000 − 2000 − 500 = 17500. Step 1 must exist and have a
            // value, otherwise this throws.
            return Bien.PrixAchatTTC - EcheancierFinancier.GetPalier(1).ValeurMensuelHorsPrestation.Value - MontantDepotDeGarantie;
        }

        /// <summary>
        /// Récupération de la liste des prestations de l'affaire.
        /// </summary>
        /// <returns>Liste des prestations de l'affaire.</returns>
        public List<PrestaTelefi> GetListePrestation()
        {
            var listePrestation = new List<PrestaTelefi>();
            // Contratant.
            foreach (TiersTarification tiers in ListTiers)
            {
                if (tiers.ListPrestation != null)
                {
                    foreach (PrestaTelefi prestation in tiers.ListPrestation)
                    {
                        listePrestation.Add(prestation);
                    }
                }
            }

            // Bien assuré.
            if (Bien != null && Bien.ListPrestation != null)
            {
                foreach (PrestaTelefi prestationBien in Bien.ListPrestation)
                {
                    listePrestation.Add(prestationBien);
                }
            }
            return listePrestation;
        }

        /// <summary>
        /// Récupération de la liste des prestations du contractant evce le bien de l'affaire.
        /// </summary>
        /// <returns>Liste des prestations de l'affaire.</returns>
        public List<PrestaTelefi> GetListePrestationPourContractantSeulEtBien()
        {
            List<PrestaTelefi> listePrestation = new List<PrestaTelefi>();
            // Contratant.
            if (ListTiers.Any(t => t.Id == Contractant.Id))
            {
                // Contractant is re-read through GetTiersRole, which creates ListTiers if it is
                // missing. If there is no CLIENT party, Contractant.Id throws.
                TiersTarification tiersTarification = ListTiers.First(t => t.Id == Contractant.Id);
                if (tiersTarification.ListPrestation != null)
                {
                    foreach (PrestaTelefi prestation in tiersTarification.ListPrestation)
                    {
                        listePrestation.Add(prestation);
                    }
                }
            }
            
            // Bien assuré.
            if (Bien != null && Bien.ListPrestation != null)
            {
                foreach (PrestaTelefi prestationBien in Bien.ListPrestation)
                {
                    listePrestation.Add(prestationBien);
                }
            }
            return listePrestation;
        }

        /// <summary>
        /// Récupération de la liste des prestations des contractant & cocontractant evce le bien de l'affaire.
        /// </summary>
        /// <returns>Liste des prestations de l'affaire.</returns>
        public List<PrestaTelefi> GetListePrestationPourContractantsEtBien()
        {
            List<PrestaTelefi> listePrestation = new List<PrestaTelefi>();
            // Contratant.
            if (ListTiers.Any(t => t.Id == Contractant.Id))
            {
                TiersTarification tiersTarification = ListTiers.First(t => t.Id == Contractant.Id);
                if (tiersTarification.ListPrestation != null)
                {
                    foreach (PrestaTelefi prestation in tiersTarification.ListPrestation)
                    {
                        listePrestation.Add(prestation);
                    }
                }
            }

            // CoContratant.
            if (CoContractant != null && CoContractant.Id != 0 && ListTiers.Any(t => t.Id == CoContractant.Id))
            {
                TiersTarification tiersTarification = ListTiers.First(t => t.Id == CoContractant.Id);
                if (tiersTarification.ListPrestation != null)
                {
                    foreach (PrestaTelefi prestation in tiersTarification.ListPrestation)
                    {
                        listePrestation.Add(prestation);
                    }
                }
            }

            // Bien assuré.
            if (Bien != null && Bien.ListPrestation != null)
            {
                foreach (PrestaTelefi prestationBien in Bien.ListPrestation)
                {
                    listePrestation.Add(prestationBien);
                }
            }
            return listePrestation;
        }

        /// <summary>
        /// Récupération de la liste des prestations du coContractant seul.
        /// </summary>
        /// <returns>Liste des prestations du coContractant seul.</returns>
        public List<PrestaTelefi> GetListePrestationPourCoContractantSeul()
        {
            List<PrestaTelefi> listePrestation = new List<PrestaTelefi>();
            
            // CoContratant.
            if (CoContractant != null && CoContractant.Id != 0 && ListTiers.Any(t => t.Id == CoContractant.Id))
            {
                TiersTarification tiersTarification = ListTiers.First(t => t.Id == CoContractant.Id);
                if (tiersTarification.ListPrestation != null)
                {
                    foreach (PrestaTelefi prestation in tiersTarification.ListPrestation)
                    {
                        listePrestation.Add(prestation);
                    }
                }
            }
            
            return listePrestation;
        }

        /// <summary>
        /// Récupération de la valeur résiduelle TTC dans l'offre de financement.
        /// </summary>
        /// <returns>Retourne la valeur résiduelle dans l'offre de financement.</returns>
        public double GetValeurResiduelleTtc()
        {
            // Cas LOA
            if (ProduitFinancement.TypeFinancement.ProduitFinancier == "LOA")
            {
                // For LOA the residual value is the purchase option. A missing amount counts as 0.
                if (MontantOptionAchat.HasValue)
                {
                    return MontantOptionAchat.Value;
                }
                else
                {
                    return 0;
                }
            }
            // cas LOCF
            if (ProduitFinancement.TypeFinancement.ProduitFinancier == "LOCF")
            {
                // For LOCF the residual value is the buyback commitment. EngagementDeReprise must
                // not be null here, because it is dereferenced without a check.
                if (EngagementDeReprise.MontantEngagement.HasValue)
                {
                    return EngagementDeReprise.MontantEngagement.Value;
                }
                else
                {
                    return 0;
                }
            }
            // Any other product type, credit included, has no residual value.
            return 0;
        }

				/// <summary>
				/// Récupération de la valeur résiduelle HT dans l'offre de financement.
				/// </summary>
				/// <returns>Retourne la valeur résiduelle dans l'offre de financement.</returns>
				public double GetValeurResiduelleHt()
				{
					// Cas LOA
					if (ProduitFinancement.TypeFinancement.ProduitFinancier == "LOA")
					{
						// Same rules as GetValeurResiduelleTtc, using the HT amounts.
						if (MontantOptionAchatHT.HasValue)
						{
							return MontantOptionAchatHT.Value;
						}

							return 0;
					}

					// cas LOCF
					if (ProduitFinancement.TypeFinancement.ProduitFinancier == "LOCF")
					{
						if (EngagementDeReprise.MontantEngagementHT.HasValue)
						{
							return EngagementDeReprise.MontantEngagementHT.Value;
						}

							return 0;
					}

					return 0;
				}

        /// <summary>
        /// Méthode permettant de calculer la valeur receptionnée HT.
        /// </summary>
        /// <returns></returns>
        public double GetValeurePreteeHT()
        {
            double valeurReceptionneeHt;
            // Cas CRED
            if (ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
            {
                // For credit, the amount to finance TTC is returned as is, even though the method
                // name says HT.
                valeurReceptionneeHt = MontantAFinancerTTC;
            }
            else
            {
                // Outside credit, the HT price minus the HT first step and minus the deposit.
                // PrixAchatHT and the HT value of step 1 must be set.
                valeurReceptionneeHt = Bien.PrixAchatHT.Value;
                valeurReceptionneeHt = valeurReceptionneeHt - EcheancierFinancier.GetPalier(1).ValeurMensuelHorsPrestationHT.Value;
                valeurReceptionneeHt = valeurReceptionneeHt - MontantDepotDeGarantie;
            }
            return valeurReceptionneeHt;
        }

        /// <summary>
        /// Calcul de la durée totale (en mois) d'un financement.
        /// </summary>
        /// <returns>Durée totale en mois.</returns>
        public int GetDureeTotale()
        {
            int iDureeTotale = 0;
            // Returns 0 with no schedule. The methods that divide by this value then produce
            // infinity or NaN instead of throwing.
            if (EcheancierFinancier != null && EcheancierFinancier.Paliers != null)
            {
                foreach (Palier palier in EcheancierFinancier.Paliers)
                {
                    // Every step counts here, including step 1 and zero-valued steps, unlike the
                    // averages above. A step without NombreMois throws.
                    iDureeTotale = iDureeTotale + palier.NombreMois.Value;
                }
            }
            return iDureeTotale;
        }

        #region critères Q3A
        /// <summary>
        /// La règle de ciblage appliquée.
        /// </summary>
        [DataMember]
        public virtual String CodeRegleCiblage { get; set; }

        /// <summary>
        /// La date de la mise à jour du ciblage.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateMajCiblage { get; set; }

        /// <summary>
        /// La date d'épuration de l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DatePrevueEpuration { get; set; }

        /// <summary>
        /// La date du transfert ekip prévue de l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DatePrevueTransfertEkip { get; set; }

        /// <summary>
        /// La date d'information agence prévue de l'affaire.
        /// </summary>
        [DataMember]
        public virtual DateTime? DatePrevueInfoAgence { get; set; }

        /// <summary>
        /// Le flag de transfert automatique de l'affaire.
        /// </summary>
        [DataMember]
        public virtual Boolean IsTransfertAuto { get; set; }

        /// <summary>
        /// Le flag de transfert automatique abandonnée de l'affaire
        /// </summary>
        [DataMember]
        public virtual Boolean IsTransfertAutoAbandonne { get; set; }
        #endregion

        /// <summary>
        /// Colonne "export FLD"
        /// </summary>
        [DataMember]
        public virtual Boolean IsExportFLD { get; set; }

        /// <summary>
        /// Identifiant du contrôle d'umbrella (cotation) sur l'affaire.
        /// </summary>
        [DataMember]
        public virtual Int64 IdCotationControle { get; set; }

        /// <summary>
        /// Reference externe de l'affaire.
        /// </summary>
        [DataMember]
        public virtual String ReferenceExterne { get; set; }

        /// <summary>
        /// Identifiant pour savoir si une affaire est risquée.
        /// </summary>
        [DataMember]
        public virtual Boolean IsAffaireRisque { get; set; }

        /// <summary>
        /// Identifiant pour savoir si une affaire est en cours de modif.
        /// </summary>
        [DataMember]
        public virtual Boolean IsAffaireEnCoursDeModif { get; set; }

        /// <summary>
        /// Identifiant pour savoir le numero d'affaire de SLE.
        /// </summary>
        [DataMember]
        public virtual String NumeroAffaireExterne { get; set; }

        #region Indicateurs relatifs aux différents statuts et états de l'affaire (ALERTES)

        /// <summary>
        /// Liste de alertes de la tarification
        /// </summary>
        protected IList<TarificationAlerte> _listeAlerte;


        /// <summary>
        /// Liste de alertes de la tarification
        /// </summary>
        public virtual IList<TarificationAlerte> ListeAlertes
        {
            get { return _listeAlerte; }
            set
            {
                _listeAlerte = value;
                if (value != null)
                {
                    foreach (var tarificationAlerte in _listeAlerte)
                    {
                        // Alerts get the Id that is current at assignment. A financing request
                        // saved later keeps alerts with the old Id.
                        tarificationAlerte.IdTarification = IdTarification;
                    }
                }
            }
        }

        /// <summary>
        ///  Liste de alertes de la tarification
        /// </summary>
        [DataMember(Name = "ListeAlertes")]
        public virtual List<TarificationAlerte> _NotUse_ListeAlertes
        {
            get { return ListeAlertes.ConvertToList(); }
            set { ListeAlertes = value; }
        }

        /// <summary>
        /// Manipulation des alertes de tarification
        /// </summary>
        [IgnoreDataMember]
        public virtual TarificationAlertesManipulateur TarificationAlertesManipulateur
        {
            get
            {
                // Built lazily from the Id and the alert list at the moment of the first read.
                // Replacing ListeAlertes or changing the Id afterwards does not rebuild it.
                if (_tarificationAlertesManipulateur == null)
                {
                    _tarificationAlertesManipulateur = new TarificationAlertesManipulateur(IdTarification, ListeAlertes);
                }
                return _tarificationAlertesManipulateur;
            }
            // Nécessaire pour la sérialisation au niveau de EII.
            set { }
        }

        private TarificationAlertesManipulateur _tarificationAlertesManipulateur;

        #endregion

        #region Frais specifiques aux gages




        /// <summary>
        /// Les infos liees aux frais des gages
        /// </summary>
        protected IList<TarificationFraisGage> _listeTarificationFraisGage = new List<TarificationFraisGage>();

        /// <summary>
        /// Les infos liees aux frais des gages
        /// </summary>
        public virtual IList<TarificationFraisGage> ListeTarificationFraisGage
        {
            get { return _listeTarificationFraisGage; }
            set
            {
                _listeTarificationFraisGage = value;
                if (value != null)
                {
                    foreach (var tarificationFraisGage in _listeTarificationFraisGage)
                    {
                        tarificationFraisGage.Tarif = this;
                    }
                }
            }
        }

        /// <summary>
        /// Les infos liees aux frais des gages
        /// </summary>
        [DataMember(Name = "ListeTarificationFraisGage")]
        public virtual List<TarificationFraisGage> _NotUse_ListeTarificationFraisGage
        {
            get { return ListeTarificationFraisGage.ConvertToList(); }
            set { ListeTarificationFraisGage = value; }
        }


        /// <summary>
        /// /// Les infos liees aux frais des gages
        /// </summary>
        [IgnoreDataMember]
        public virtual TarificationFraisGage TarificationFraisGage
        {
            get
            {
                if (ListeTarificationFraisGage == null)
                {
                    return null;
                }
                return ListeTarificationFraisGage.FirstOrDefault();
            }

            set
            {
                // Relies on the list being initialised at declaration. Assigning null to
                // ListeTarificationFraisGage makes this setter throw, although the getter copes
                // with it.
                var tarificationFraisGage = ListeTarificationFraisGage.FirstOrDefault();

                if (value != null)
                {
                    if (tarificationFraisGage == null)
                    {
                        // When the list is empty the value is added as is. Its Tarif is set on
                        // this path, as on the copy path below.
                        value.Tarif = this;
                        ListeTarificationFraisGage.Add(value);
                    }
                    else
                    {
                        value.Tarif = this;
                        // When an entry already exists, its content is overwritten by copy. The
                        // existing instance stays in the list instead of the new one.
                        value.CopyTo(tarificationFraisGage);
                    }
                }
                else
                {
                    if (tarificationFraisGage != null)
                    {
                        // The removed entry is detached from this financing request before the
                        // list is emptied.
                        tarificationFraisGage.Tarif = null;
                    }
                    ListeTarificationFraisGage.Clear();
                }

            }
        }

        #endregion

        /// <summary>
        /// Flag permettant de savoir si l'affaire est une affaire générée par VR Async
        /// </summary>
        [DataMember]
        public virtual Boolean EstAffaireVrAsync { get; set; }

        public Tarif()
        {
            // ListTiers must exist before Contractant is assigned. The setter goes through
            // AddTiers and GetTiersRole, which use it.
            ListTiers = new List<TiersTarification>();
            Duree = 0;
            Apport = 0.0;
            MontantOptionAchat = 0.0;
            ProduitFinancement = new ProduitFinancement();
            MontantDepotDeGarantie = 0.0;
            // Every new financing request starts with an empty CLIENT party. Contractant is
            // therefore never null until it is removed explicitly.
            Contractant = new TiersTarification();
            // Initial status "T00C". The status date is today.
            Statut = "T00C";
            TiersParticulier tiersParticulier = new TiersParticulier();
            tiersParticulier.CodeSousTypeTiers = "0";
            tiersParticulier.Civilite = "0";
            TypeTaux = Constantes.TICA;
            DateStatut = DateTime.Today;
        }

        /// <summary>
        /// Renvoyer une description des informations du tarif.
        /// </summary>
        /// <returns>Une information du tarif.</returns>
        public virtual String Print()
        {
            StringBuilder sb = new StringBuilder();
            if (Apporteur != null && Apporteur.Concession != null)
            {
                // Print reads ProduitFinancement.TypeFinancement, and Bien's brand, range, model
                // and nature, without checks. These must be set for the summary to be produced.
                sb.Append("apporteur:" + Apporteur.Concession.CodeConcession);
                sb.AppendLine();
            }
            sb.Append("Niveau/Poids:");
            sb.Append(CodeNiveauPrixCourant);
            sb.AppendLine();

            sb.Append("idTarif:");
            sb.Append(IdTarification);
            sb.AppendLine();

            sb.Append("apport:");
            sb.Append(Apport);
            sb.AppendLine();

            if (Frais != null)
            {
                sb.Append("FD:");
                sb.Append(Frais.MontantFraisDossiers);
                sb.AppendLine();
                sb.Append("etalFD:");
                sb.Append(Frais.EtalementFrais);
                sb.AppendLine();
            }

            sb.Append("TICA:");
            sb.Append(TauxTICA);
            sb.AppendLine();
            sb.Append("TEG:");
            sb.Append(TauxTEG);
            sb.AppendLine();
            sb.Append("TAEG:");
            sb.Append(TauxTAEG);
            sb.AppendLine();

            sb.Append("profFina:");
            sb.Append(ProduitFinancement.TypeFinancement.ProduitFinancier);
            sb.AppendLine();

            sb.Append("typeTar:");
            sb.Append(ProduitFinancement.TypeFinancement.TypeTarification);
            sb.AppendLine();

            sb.Append("OrigApport:");
            sb.Append(OrigineApport);
            sb.AppendLine();

            sb.Append("duree:");
            sb.Append(Duree);
            sb.AppendLine();

            sb.Append("mntAFinancerTTC:");
            sb.Append(MontantAFinancerTTC);
            sb.AppendLine();

            sb.Append("SocGest:");
            sb.Append(CodeSocieteGestion);
            sb.AppendLine();

            sb.Append("reseau:");
            sb.Append(CodeReseau);
            sb.AppendLine();

            sb.Append("code cat affaire:");
            sb.Append(CodeCategorieAffaire);
            sb.AppendLine();

            sb.Append("DG:");
            sb.Append(MontantDepotDeGarantie);
            sb.AppendLine();

            if (EngagementDeReprise != null)
            {
                sb.Append("mntER:");
                sb.Append(EngagementDeReprise.MontantEngagement);
                sb.AppendLine();
            }

            sb.Append("mntOA:");
            sb.Append(MontantOptionAchat);
            sb.AppendLine();

            if (Contractant != null && Contractant.Tiers != null)
            {
                sb.Append("prestCo:");
                if (Contractant.ListPrestation != null)
                {
                    foreach (PrestaTelefi presta in Contractant.ListPrestation)
                    {
                        sb.Append(presta.Prestation.CodePrestation + "/");
                    }
                }
                sb.AppendLine();
            }
            if (CoContractant != null && CoContractant.Tiers != null)
            {
                sb.Append("prestCoCon:");
                if (CoContractant.ListPrestation != null)
                {
                    foreach (PrestaTelefi presta in CoContractant.ListPrestation)
                    {
                        sb.Append(presta.Prestation.CodePrestation + "/");
                    }
                }
                sb.AppendLine();
            }

            sb.Append("%OA:");
            sb.Append(PourcentageOptionAchat);
            sb.AppendLine();

            if (CodePolitiquePrix != null)
            {
                sb.Append("idPolPrix:");
                sb.Append(CodePolitiquePrix);
                sb.AppendLine();
            }

            if (Bien != null)
            {
                sb.Append("bien Marq/Gam/Mod/Etat/PAchatTTC:");
                sb.Append(Bien.Marque.Code);
                sb.Append("/");
                sb.Append(Bien.Gamme.Code);
                sb.Append("/");
                sb.Append(Bien.Modele.Code);
                sb.Append("/");
                sb.Append(Bien.Nature.Code);
                sb.Append("/");
                sb.Append(Bien.CodeEtatBien);
                sb.Append("/");
                sb.Append(Bien.PrixAchatTTC);
                sb.AppendLine();
            }

            if(EcheancierApparent != null)
            {
                // Steps are written one after another on the same line. Only one line break ends
                // each schedule.
                foreach (Palier palier in EcheancierApparent.Paliers)
                {
                    sb.Append("PalierA" + palier.NumeroOrdre.ToString() + ":");
                    sb.Append(palier.NombreMois.ToString() + " " + palier.ValeurMensuelHorsPrestation.ToString() + " " + palier.ValeurMensuelAvecPrestation.ToString());
                }
                sb.AppendLine();
            }
            if (EcheancierFinancier != null)
            {
                foreach (Palier palier in EcheancierFinancier.Paliers)
                {
                    sb.Append("PalierT" + palier.NumeroOrdre.ToString() + ":");
                    sb.Append(palier.NombreMois.ToString() + " " + palier.ValeurMensuelHorsPrestation.ToString() + " " + palier.ValeurMensuelAvecPrestation.ToString());                    
                }
                sb.AppendLine();
            }

            if (Contractant != null && Contractant.Tiers != null)
            {
                sb.Append("Client SousType/Type/AgeMin/AgeMax:");
                if (Contractant.Tiers.CodeSousTypeTiers != null)
                {
                    sb.Append(Contractant.Tiers.CodeSousTypeTiers);
                }
                sb.Append("/");
                if (Contractant.Tiers.CodeTypeTiers != null)
                {
                    sb.Append(Contractant.Tiers.CodeTypeTiers.ToString());
                }
                sb.Append("/");
                if (Contractant.Tiers.TrancheAge != null)
                {
                    sb.Append(Contractant.Tiers.TrancheAge.BorneMini);
                    sb.Append("/");
                    sb.Append(Contractant.Tiers.TrancheAge.BorneMaxi);
                }
                sb.AppendLine();
            }
            if (CoContractant != null && CoContractant.Tiers != null)
            { 
                sb.Append("Coemp SousType/Type/AgeMin/AgeMax:");
                if (CoContractant.Tiers.CodeSousTypeTiers != null)
                {
                    sb.Append(CoContractant.Tiers.CodeSousTypeTiers);
                }
                sb.Append("/");
                if (CoContractant.Tiers.CodeTypeTiers != null)
                {
                    sb.Append(CoContractant.Tiers.CodeTypeTiers.ToString());
                }
                sb.Append("/");
                if (CoContractant.Tiers.TrancheAge != null)
                {
                    sb.Append(CoContractant.Tiers.TrancheAge.BorneMini);
                    sb.Append("/");
                    sb.Append(CoContractant.Tiers.TrancheAge.BorneMaxi);
                }
                sb.AppendLine();
            }

            if (Statut != null)
            {
                sb.Append("statut:");
                sb.Append(Statut.ToString());
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Retourne un tarif pour un utilisateur.
        /// </summary>
        /// <param name="utilisateur">Utilisateur concerné.</param>
        /// <returns>Tarif.</returns>
        public virtual TarifIdentifiant GetTarifIdentifiant(Habilitation.Utilisateur utilisateur)
        {
            // A null user is treated as not being in project mode.
            Boolean IsModeProjet = utilisateur != null && utilisateur.IsActif_ModeProjet;
            return TarifIdentifiant.GetTarifIdentifiant(this, IsModeProjet);
        }

        /// <summary>
        /// Converti un objet Tarif en TarifList
        /// </summary>
        /// <returns></returns>
        public virtual TarifList ToTarifList()
        {
            TarifList result = new TarifList
            {
                IdTarification = (this.IdTarification > 0) ? new System.Nullable<long>(this.IdTarification) : null,
                IdProjet = (this.Projet != null && this.Projet.IdProjet > 0) ? new System.Nullable<long>(this.Projet.IdProjet) : null,
                DateStatut = new System.Nullable<DateTime>(this.DateStatut),
                NoAffaire = this.NoAffaire,
                CodeStatut = this.Statut,
                Bien = (this.Bien != null) ? this.Bien.LibelleBien : String.Empty,
                CodeProduitFinancier = (this.ProduitFinancement != null && this.ProduitFinancement.TypeFinancement != null) ? this.ProduitFinancement.TypeFinancement.ProduitFinancier : String.Empty,
                MontantAFinancer = this.MontantAFinancerTTC,
                DureeFinancement = this.Duree,
            };

            if (this.Contractant != null)
            {
                // Only these two party types give a name. Any other type leaves Contractant empty
                // in the row.
                if (this.Contractant.Tiers is TiersPPNS)
                {
                    TiersPPNS tiersPPNS = (TiersPPNS)this.Contractant.Tiers;
                    result.Contractant = tiersPPNS.Nom;
                }
                else if (this.Contractant.Tiers is TiersParticulier)
                {
                    TiersParticulier tiersParticulier = (TiersParticulier)this.Contractant.Tiers;
                    result.Contractant = tiersParticulier.Nom;
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine si la condition client d'affaire en "mode test".
        /// </summary>
        public virtual bool EstAffaireModeTest()
        {
            return String.Equals(CodeProvenance, "OTVT");
        }

        /// <summary>
        /// Détermine si la condition client d'affaire est en "mode web", quelle que soit la version (2.0 ou 2.1).
        /// </summary>
        public virtual bool EstAffaireProvenanceWeb()
        {
            // Web provenance covers both codes "OTEW" and "OTWV".
            return String.Equals(CodeProvenance, "OTEW") || String.Equals(CodeProvenance, "OTWV");
        }

        /// <summary>
        /// Détermine si la condition client d'affaire en "mode concession"
        /// </summary>
        public virtual bool EstAffaireProvenanceConcession()
        {
            return String.Equals(CodeProvenance, "OTEV");
        }

        /// <summary>
        /// Détermine si la condition client d'affaire en "mode agence"
        /// </summary>
        public virtual bool EstAffaireProvenanceAgence()
        {
            return String.Equals(CodeProvenance, "OTEA");
        }

        /// <summary>
        /// Détermine si la condition client d'affaire en "mode 2.0", et encore "sur-le-web"
        /// </summary>
        public virtual bool EstAffaireEncoreWebClient()
        {
            // Still on the web client: provenance "OTEW" with status "T000" or "T00W". The
            // comparisons are ordinal and case-sensitive.
            return String.Equals(CodeProvenance, "OTEW") && (String.Equals(Statut, "T000") || String.Equals(Statut, "T00W"));
        }

        #region Quelques liens vers les adresses mail récupérées via SNTE pour notifier les vendeurs

        /// <summary>
        /// Récupération des "adresses mails" des vendeurs associés à une affaire, consommées avec SNTE.
        /// Principalement pour la signature électronique des offres, producteur des mails de notification côté vendeur.
        /// </summary>
        public List<String> GetListeEmailsVendeurs()
        {
            // The order is EKIP seller, EKIPFM seller, then external seller. Empty addresses are
            // skipped and duplicates are not removed. The list is empty, never null, when no
            // seller has an address.
            List<String> result = new List<String>();
            TiersVendeurEKIP vendeurEkip = this.VendeurEKIP;
            if (vendeurEkip != null && vendeurEkip.VendeurEKIP != null && !String.IsNullOrEmpty(vendeurEkip.VendeurEKIP.Email))
            {
                result.Add(vendeurEkip.VendeurEKIP.Email);
            }

            TiersVendeurEKIPFM vendeurEkipFm = this.VendeurEKIPFM;
            if (vendeurEkipFm != null && vendeurEkipFm.VendeurEKIP != null && !String.IsNullOrEmpty(vendeurEkipFm.VendeurEKIP.Email))
            {
                result.Add(vendeurEkipFm.VendeurEKIP.Email);
            }

            TiersVendeurExterne vendeurExterne = this.VendeurExterne;
            if (vendeurExterne != null && !String.IsNullOrEmpty(vendeurExterne.AdresseMail))
            {
                result.Add(vendeurExterne.AdresseMail);
            }

            return result;
        }

        #endregion
    }
}
