/*
 * Provides the singleton container of price levels, loaded from INiveauPrixDataLoader through the
 * base container and refresher. It names the eight levels A to G and S by fixed string codes. For
 * each level it offers a pair of tests: one takes an INiveauPrix object and one takes a code
 * string, which is first resolved through Get.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ByInterface, typeof(INiveauPrixContainer))]
    public class NiveauPrixContainer : RefObjectContainerBase<string, string, INiveauPrix>, INiveauPrixContainer
    {
        public NiveauPrixContainer(RefObjectContainerRefresher refresher, INiveauPrixDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Each NiveauX property calls Get with its letter on every read, so it follows the
        /// container's current content and caches no instance. The letters must match the codes the
        /// loader produces.
        /// </summary>
        public INiveauPrix NiveauA
        {
            get { return Get("A"); }
        }

        public INiveauPrix NiveauB
        {
            get { return Get("B"); }
        }

        public INiveauPrix NiveauC
        {
            get { return Get("C"); }
        }
        public INiveauPrix NiveauD
        {
            get { return Get("D"); }
        }

        public INiveauPrix NiveauE
        {
            get { return Get("E"); }
        }
        public INiveauPrix NiveauF
        {
            get { return Get("F"); }
        }

        public INiveauPrix NiveauG
        {
            get { return Get("G"); }
        }
        /// <summary>
        /// S has no special handling here; it is looked up and tested exactly like A to G.
        /// </summary>
        public INiveauPrix NiveauS
        {
            get { return Get("S"); }
        }


        /// <summary>
        /// Compares the given object with the entry stored under A using the base
        /// IsEqualsAndNotNull. The other EstNiveau object tests follow the same pattern with their
        /// own letter.
        /// </summary>
        public bool EstNiveauA(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauA, niveauPrix);
        }


        /// <summary>
        /// Resolves the code first and then reuses the object test: EstNiveauA("A") compares
        /// Get("A") with NiveauA, while EstNiveauA("B") compares the B entry with A.
        /// </summary>
        public bool EstNiveauA(string NiveauPrixCode)
        {
            return EstNiveauA(Get(NiveauPrixCode));
        }

        public bool EstNiveauB(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauB, niveauPrix);
        }


        public bool EstNiveauB(string NiveauPrixCode)
        {
            return EstNiveauB(Get(NiveauPrixCode));
        }
        public bool EstNiveauC(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauC, niveauPrix);
        }


        public bool EstNiveauC(string NiveauPrixCode)
        {
            return EstNiveauC(Get(NiveauPrixCode));
        }


        public bool EstNiveauD(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauD, niveauPrix);
        }


        public bool EstNiveauD(string NiveauPrixCode)
        {
            return EstNiveauD(Get(NiveauPrixCode));
        }


        public bool EstNiveauE(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauE, niveauPrix);
        }


        public bool EstNiveauE(string NiveauPrixCode)
        {
            return EstNiveauE(Get(NiveauPrixCode));
        }


        public bool EstNiveauF(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauF, niveauPrix);
        }


        public bool EstNiveauF(string NiveauPrixCode)
        {
            return EstNiveauF(Get(NiveauPrixCode));
        }


        public bool EstNiveauG(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauG, niveauPrix);
        }


        public bool EstNiveauG(string NiveauPrixCode)
        {
            return EstNiveauG(Get(NiveauPrixCode));
        }

        public bool EstNiveauS(INiveauPrix niveauPrix)
        {
            return IsEqualsAndNotNull(NiveauS, niveauPrix);
        }

        public bool EstNiveauS(string NiveauPrixCode)
        {
            return EstNiveauS(Get(NiveauPrixCode));
        }
    }
}
