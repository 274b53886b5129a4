/*
 * Declares the reference container of decision types. It has named accessors for the known types
 * and Est checks that test whether a given type matches one of them. Most checks come in pairs,
 * one taking an ITypeDecision and one taking a string code, so a caller can test a raw code
 * without first resolving the object.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    public interface ITypeDecisionContainer : IRefObjectContainer<string, string, ITypeDecision>
    {
        ITypeDecision Accepter { get; }
        ITypeDecision AttentePieces { get; }
        ITypeDecision Conditionnelle { get; }
        ITypeDecision PremiereAcceptation { get; }
        ITypeDecision TransfertSRC { get; }
        ITypeDecision TransfertDRI { get; }
        ITypeDecision TransfertAG { get; }
        ITypeDecision Refusee { get; }
        ITypeDecision SansSuite { get; }

        bool EstAccepter(ITypeDecision typeDecision);
        bool EstAccepter(string typeDecision);

        bool EstTransfererRisques(ITypeDecision typeDecision);
        bool EstTransfererRisques(string typeDecision);

        bool EstAttentePieces(ITypeDecision typeDecision);
        bool EstAttentePieces(string typeDecision);

        bool EstConditionnelle(ITypeDecision typeDecision);
        bool EstConditionnelle(string typeDecision);

        bool EstPremiereAcceptation(ITypeDecision typeDecision);

        /// <summary>
        /// The SRC, DRI and AG transfer checks exist only in a string form, so a caller holding an
        /// ITypeDecision has to pass a code instead.
        /// </summary>
        bool EstTransfertSRC(string typeDecision);

        bool EstTransfertDRI(string typeDecision);

        bool EstTransfertAG(string typeDecision);

        bool EstPremiereAcceptation(string typeDecision);

        bool EstRefusee(ITypeDecision typeDecision);
        bool EstRefusee(string typeDecision);

        bool EstSansSuite(ITypeDecision typeDecision);
        bool EstSansSuite(string typeDecision);
    }
}
