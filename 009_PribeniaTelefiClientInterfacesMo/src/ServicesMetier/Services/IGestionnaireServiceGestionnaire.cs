/*
 * Resolves the ServiceGestionnaire for a user from a management-company code, an origin-channel
 * code and the contributing Concession.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.ReseauCommercial;

    public interface IGestionnaireServiceGestionnaire
    {
        ServiceGestionnaire GetServiceGestionnaire(Utilisateur utilisateur,string codeSocieteGestion, string codeCanalOrigine, Concession apporteur);
    }
}
