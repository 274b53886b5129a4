/*
 * An immutable payload for the end-of-transfer event. It holds whether the affair was transferred,
 * whether the attempt ended in error, an optional recommendation and a message, all set once
 * through public readonly fields.
 */
using System;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    public class TransfertVersAgenceTermineEventArgs : EventArgs
    {
        public readonly bool AffaireTransferee;

        public readonly bool EstEnErreur;

        public readonly string Message;

        public readonly RetourPreconisation RetourPreconisation;

        public TransfertVersAgenceTermineEventArgs(bool affaireTransferee, bool estEnErreur, RetourPreconisation retourPreconisation, string message)
        {
            AffaireTransferee = affaireTransferee;
            EstEnErreur = estEnErreur;
            RetourPreconisation = retourPreconisation;
            Message = message;
        }
    }
}
