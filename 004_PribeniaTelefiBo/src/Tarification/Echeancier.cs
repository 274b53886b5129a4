namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Collections.Generic;

    /// <summary>
    /// Permet de définir l'echeancier
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class Echeancier
    {
        /// <summary>
        /// Tableau amortissement
        /// </summary>
        public TableauAmortissement TableauAmortissement { get; set; }

        /// <summary>
        /// Liste des paliers
        /// </summary>
        public virtual IList<Palier> Paliers { get; set; }

        /// <summary>
        /// fPalier utilisé dans le but de masquer la méthode avec l'attribut "DataMember" spécifique
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Paliers")]
        public virtual List<Palier> _NotUse_fPaliers
        {
            // The serialized "Paliers" member goes through this List property because the public
            // IList property is not a DataMember.
            get
            {
                return this.Paliers.ConvertToList();
            }

            set
            {
                // The list passed in during deserialization becomes Paliers directly, without a
                // copy.
                this.Paliers = value;
            }
        }
        
        /// <summary>
        /// Permet de récupérer un palier particuler à partir de son code
        /// </summary>
        /// <param name="numeroPalier">Code du palier</param>
        /// <returns>Palier associé</returns>
        public virtual Palier GetPalier(int? numeroPalier)
        {
            // Returns null for an empty list and for an unknown number. Paliers itself must not be
            // null.
            if (Paliers.Count == 0)
            {
                return null;
            }

            for (int i = 0; i < Paliers.Count; i++)
            {
                // Lifted int? comparison: a null numeroPalier matches a tier whose NumeroOrdre is
                // null.
                if (this.Paliers[i].NumeroOrdre == numeroPalier)
                {
                    return this.Paliers[i];
                }
            }

            return null;
        }
        
        /// <summary>
        /// Retourne le nombre de paliers existant
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual int GetNombrePalier 
        {
            get
            {
                // Computed from Paliers. The empty setter only lets the member deserialize, and
                // incoming values are discarded.
                return this.Paliers.Count; 
            }
            set {   } 
        }

        /// <summary>
        /// Supprimer un palier grace à son code
        /// </summary>
        /// <param name="numeroPalier">code du palier à supprimer</param>
        public virtual void SupprimerPalier(int numeroPalier)
        {
            Palier palier = GetPalier(numeroPalier);
            if (palier != null)
            {
                // Removes the first matching tier only. An unknown number is ignored.
                Paliers.Remove(palier);
            }
        }

        /// <summary>
        /// Permet d'ajouter un palier a la liste des palier ou permet de modifier un palier existant
        /// </summary>
        /// <param name="numeroPalier">Code du palier</param>
        /// <param name="nombreMois">Nombre de mois</param>
        /// <param name="montantHorsPresta">montant hors prestation</param>
        /// <param name="montantAvecPresta">montant avec prestation</param>
        /// <returns>Palier listé</returns>
        public virtual Palier AjouterPalier(int? numeroPalier, int? nombreMois, double? montantHorsPresta, double? montantAvecPresta)
        {
            // Upsert by NumeroOrdre, so numbers stay unique when added only through this method.
            Palier palier = this.GetPalier(numeroPalier);

            if (this.GetPalier(numeroPalier) == null)
            {
                Palier nouveauPalier = new Palier();
                nouveauPalier.NumeroOrdre = numeroPalier;
                nouveauPalier.NombreMois = nombreMois;
                nouveauPalier.ValeurMensuelHorsPrestation = montantHorsPresta;
                nouveauPalier.ValeurMensuelAvecPrestation = montantAvecPresta;
                // The HT value is set to 0 only for a new tier. On update it keeps its previous
                // value.
                nouveauPalier.ValeurMensuelHorsPrestationHT = 0;

                this.Paliers.Add(nouveauPalier);

                return nouveauPalier;
            }

            palier.NumeroOrdre = numeroPalier;
            palier.NombreMois = nombreMois;
            palier.ValeurMensuelHorsPrestation = montantHorsPresta;
            palier.ValeurMensuelAvecPrestation = montantAvecPresta;

            return palier;
        }

        /// <summary>
        /// Permet d'ajouter un palier a la liste des palier ou permet de modifier un palier existant
        /// </summary>
        /// <param name="numeroPalier">Code du palier</param>
        /// <param name="nombreMois">Nombre de mois</param>
        /// <param name="montantHorsPresta">montant hors prestation</param>
        /// <param name="montantAvecPresta">montant avec prestation</param>
        /// <param name="montantHorsPrestaHT">montant Ht hors prestation</param>
        /// <param name="montantAvecPrestaHT">montant Ht avec prestation</param>
        /// <returns>Palier listé</returns>
        public virtual Palier AjouterPalier(int? numeroPalier, int? nombreMois, double? montantHorsPresta, double? montantAvecPresta, double? montantHorsPrestaHT, double? montantAvecPrestaHT)
        {
            Palier palier = this.AjouterPalier(numeroPalier, nombreMois, montantHorsPresta, montantAvecPresta);

            // Overwrites the HT excluding-services value whether the tier was created or updated.
            // The montantAvecPrestaHT argument is not stored.
            palier.ValeurMensuelHorsPrestationHT = montantHorsPrestaHT;

            return palier;
        }

        /// <summary>
        /// retourne le nombre d'echéance total déclaré
        /// </summary>
        /// <returns>Nombre total echeance</returns>
        public virtual int? GetNombreTotalEcheances()
        {
            // int? arithmetic: a single tier with null NombreMois makes the whole total null. An
            // empty list gives 0.
            int? nbTotalCalcule = 0;
            foreach (Palier p in this.Paliers)
            {
                nbTotalCalcule += p.NombreMois;
            }

            return nbTotalCalcule;
        }

        /// <summary>
        /// Retourne si l'objet est dans le cas de l'approche budget
        /// </summary>
        public virtual bool IsApprocheBudget
        {
            get 
            {
                // Tier 1 must exist; GetPalier returns null otherwise and this dereference would
                // throw.
                int? dureexPalier1 = this.GetPalier(1).NombreMois;

                //Cas premier palier à zero
                if (dureexPalier1 == 0)
                {
                    // Budget approach when tier 1 or tier 2 has a zero duration. A missing tier 2
                    // means not budget.
                    return true;
                }

                //Le cas suivant se produit uniquement si le deuxième palier existe
                if (this.GetPalier(2) != null)
                {
                    int? dureexPalier2 = this.GetPalier(2).NombreMois;

                    // Si le second palier existe alors il faut voir si sa durée à zero
                    // grâce à notre règle "le second palier doit être à 0 pour être dans le cas
                    // de l'approche budget
                    //Cas second palier à zero
                    if (dureexPalier2 == 0)
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }
        }
        
        /// <summary>
        /// Permet de répartir de facon uniforme les échéances pour permettre le recalcul du budget
        /// </summary>
        public virtual void RepartirEcheances()
        {
            // Splits tier 1's current duration across tiers 1 and 2. Both tiers must exist, and
            // tier 2's previous duration is overwritten.
            Palier pal1 = this.GetPalier(1);

            int? tailleFinancement = pal1.NombreMois;

            int? duree1Calc = 0;
            int? duree2Calc = 0;

            // Si la taille du financement est pair
            if ((tailleFinancement % 2) == 0)
            {
                //// Ex: Financement de 48 jours Duree1 =  48/2                      = 24
                ////                             Duree2 = 48/2                       = 24
                duree1Calc = (tailleFinancement / 2);
                // Even case, e.g. 48 → 24 + 24, so the sum is preserved.
                duree2Calc = duree1Calc;
            }
            else
            {
                //// Ex: Financement de 49 jours Duree1 =  ((49 - 1) / 2) + 1           = 25
                ////                             Duree2 = (49 - 1) / 2                  = 24
                duree1Calc = ((tailleFinancement - 1) / 2) + 1;
                // Odd case puts the extra month on tier 1. A null duration stays null in both
                // tiers.
                duree2Calc = duree1Calc - 1;
            }

            pal1.NombreMois = duree1Calc;
            GetPalier(2).NombreMois = duree2Calc;
        }
    }
}
