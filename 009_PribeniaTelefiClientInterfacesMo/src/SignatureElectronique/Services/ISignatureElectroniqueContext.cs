/*
 * Declares two electronic-signature operations: one takes a tariff identifier and returns a pair
 * of strings, the other takes a user and a tarification id.
 */
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services
{
    public interface ISignatureElectroniqueContext
    {
        /// <summary>
        /// The interface leaves the meaning of each string in the pair to implementations.
        /// </summary>
        Pair<string, string> InitSignatureElectroniqueContext(TarifIdentifiant tarifIdentifiant);

        void InvaliderSE(Utilisateur utilisateur, long idTarification);
    }
}
