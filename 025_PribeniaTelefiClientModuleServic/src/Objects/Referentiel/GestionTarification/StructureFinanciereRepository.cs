/*
 * Holds the financial-structure reference objects filled through IStructureFinanciereDataLoader
 * and kept current by the shared refresher. It has named accessors for the three known structures
 * and Est* tests against them. GetAllActive collects the distinct structures that a list of
 * financing types points to.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IStructureFinanciereRepository))]
    public class StructureFinanciereRepository :
         RefObjectContainerBase<string, string, IStructureFinanciere>,
        IStructureFinanciereRepository
    {
        public StructureFinanciereRepository(
            RefObjectContainerRefresher refresher,
            IStructureFinanciereDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }


        /// <summary>
        /// Looked up by code on each call, so the result follows whatever the container currently
        /// holds after a refresh.
        /// </summary>
        public IStructureFinanciere Classique
        {
            get
            {
                return Get(ReferentielCodes.Default.GestionTarification_StructureFinanciere_Classique);
            }
        }

        public IStructureFinanciere TousLoyersIdentiques
        {
            get
            {
                return Get(ReferentielCodes.Default.GestionTarification_StructureFinanciere_TousLoyersIdentiques);
            }
        }

        public IStructureFinanciere UnPlusUn
        {
            get
            {

                return Get(ReferentielCodes.Default.GestionTarification_StructureFinanciere_UnPlusUn);
            }
        }

        /// <summary>
        /// Compares the given structure with the Classique entry through the base
        /// IsEqualsAndNotNull.
        /// </summary>
        public bool EstClassique(IStructureFinanciere StructureFinanciere)
        {
            return IsEqualsAndNotNull(Classique, StructureFinanciere);
        }

        public bool EstTousLoyersIdentiques(IStructureFinanciere StructureFinanciere)
        {
            return IsEqualsAndNotNull(TousLoyersIdentiques, StructureFinanciere);
        }

        public bool EstUnPlusUn(IStructureFinanciere StructureFinanciere)
        {
            return IsEqualsAndNotNull(UnPlusUn, StructureFinanciere);
        }

        /// <summary>
        /// Returns the structures referenced by the financing types, each one once, in the order it
        /// is first met. For example, types whose codes are A, B, A give [A, B].
        /// </summary>
        public IList<IStructureFinanciere> GetAllActive(IList<ITypeFinancement> typesFinancement)
        {
            List<IStructureFinanciere> structures = new List<IStructureFinanciere>();
            // A null or empty input gives a new empty list, not null.
            if (typesFinancement == null || typesFinancement.Count == 0) return structures;
            foreach (ITypeFinancement typeFinancement in typesFinancement)
            {
                // Each financing type supplies only a code, which is resolved against this
                // container.
                IStructureFinanciere structureFinanciere = Get(typeFinancement.StructureFinanciereCode);
                // A null lookup result is skipped, and Contains stops a structure shared by
                // several types from being added twice.
                if ((structureFinanciere != null) && (!(structures.Contains(structureFinanciere))))
                {
                    structures.Add(structureFinanciere);
                }
            }
            return structures;
        }
    }
}
