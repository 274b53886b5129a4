/*
 * Links an EKIP seller to a concession over a validity period, with IsActif derived from today's
 * date.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class RelationVendeurEKIPConcession
    {
        [DataMember]
        public virtual VendeurEKIP VendeurEKIP { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual bool IsActif
        {
            // Active when the start is at or before today at midnight and any end is after it.
            // Example: a start today with an end tomorrow gives true, and an end today gives
            // false. The empty setter drops incoming values.
            get
            {
                if(this.DateDebutValidite <= DateTime.Today)
                {
                    if(this.DateFinValidite.HasValue)
                    {
                        return this.DateFinValidite > DateTime.Today;
                    }
                    else
                    {
                        return true;
                    }
                }

                return false;
            }

            set { }
        }
    }
}
