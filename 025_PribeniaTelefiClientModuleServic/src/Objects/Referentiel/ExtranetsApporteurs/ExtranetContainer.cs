/*
 * Keeps the extranet reference objects produced by the extranet data loader and adds a second
 * index from network code to the extranets that list that code. CustomAdd fills the index one
 * object at a time and CustomClear empties it; both are overrides of the base container, which
 * decides when they run. The named properties look up fixed codes through Get, and the Est*
 * methods compare a given extranet with them. ObtientExtranetsAccessibles uses the index to work
 * out which extranets a user may reach.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs {
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(IExtranetContainer))]
    public class ExtranetContainer : RefObjectContainerBase<string, string, IExtranet>, IExtranetContainer {
        /// <summary>
        /// Maps each network code to the set of extranets whose ReseauCodes contain it. One
        /// extranet can sit under several codes, and the HashSet holds it at most once per code.
        /// </summary>
        private readonly Dictionary<string, HashSet<IExtranet>> ByReseauCode = new Dictionary<string, HashSet<IExtranet>>();

        public ExtranetContainer(RefObjectContainerRefresher refresher, IExtranetDataLoader dataLoader)
            : base(refresher, dataLoader) {

        }

        /// <summary>
        /// Each fixed-code property runs a new Get lookup on every call, so it follows the
        /// currently loaded contents instead of holding on to an instance.
        /// </summary>
        public IExtranet Pribenia {
            get { return Get("PRIBENIA"); }
        }

        public IExtranet Hyundai {
            get { return Get("HYUNDAI"); }
        }

        public IExtranet KiaSefia {
            get { return Get("KIASEFIA"); }
        }

        public IExtranet Kia {
            get { return Get("KIA"); }
        }

        public IExtranet Sefia {
            get { return Get("SEFIA"); }
        }

        public IExtranet Volvo {
            get { return Get("VOLVO"); }
        }

        /// <summary>
        /// This is false when either side is null, so a missing PRIBENIA entry never matches a null
        /// extranet.
        /// </summary>
        public bool EstPribenia(IExtranet extranet) {
            return IsEqualsAndNotNull(Pribenia, extranet);
        }

        /// <summary>
        /// The string overloads look the code up with Get and then apply the same equality test as
        /// the object overloads.
        /// </summary>
        public bool EstPribenia(string extranetCode) {
            return EstPribenia(Get(extranetCode));
        }

        public bool EstHyundai(IExtranet extranet) {
            return IsEqualsAndNotNull(Hyundai, extranet);
        }

        public bool EstHyundai(string extranetCode) {
            return EstHyundai(Get(extranetCode));
        }

        public bool EstKia(IExtranet extranet) {
            return IsEqualsAndNotNull(Kia, extranet);
        }

        public bool EstKia(string extranetCode) {
            return EstKia(Get(extranetCode));
        }

        public bool EstSefia(IExtranet extranet) {
            return IsEqualsAndNotNull(Sefia, extranet);
        }

        public bool EstSefia(string extranetCode) {
            return EstSefia(Get(extranetCode));
        }

        public bool EstVolvo(IExtranet extranet) {
            return IsEqualsAndNotNull(Volvo, extranet);
        }

        public bool EstVolvo(string extranetCode) {
            return EstVolvo(Get(extranetCode));
        }

        /// <summary>
        /// A user whose concession has valid networks gets the union of the extranets indexed under
        /// those codes. Example: networks A and B, with extranet X under both and Y under B only; X
        /// is added twice but the set keeps one copy, giving X and Y.
        /// </summary>
        public List<IExtranet> ObtientExtranetsAccessibles(Utilisateur utilisateur) {

            var extranets = new HashSet<IExtranet>();
            if (utilisateur != null && utilisateur.Concession != null && !utilisateur.Concession.ListReseauValide.IsNullOrEmpty()) {
                foreach (var reseau in utilisateur.Concession.ListReseauValide) {

                    HashSet<IExtranet> reseauxEncapsuleurs;
                    // A network code that is missing from the index adds nothing.
                    if (ByReseauCode.TryGetValue(reseau.CodeReseau, out reseauxEncapsuleurs)) {
                        foreach (var u in reseauxEncapsuleurs) {
                            extranets.Add(u);
                        }
                    }
                }
            }
            else if (utilisateur != null) {
                foreach (var extranet in GetAll()) {
                    extranets.Add(extranet);
                }
            }

            // Sorting by Order makes the result independent of HashSet enumeration order.
            return extranets.OrderBy(e => e.Order).ToList();
        }

        /// <summary>
        /// Registers the object under each of its network codes and creates a code's set the first
        /// time that code is seen. An extranet with no network codes is indexed nowhere, so users
        /// reach it only through the GetAll branch.
        /// </summary>
        protected override void CustomAdd(IExtranet refObject) {
            foreach (var reseauCode in refObject.ReseauCodes) {
                HashSet<IExtranet> extranetsDuReseau;
                if (!ByReseauCode.TryGetValue(reseauCode, out extranetsDuReseau)) {
                    extranetsDuReseau = new HashSet<IExtranet>();
                    ByReseauCode.Add(reseauCode, extranetsDuReseau);
                }
                extranetsDuReseau.Add(refObject);
            }
        }

        /// <summary>
        /// Emptying the index here keeps it in step with the base container's contents when they
        /// are cleared.
        /// </summary>
        protected override void CustomClear() {
            ByReseauCode.Clear();
        }
    }
}
