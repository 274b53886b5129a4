/*
 * Carries the data used to pre-fill an entry form: the contracting party's civility, names,
 * company name and type, an advisor, and a property search result. ToString flattens the type and
 * civility codes, the names, the company name and the vehicle reference code into one bracketed,
 * slash-separated line for logs.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Bo.Tiers;
using System.Text;

namespace Pribenia.Telefi.Client.Module.Core.Objects
{
    public class DemandeDataPourPreSaisie : IDemandeDataPourPreSaisie
    {
        public ICivilite ContractantCivilite { get; set; }
        public string ContractantNom { get; set; }
        public string ContractantPrenom { get; set; }
        public TiersConseiller Conseiller { get; set; }
        public string ContractantRaisonSociale { get; set; }
        public IRechercheBienResultat RechercheBienResultat { get; set; }
        public ITypeContractant TypeContractant { get; set; }

        public override string ToString()
        {
            // Each value goes through ToSafeString with "<null>" as the fallback text, so a
            // missing value prints that text between the quotes.
            return new StringBuilder("[")
                .AppendFormat("TypeContractant: '{0}'", TypeContractant.ToSafeString(c => c.Code, "<null>"))
                .Append(" / ")
                .AppendFormat("ContractantNom: '{0}'", ContractantNom.ToSafeString("<null>"))
                .Append(" / ")
                .AppendFormat("ContractantPrenom: '{0}'", ContractantPrenom.ToSafeString("<null>"))
                .Append(" / ")
                .AppendFormat("ContractantCivilite: '{0}'", ContractantCivilite.ToSafeString(c => c.Code, "<null>"))
                .Append(" / ")
                .AppendFormat("ContractantRaisonSociale: '{0}'", ContractantRaisonSociale.ToSafeString("<null>"))
                .Append(" / ")
                .AppendFormat("Bien: '{0}'", RechercheBienResultat.ToSafeString(r => r != null && r.BienVehiculeMotoriseReference != null ? r.BienVehiculeMotoriseReference.CodeReferenceExterne : "<null>", "<null>"))
                .Append("]")
                .ToString();
        }
    }
}
