/*
 * Describes a seller by tiers code, email and mobile phone, with a read-only EstVide flag and a
 * settable IsVendeurNonCree flag.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IVendeur
    {
        string CodeTiers { get; set; }

        string Email { get; set; }

        bool EstVide { get; }

        bool IsVendeurNonCree { get; set; }

        string TelephonePortable { get; set; }
    }
}
