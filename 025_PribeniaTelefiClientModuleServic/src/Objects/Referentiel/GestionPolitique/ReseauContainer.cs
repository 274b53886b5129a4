/*
 * Declares the single-instance network container, adding shortcuts on top of the base lookup. The
 * shortcuts reach fixed network codes through Get and test whether a network or code is the PRS
 * one.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance,
        ComponentServiceType.Dependency,
        typeof(IReseauContainer))]
    public class ReseauContainer
        : RefObjectContainerBase<string, string, IReseau>,
          IReseauContainer
    {
        public ReseauContainer(RefObjectContainerRefresher refresher, IReseauDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Each access calls Get again with its fixed code, so the result follows the container's
        /// current contents.
        /// </summary>
        public IReseau ReseauParDefautAuto => this.Get("*AU");
        public IReseau ReseauParDefautLosir => this.Get("*LO");
        public IReseau ReseauParDefautMoto => this.Get("*MO");

        public IReseau ReseauPRS => this.Get("PRS");

        /// <summary>
        /// The comparison against the PRS entry is delegated to the base's IsEqualsAndNotNull.
        /// </summary>
        public bool EstPRS(IReseau reseau)
        {
            return IsEqualsAndNotNull(ReseauPRS, reseau);
        }

        public bool EstPRS(string codeReseau)
        {
            // The code is first resolved through Get, then compared as an object by the overload
            // above.
            return EstPRS(Get(codeReseau));
        }
    }
}
