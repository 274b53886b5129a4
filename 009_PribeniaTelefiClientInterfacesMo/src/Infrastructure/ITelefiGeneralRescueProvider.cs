using System;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Traitement commun des exceptions non gérées par un écran : leur message est montré dans la
    /// zone de notification du shell.
    /// </summary>
    public interface ITelefiGeneralRescueProvider
    {
        void GeneralRescue(Exception exception);
    }
}
