/*
 * Describes an agency for serialization; its tiers code, telephone and fax are read through the
 * attached DistTiers.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Pribenia.Telefi.Bo.Tiers;

    [DataContract(Namespace = "")]
    public class Agence
    {
        [DataMember]
        public virtual string CodeAgence { get; set; }

        [DataMember]
        public virtual string LibelleAgence { get; set; }

        [DataMember]
        public virtual string Email { get; set; }

        public virtual IList<string> ListCodeService { get; set; }

        /// <summary>
        /// Serialized under the name ListCodeService in place of the IList property; the getter
        /// passes that list through ConvertToList and the setter stores the deserialized list
        /// directly.
        /// </summary>
        [DataMember(Name = "ListCodeService")]
        public virtual List<string> _NotUse_ListCodeService
        {
            get => this.ListCodeService.ConvertToList();
            set => this.ListCodeService = value;
        }

        [DataMember]
        public virtual DistTiers Tiers { get; set; }

        /// <summary>
        /// Derived from Tiers and null when Tiers is null. The empty setter lets the serializer
        /// treat it as a data member but discards incoming values, as it also does for
        /// NumeroTelephone and NumeroFax.
        /// </summary>
        [DataMember]
        public string CodeTiers
        {
            get => this.Tiers == null ? null : this.Tiers.CodeTiers;
            set { }
        }

        [DataMember]
        public virtual string NumeroTelephone
        {
            get => this.Tiers == null ? null : this.Tiers.NumeroTelephone;
            set { }
        }

        [DataMember]
        public virtual string NumeroFax
        {
            get => this.Tiers == null ? null : this.Tiers.NumeroFax;
            set { }
        }
    }
}
