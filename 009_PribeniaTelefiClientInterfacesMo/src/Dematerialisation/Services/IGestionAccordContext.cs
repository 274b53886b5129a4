/*
 * Declares the financing agreement steps on a tariff: start it from a TarifIdentifiant, send or
 * print it with its supporting documents and recipients, and read the two information zone
 * contents shown to the user.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services
{
    public interface IGestionAccordContext
    {
        void Demarrer(TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Returns nothing, so any errors come back only through the messageErreur out array, which
        /// the caller has to inspect.
        /// </summary>
        void EnvoyerAccordFinancement(List<JustificatifAccordFinancement> justificatifs, List<DestinataireAccord> destinataires, out string[] messageErreur);

        ZoneInformationContenu GetMessageBasGauche();

        ZoneInformationContenu GetMessageHautGauche();

        void ImprimerAccordFinancement(List<JustificatifAccordFinancement> justificatifs);

        /// <summary>
        /// Like EnvoyerAccordFinancement, reports problems through an out string array rather than
        /// a return value.
        /// </summary>
        void ImprimerAccordFinancementConcession(TarifIdentifiant tarifIdentifiant, out string[] messageErreur);

        DossierDematTelefi ObtenirDossierDematPourTarificationEnCours();

        /// <summary>
        /// Try pattern: the bool reports whether the direct print took place, so a false result
        /// must be handled by the caller.
        /// </summary>
        bool TryImprimerAccordFinancementDirectSurTarificationEnCours();
    }
}
