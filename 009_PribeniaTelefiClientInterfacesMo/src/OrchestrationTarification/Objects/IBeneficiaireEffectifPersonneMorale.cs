/*
 * Declares the legal-entity beneficial owner, with the company name and the Siren kept apart from
 * the Siret complement.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IBeneficiaireEffectifPersonneMorale
    {
        string RaisonSociale { get; set; }
        string Siren { get; set; }
        string ComplementSiret { get; set; }
    }
}
