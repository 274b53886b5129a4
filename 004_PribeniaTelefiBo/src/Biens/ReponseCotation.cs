using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Reponse de la cotation
    /// </summary>
    [DataContract(Namespace = "")]
    public class ReponseCotation
    {
        /// <summary>
        /// Id de la cotation 
        /// </summary>
        [DataMember]
        public int IdCotation { get; set; }

        /// <summary>
        /// Reference de la cotation (BE6)
        /// </summary>
        [DataMember]
        public string RefCotation { get; set; }

        /// <summary>
        /// Prix HT du modele
        /// </summary>
        [DataMember]
        public double PrixModeleHt { get; set; }

        /// <summary>
        /// Kilometrage maximum du contrat
        /// </summary>
        [DataMember]
        public double KmMaxiContrat { get; set; }

        /// <summary>
        /// Valeur HT de la maintenance
        /// </summary>
        [DataMember]
        public double ValeurMaintenanceHT { get; set; }

        /// <summary>
        /// Valeur pneu ete
        /// </summary>
        [DataMember]
        public double ValeurPneuEte { get; set; }

        /// <summary>
        /// Valeur pneu hiver
        /// </summary>
        [DataMember]
        public double ValeurPneuHiver { get; set; }

        /// <summary>
        /// Reference cotation Argus
        /// </summary>
        [DataMember]
        public string RefCotationArgus { get; set; }

        /// <summary>
        /// Adjustments used by code; they are serialized through the List mirror below.
        /// </summary>
        public virtual IList<ReponseCotationAjustement> ListAjustement { get; set; }

        /// <summary>
        /// Getter converts for the serializer, setter keeps the received list.
        /// </summary>
        [DataMember(Name = "ListAjustement")]
        public virtual List<ReponseCotationAjustement> _NotUse_ListAjustement
        {
            get { return ListAjustement.ConvertToList(); }
            set { ListAjustement = value; }
        }

        [DataMember]
        public double ValeurFuturePersoPartenaireHT { get; set; }

        [DataMember]
        public double ValeurFuturePersoPartenaireTTC { get; set; }

        [DataMember]
        public double ValeurFutureAvecOptionHT { get; set; }

        [DataMember]
        public double ValeurFutureAvecOptionTTC { get; set; }

        [DataMember]
        public double ValeurFutureBruteHT { get; set; }

        [DataMember]
        public double ValeurFutureBruteTTC { get; set; }

        [DataMember]
        public double ValeurFuturePersoSocieteGestionHT { get; set; }

        [DataMember]
        public double ValeurFuturePersoSocieteGestionTTC { get; set; }

        /// <summary>
        /// Archived and old values sit beside the current ones; nothing here derives one from
        /// another.
        /// </summary>
        [DataMember]
        public double ValeurTTCArchive { get; set; }

        [DataMember]
        public double ValeurTTCOld { get; set; }

        [DataMember]
        public ReponseCotationDonneesEntrees DonneesEntrees { get; set; }

        [DataMember]
        public int Delai { get; set; }

        /// <summary>
        /// Differs from ValeurFutureBruteTTC only in case; both are separate members on the wire.
        /// </summary>
        [DataMember]
        public double ValeurFutureBruteTtc { get; set; }

        /// <summary>
        /// Organisme de cotation
        /// </summary>
        /// <remarks>
        /// Valeur = n° de référentiel Referentiel_Organisme, pas netreprise
        /// </remarks>
        [DataMember]
        public string OrganismeCotation { get; set; }

        /// <summary>
        /// Methode de cotation
        /// </summary>
        [DataMember]
        public string MethodeCotation { get; set; }
    }
}
