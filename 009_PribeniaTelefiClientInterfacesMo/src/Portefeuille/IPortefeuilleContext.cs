/*
 * Starts mandate handling for the tariff named by a TarifIdentifiant.
 */
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille {
    public interface IPortefeuilleContext {
        void DemarreGestionMandat(TarifIdentifiant tarifIdentifiant);
    }
}
