/*
 * A TiersCGA subtype, with a factory that copies selected fields from any TiersCGA.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Fournisseur : TiersCGA
    {
        /// <summary>
        /// Copies the concession code, qualité, person type, contact details, raison sociale 1 and
        /// the four Siret parts from t, which must not be null. Any other TiersCGA members stay at
        /// their defaults.
        /// </summary>
        public static Fournisseur ToFournisseur(TiersCGA t)
        {
            return new Fournisseur()
            {
                CodeConcession = t.CodeConcession,
                CodeQualite = t.CodeQualite,
                CodeTypePersonne = t.CodeTypePersonne,
                Coordonnees = t.Coordonnees,
                Email = t.Email,
                NumeroFax = t.NumeroFax,
                NumeroTelephone = t.NumeroTelephone,
                RaisonSociale1 = t.RaisonSociale1,
                Siret1 = t.Siret1,
                Siret2 = t.Siret2,
                Siret3 = t.Siret3,
                Siret4 = t.Siret4
            };
        }
    }
}
