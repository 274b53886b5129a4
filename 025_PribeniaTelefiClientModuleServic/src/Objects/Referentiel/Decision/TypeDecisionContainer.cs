/*
 * Singleton reference container for decision types that gives named access to fixed entries and
 * tests whether a decision is of a given kind. Each named property looks up its entry by string
 * code through the base class's GetByStringCode. Each Est* method compares a candidate with one or
 * more of those entries through the base class's IsEqualsAndNotNull. Every string overload first
 * resolves the code with the base Get, then calls its ITypeDecision twin, so both overloads share
 * one comparison path.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Registered with the IoC container as a cached singleton under ITypeDecisionContainer.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Cached, typeof(ITypeDecisionContainer))]
    public class TypeDecisionContainer : RefObjectContainerBase<string, string, ITypeDecision>, ITypeDecisionContainer
    {
        /// <summary>
        /// The loader is typed as ITypeDecisionDataLoader, which TypeDecisionDataLoader in this
        /// module is registered for, so the container's entries are the ones that loader yields.
        /// </summary>
        public TypeDecisionContainer(RefObjectContainerRefresher refresher, ITypeDecisionDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        public ITypeDecision Accepter
        {
            // Each code string here must equal a string code yielded by TypeDecisionDataLoader,
            // such as "T3A" with order 1; renaming a code on only one side makes this lookup stop
            // matching the loaded entry.
            get { return GetByStringCode("T3A"); }
        }

        public ITypeDecision AttentePieces
        {
            get { return GetByStringCode("T3P"); }
        }

        public ITypeDecision Conditionnelle
        {
            get { return GetByStringCode("T3C"); }
        }

        public ITypeDecision PremiereAcceptation
        {
            get { return GetByStringCode("T3PA"); }
        }

        public ITypeDecision TransfertSRC
        {
            get { return GetByStringCode("T3TS"); }
        }

        public ITypeDecision TransfertDRI
        {
            get { return GetByStringCode("T3TR"); }
        }

        public ITypeDecision TransfertAG
        {
            get { return GetByStringCode("T3TA"); }
        }

        public ITypeDecision Refusee
        {
            get { return GetByStringCode("T3R"); }
        }

        public ITypeDecision SansSuite
        {
            get { return GetByStringCode("T3S"); }
        }

        public bool EstAccepter(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(Accepter, typeDecision);
        }

        /// <summary>
        /// What an unknown code returns here depends entirely on what the base Get gives back for
        /// it, which is then passed to the comparison.
        /// </summary>
        public bool EstAccepter(string typeDecision)
        {
            return EstAccepter(Get(typeDecision));
        }

        /// <summary>
        /// True for exactly two kinds, TransfertDRI ("T3TR") and TransfertSRC ("T3TS"). A
        /// TransfertAG ("T3TA") decision gives false here while EstTransfertAG gives true for it.
        /// </summary>
        public bool EstTransfererRisques(ITypeDecision typeDecision)
        {
            return
                IsEqualsAndNotNull(TransfertDRI, typeDecision) ||
                IsEqualsAndNotNull(TransfertSRC, typeDecision);
        }

        public bool EstTransfererRisques(string typeDecision)
        {
            return EstTransfererRisques(Get(typeDecision));
        }

        public bool EstAttentePieces(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(AttentePieces, typeDecision);
        }

        public bool EstAttentePieces(string typeDecision)
        {
            return EstAttentePieces(Get(typeDecision));
        }

        public bool EstConditionnelle(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(Conditionnelle, typeDecision);
        }

        public bool EstConditionnelle(string typeDecision)
        {
            return EstConditionnelle(Get(typeDecision));
        }

        public bool EstPremiereAcceptation(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(PremiereAcceptation, typeDecision);
        }

        public bool EstPremiereAcceptation(string typeDecision)
        {
            return EstPremiereAcceptation(Get(typeDecision));
        }

        public bool EstTransfertSRC(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(TransfertSRC, typeDecision);
        }

        public bool EstTransfertSRC(string typeDecision)
        {
            return EstTransfertSRC(Get(typeDecision));
        }

        public bool EstTransfertDRI(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(TransfertDRI, typeDecision);
        }

        public bool EstTransfertDRI(string typeDecision)
        {
            return EstTransfertDRI(Get(typeDecision));
        }

        public bool EstTransfertAG(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(TransfertAG, typeDecision);
        }

        public bool EstTransfertAG(string typeDecision)
        {
            return EstTransfertAG(Get(typeDecision));
        }

        public bool EstRefusee(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(Refusee, typeDecision);
        }

        public bool EstRefusee(string typeDecision)
        {
            return EstRefusee(Get(typeDecision));
        }

        public bool EstSansSuite(ITypeDecision typeDecision)
        {
            return IsEqualsAndNotNull(SansSuite, typeDecision);
        }

        public bool EstSansSuite(string typeDecision)
        {
            return EstSansSuite(Get(typeDecision));
        }
    }
}
