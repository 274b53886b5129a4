/*
 * Production-assignment service keyed by user and apporteur code. One call determines an
 * AffectationApi from vehicle newness and brand, another computes a response from brand and asset
 * quality, and a third saves an AffectationApiLog.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;

    public interface IGestionnaireServiceMetier
    {
        AffectationApi DeterminerAffectationProductionApi(Utilisateur utilisateur, string codeApporteur, bool estVehiculeNeuf, string codeMarque);

        CalculerAffectationProductionResponse CalculerAffectationProduction(Utilisateur utilisateur, string codeApporteur, string codeMarque, string qualiteBien);

        void SauvegarderLogsCalculAffectationProduction(Utilisateur utilisateur, AffectationApiLog affectationApiLog);
    }
}
