using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// RegleArbitrage
    /// </summary>
    [DataContract]
    [KnownType(typeof(RegleArbitrageDureeFinancement))]
    [KnownType(typeof(RegleArbitrageDureeGarantieConstructeur))]
    [KnownType(typeof(RegleArbitragePourcentageApport))]
    [KnownType(typeof(RegleArbitrageKilometrageAnnuel))]
    [KnownType(typeof(RegleArbitrageAgeDuBienAFinancer))]
    [KnownType(typeof(RegleArbitrageUsageDuBien))]
    [KnownType(typeof(RegleArbitrageProduitCommercial))]
    [KnownType(typeof(RegleArbitrageExclusionMarque))]
    [KnownType(typeof(RegleArbitrageExclusionCodeAPE))]
    [KnownType(typeof(RegleArbitrageSegmentBienMIREREX))]
    [KnownType(typeof(RegleArbitrageSegmentBienPRS))]
    [KnownType(typeof(RegleArbitrageGamme))]
    [System.Diagnostics.DebuggerDisplay("RegleArbitrage[IdRegleArbitrage='{IdRegleArbitrage}' / Libelle='{Libelle}']")]
    public abstract class RegleArbitrage : IConditionPrestation
    {
        /// <summary>
        /// Backing field for Libelle, never longer than 60 characters.
        /// </summary>
        private string _libelle;

        /// <summary>
        /// Id de la règle d'arbitrage
        /// </summary>
        [DataMember]
        public virtual string IdRegleArbitrage { get; set; }
        
        /// <summary>
        /// Flag En production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

        /// <summary>
        /// Type de la règle d'arbitrage
        /// </summary>
        [DataMember]
        public virtual TypeRegleArbitrage TypeRegleArbitrage { get; set; }

        /// <summary>
        /// Libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle
        {
            // Returns the value as already cut to length by the setter.
            get { return this._libelle; }

            // Shares the 60-character limit of the other Libelle properties.
            set
            {
                // A 75-character label keeps its first 60 characters. Null is kept as null.
                if (value != null && value.Length > 60)
                    this._libelle = value.Substring(0, 60);
                else
                    this._libelle = value;
            }
        }
                
        /// <summary>
        /// borne mini de la règle
        /// </summary>
        [DataMember]
        public virtual decimal? BorneMini { get; set; }

        /// <summary>
        /// Borne maxi de la régle
        /// </summary>
        [DataMember]
        public virtual decimal? BorneMaxi { get; set; }

        /// <summary>
        /// Code de la règle d'arbitrage
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Code de la marque
        /// </summary>
        [DataMember]
        public virtual string CodeMarque { get; set; }

        /// <summary>
        /// Usage du bien
        /// </summary>
        [DataMember]
        public virtual string Usage { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Date de création
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Date de modification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// Login de création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// Login de modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Login de début de validité
        /// </summary>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        /// <summary>
        /// Login de fin de validité
        /// </summary>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// Condition à tester pour la règle d'arbitrage.
        /// </summary>
        /// <param name="context">Le context de test de la régle.</param>
        /// <returns>True si le context permet l'execution de la régle, false sinon.</returns>
        public abstract bool Tester(IConditionPrestationContext context);
    }
}
