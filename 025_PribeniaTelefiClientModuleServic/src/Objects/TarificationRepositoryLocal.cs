/*
 * Holds pricing results on the client and tracks, for each result, how often a save to the server
 * was tried. TarificationRepositoryLocal only wraps a list of TarifBOWrapper.
 * TarificationRepositoryLocalNew can be built from one, copying each non-null wrapper into an item
 * stamped with a creation date, and then grows through AjouteTarif or AjouteItems. Each item
 * counts its save attempts and keeps the last error summary, and DoitEtreConserve uses the item's
 * age and that count to decide whether it is kept. Both repositories are Serializable, so their
 * private lists and the nested item type belong to the serialized form.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;

    [Serializable]
    [DebuggerDisplay("TarificationRepositoryLocal[ATarif={ATarif} / Count={Count}]")]
    public class TarificationRepositoryLocal {
        /// <summary>
        /// Created empty in the constructor and never reassigned; Count and ATarif read it
        /// directly.
        /// </summary>
        private readonly List<TarifBOWrapper> LesTarifs;
        public TarificationRepositoryLocal() {
            LesTarifs = new List<TarifBOWrapper>();
        }
        public bool ATarif {
            get {
                return 0 < this.Count;
            }
        }

        public int Count {
            get {
                return this.LesTarifs.Count;
            }
        }
        /// <summary>
        /// Returns the internal list itself typed as IEnumerable, so callers see later changes, and
        /// enumerating it while the list is modified throws.
        /// </summary>
        public IEnumerable<TarifBOWrapper> GetTarifs() {
            return this.LesTarifs;
        }
    }

    [Serializable]
    [DebuggerDisplay("TarificationRepositoryLocal[ATarif={ATarif} / Count={Count}]")]
    public class TarificationRepositoryLocalNew {
        private readonly List<TarificationRepositoryLocalItem> Items = new List<TarificationRepositoryLocalItem>();

        public TarificationRepositoryLocalNew() {
        }
        /// <summary>
        /// Converts an older repository: null wrappers are skipped, and every item gets the same
        /// dateCreationItem, so their ages under DoitEtreConserve advance together. A null
        /// repository throws ArgumentNullException.
        /// </summary>
        public TarificationRepositoryLocalNew(TarificationRepositoryLocal tarificationRepositoryLocal, DateTime dateCreationItem) {
            if (null == tarificationRepositoryLocal) { throw new ArgumentNullException("tarificationRepositoryLocal"); }
            foreach (TarifBOWrapper tarifBOWrapper in tarificationRepositoryLocal.GetTarifs()) {
                if (null != tarifBOWrapper) {
                    TarificationRepositoryLocalItem tarificationRepositoryLocalItem = new TarificationRepositoryLocalItem(tarifBOWrapper, dateCreationItem);
                    this.Items.Add(tarificationRepositoryLocalItem);
                }
            }
        }
        public bool ATarif {
            get {
                return 0 < this.Count;
            }
        }

        public int Count {
            get {
                return this.Items.Count;
            }
        }
        /// <summary>
        /// Unlike AjouteTarif, a null or empty sequence is ignored and null items are skipped
        /// rather than rejected; items are appended as given, with no duplicate check.
        /// </summary>
        public void AjouteItems(IEnumerable<TarificationRepositoryLocalItem> items) {
            if (items.IsNullOrEmpty()) { return; }
            foreach (TarificationRepositoryLocalItem tarificationRepositoryLocalItem in items) {
                if (null != tarificationRepositoryLocalItem) {
                    this.Items.Add(tarificationRepositoryLocalItem);
                }
            }
        }
        public void AjouteTarif(TarifBOWrapper tarifBOWrapper, DateTime dateCreationItem) {
            if (null == tarifBOWrapper) { throw new ArgumentNullException("tarifBOWrapper"); }
            TarificationRepositoryLocalItem tarificationRepositoryLocalItem = new TarificationRepositoryLocalItem(tarifBOWrapper, dateCreationItem);
            this.Items.Add(tarificationRepositoryLocalItem);
        }
        public void Clear() {
            this.Items.Clear();
        }
        public IEnumerable<TarificationRepositoryLocalItem> GetTarifs() {
            return this.Items;
        }

        [Serializable]
        [DebuggerDisplay("TarificationRepositoryLocalItem[DateCreationItem={DateCreationItem} / NombreDeTentativeDeSauvegardeSurServeur={NombreDeTentativeDeSauvegardeSurServeur} / DateDerniereTentativeDeSauvegardeSurServeur={DateDerniereTentativeDeSauvegardeSurServeur}]")]
        public class TarificationRepositoryLocalItem {

            public TarificationRepositoryLocalItem(TarifBOWrapper tarifBOWrapper, DateTime dateCreationItem) {
                if (null == tarifBOWrapper) { throw new ArgumentNullException("tarifBOWrapper"); }
                this.TarifBOWrapper = tarifBOWrapper;
                this.DateCreationItem = dateCreationItem;
                this.NombreDeTentativeDeSauvegardeSurServeur = 0;
                this.DateDerniereTentativeDeSauvegardeSurServeur = null;
            }

            public DateTime DateCreationItem { get; private set; }

            public DateTime? DateDerniereTentativeDeSauvegardeSurServeur { get; private set; }
            public string ResumeErreurDerniereTentativeDeSauvegardeSurServeur { get; private set; }

            public int NombreDeTentativeDeSauvegardeSurServeur { get; private set; }

            public TarifBOWrapper TarifBOWrapper { get; private set; }

            /// <summary>
            /// The summary and date overwrite the previous ones, so only the latest attempt is kept
            /// in detail, while the counter keeps the running total.
            /// </summary>
            public void AjouteTentativeDeSauvegardeSurServeur(string resumeErreurDerniereTentativeDeSauvegardeSurServeur, DateTime dateTentativeDeSauvegardeSurServeur) {
                this.ResumeErreurDerniereTentativeDeSauvegardeSurServeur = resumeErreurDerniereTentativeDeSauvegardeSurServeur;
                this.DateDerniereTentativeDeSauvegardeSurServeur = dateTentativeDeSauvegardeSurServeur;
                this.NombreDeTentativeDeSauvegardeSurServeur++;
            }

            /// <summary>
            /// Age runs from the creation date to maintenant, and the comparisons are strict, so an
            /// item exactly 30 days old or with exactly 20 attempts is kept. Example: at 20 days
            /// with 16 attempts the second test drops it, at 10 days with 16 attempts it is kept,
            /// and at 10 days with 21 attempts the third test drops it.
            /// </summary>
            public bool DoitEtreConserve(DateTime maintenant) {
                TimeSpan age = maintenant - this.DateCreationItem;
                if (30 < age.TotalDays) { return false; }
                if (14 < age.TotalDays && 15 < this.NombreDeTentativeDeSauvegardeSurServeur) { return false; }
                if (20 < this.NombreDeTentativeDeSauvegardeSurServeur) { return false; }
                return true;
            }
        }
    }
}
