/*
 * Gives named access to the four ITypeApplicationPrestation entries with codes BIEN, CAUTION,
 * COCONTRACTANT and CONTRACTANT, which the injected data loader supplies. Each string test
 * resolves its code with Get and then calls the object test. The object test compares against the
 * matching property through IsEqualsAndNotNull. EstEgal maps an ETypeRoleTiers role to one of
 * these tests, so a role and an entry can be checked against each other.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.UI,
        typeof(ITypeApplicationPrestationContainer))]
    public class TypeApplicationPrestationContainer : RefObjectContainerBase<string, string, ITypeApplicationPrestation>, ITypeApplicationPrestationContainer
    {
        #region Public Constructors

        public TypeApplicationPrestationContainer(RefObjectContainerRefresher refresher, ITypeApplicationPrestationDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These codes must stay identical to the ones TypeApplicationPrestationDataLoader yields,
        /// because the properties and every Est* test depend on them.
        /// </summary>
        public ITypeApplicationPrestation Bien { get { return Get("BIEN"); } }

        public ITypeApplicationPrestation Caution { get { return Get("CAUTION"); } }

        public ITypeApplicationPrestation CoContractant { get { return Get("COCONTRACTANT"); } }

        public ITypeApplicationPrestation Contractant { get { return Get("CONTRACTANT"); } }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public bool EstBien(ITypeApplicationPrestation typeApplicationPrestation)
        {
            return IsEqualsAndNotNull(Bien, typeApplicationPrestation);
        }

        /// <inheritdoc />
        public bool EstBien(string typeApplicationPrestationCode)
        {
            // The code is resolved through Get, so the comparison uses the loaded entry and not
            // the raw text.
            return EstBien(Get(typeApplicationPrestationCode));
        }


        /// <inheritdoc />
        public bool EstCaution(ITypeApplicationPrestation typeApplicationPrestation)
        {
            return IsEqualsAndNotNull(Caution, typeApplicationPrestation);
        }

        /// <inheritdoc />
        public bool EstCaution(string typeApplicationPrestationCode)
        {
            return EstCaution(Get(typeApplicationPrestationCode));
        }

        /// <inheritdoc />
        public bool EstCoContractant(ITypeApplicationPrestation typeApplicationPrestation)
        {
            return IsEqualsAndNotNull(CoContractant, typeApplicationPrestation);
        }

        /// <inheritdoc />
        public bool EstCoContractant(string typeApplicationPrestationCode)
        {
            return EstCoContractant(Get(typeApplicationPrestationCode));
        }

        /// <inheritdoc />
        public bool EstContractant(ITypeApplicationPrestation typeApplicationPrestation)
        {
            return IsEqualsAndNotNull(Contractant, typeApplicationPrestation);
        }

        /// <inheritdoc />
        public bool EstContractant(string typeApplicationPrestationCode)
        {
            return EstContractant(Get(typeApplicationPrestationCode));
        }

        /// <inheritdoc />
        public bool EstEgal(ITypeApplicationPrestation typeApplicationPrestation, ETypeRoleTiers typeTiers)
        {
            // Client maps to Contractant, CoClient to CoContractant, and Caution and Bien to their
            // namesakes. For example, Client with the CONTRACTANT entry returns true through
            // EstContractant.
            switch (typeTiers)
            {
                case ETypeRoleTiers.Client:
                    return EstContractant(typeApplicationPrestation);
                case ETypeRoleTiers.CoClient:
                    return EstCoContractant(typeApplicationPrestation);
                case ETypeRoleTiers.Caution:
                    return EstCaution(typeApplicationPrestation);
                case ETypeRoleTiers.Bien:
                    return EstBien(typeApplicationPrestation);
                // Any role not listed above returns false instead of throwing.
                default:
                    return false;
            }
        }

        #endregion
    }
}
