/*
 * Flat summary row for a pricing record: ids, status and its date, case number, production agency,
 * origin and current management service, transfer dates, and last-modification login and date.
 * Namespace "" puts the XML elements in no namespace, and DebuggerDisplay shows the id, case
 * number, status and management service in the debugger instead of the type name.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    [DebuggerDisplay("TarifListTiers[IdTarification='{IdTarification}' / NoAffaire='{NoAffaire}' / CodeStatut='{CodeStatut}' / CodeServiceGestion='{CodeServiceGestion}' /")]
    public class TarifListTiers
    {
        /// <summary>
        /// Declaring the full constructor removes the implicit parameterless one, so this empty
        /// constructor keeps new TarifListTiers() available, with every property left null.
        /// </summary>
        public TarifListTiers() { }

        /// <summary>
        /// Copies each argument to the property of the same name; IdTiersAnt is the only property
        /// it leaves unset, so it stays null. idTarification is a non-nullable long, so rows built
        /// this way always carry an id even though the property is long?.
        /// </summary>
        public TarifListTiers(long idTarification, string codeStatut, DateTime? dateTarification, string noAffaire, DateTime? dateStatut, string codeAgenceProduction, string codeServiceGestionOrigine, string codeServiceGestion, DateTime? dateTransfertEkip, DateTime? dateTransfertAgence, DateTime? dateModification, string codeLoginModification)
        {
            this.IdTarification = idTarification;
            this.CodeStatut = codeStatut;
            this.DateTarification = dateTarification;
            this.NoAffaire = noAffaire;
            this.DateStatut = dateStatut;
            this.CodeAgenceProduction = codeAgenceProduction;
            this.CodeServiceGestionOrigine = codeServiceGestionOrigine;
            this.CodeServiceGestion = codeServiceGestion;
            this.DateTransfertEkip = dateTransfertEkip;
            this.DateTransfertAgence = dateTransfertAgence;
            this.DateModification = dateModification;
            this.CodeLoginModification = codeLoginModification;
        }

        /// <summary>
        /// Nullable so the empty constructor and deserialization can leave it unset; the full
        /// constructor always fills it.
        /// </summary>
        [DataMember]
        public long? IdTarification
        {
            get;
            set;
        }

        [DataMember]
        public long? IdTiersAnt
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateTarification
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateTransfertEkip
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateTransfertAgence
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateStatut
        {
            get;
            set;
        }

        [DataMember]
        public string CodeStatut
        {
            get;
            set;
        }

        [DataMember]
        public string NoAffaire
        {
            get;
            set;
        }

        [DataMember]
        public string CodeAgenceProduction
        {
            get;
            set;
        }

        [DataMember]
        public string CodeServiceGestionOrigine
        {
            get;
            set;
        }

        [DataMember]
        public string CodeServiceGestion
        {
            get;
            set;
        }

        [DataMember]
        public string CodeLoginModification
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateModification
        {
            get;
            set;
        }
    }
}
