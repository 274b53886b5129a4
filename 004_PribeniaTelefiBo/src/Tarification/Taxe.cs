/*
 * Describes a tax with code, label, territoriality code, nullable value and a validity window
 * given by two nullable dates; nothing checks that the start precedes the end.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class Taxe
    {
        /// <summary>
        /// Declared before DateDebutValidite, but with no Order set the serializer emits members
        /// alphabetically, so the XML order is unaffected.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DateDebutValidite
        {
            get;
            set;
        }

        [DataMember]
        public virtual string CodeTerritorialite
        {
            get;
            set;
        }

        [DataMember]
        public virtual double? Valeur
        {
            get;
            set;
        }

        [DataMember]
        public virtual string CodeTaxe
        {
            get;
            set;
        }

        [DataMember]
        public virtual string LibelleTaxe
        {
            get;
            set;
        }
    }
}
