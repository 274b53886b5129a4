/*
 * WCF client proxy members for several searches on IServiceTelefi that return lists of TarifList,
 * each offered as a blocking call, a Begin/End pair and an event-based Async method. Blocking and
 * Begin/End members forward straight to the channel that ClientBase opens. Async methods pack
 * their arguments into an object array and pass ClientBase.InvokeAsync three cached delegates. The
 * first unpacks the array by position and calls Begin, the second calls End and packs the out
 * count and the list into a result array, and the third raises the matching Completed event.
 * Packing and unpacking positions must stay in step, and paged variants put count before the list.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Event-based entry point: returns at once, and the outcome arrives later through a
        /// Completed event carrying userState, so callers can tell overlapping requests apart. Each
        /// of the three delegates is built on first use and then reused for every later call on
        /// this client instance.
        /// </summary>
        public void FindTarificationTransfereeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, object userState) {
            // Creating the delegate only when the field is still null avoids allocating a new
            // delegate on every call; later calls reuse the same instance.
            if ((this.onBeginFindTarificationTransfereeConcessionDelegate == null)) {
                this.onBeginFindTarificationTransfereeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationTransfereeConcession);
            }
            if ((this.onEndFindTarificationTransfereeConcessionDelegate == null)) {
                this.onEndFindTarificationTransfereeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationTransfereeConcession);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the asynchronous operation it creates, so the event handler runs on the
            // synchronization context captured when the call started.
            if ((this.onFindTarificationTransfereeConcessionCompletedDelegate == null)) {
                this.onFindTarificationTransfereeConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationTransfereeConcessionCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the reply arrives, then posts the completion callback with the results, any error
            // and userState. The array order here is the contract the begin delegate reads by
            // index.
            base.InvokeAsync(this.onBeginFindTarificationTransfereeConcessionDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        affaireIntegreeParWeb,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationTransfereeConcessionDelegate, this.onFindTarificationTransfereeConcessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged search: waits on the channel for the reply and returns the page of
        /// TarifList, with the service's count written to the out parameter. An exception from the
        /// channel surfaces directly to the caller here, unlike the Async form, which reports it
        /// through the event.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeConcessionPaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationTransfereeConcessionPaginee(out count, credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Starts the paged search on the channel without blocking; callback fires when the reply
        /// is ready and asyncState is handed back through the IAsyncResult. Marked Advanced so
        /// editors hide it from ordinary completion lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationTransfereeConcessionPaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationTransfereeConcessionPaginee(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginFindTarificationTransfereeConcessionPaginee, returning
        /// the list and the count through out. The IAsyncResult must be the one that Begin
        /// returned; any fault from the service is thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeConcessionPaginee(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationTransfereeConcessionPaginee(out count, result);
        }
        
        /// <summary>
        /// Begin delegate used by InvokeAsync: rebuilds the eleven typed arguments from the object
        /// array by position. Nullable values come back through unboxing casts, so a null slot
        /// yields a Nullable without a value rather than failing.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationTransfereeConcessionPaginee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            // orderAsc, page and pageSize are plain value types, so their casts throw if the slot
            // is null or holds another type. Example: swapping page and pageSize in the packing
            // array would still cast cleanly but request page 20 of size 1 instead of page 1 of
            // size 20.
            bool orderAsc = ((bool)(inValues[8]));
            int page = ((int)(inValues[9]));
            int pageSize = ((int)(inValues[10]));
            // Goes through the public Begin member rather than the channel directly, so both paths
            // share one forwarding point.
            return this.BeginFindTarificationTransfereeConcessionPaginee(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate used by InvokeAsync: completes the call and returns its outputs as an
        /// object array that becomes the Results of the completed event.
        /// </summary>
        private object[] OnEndFindTarificationTransfereeConcessionPaginee(System.IAsyncResult result) {
            long count;
            // Starts count at the default for long, 0; the End call then overwrites it through
            // out.
            count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationTransfereeConcessionPaginee(out count, result);
            // Count goes at index 0 and the list at index 1; the event args built from e.Results
            // receive this layout, so both must agree.
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync. state is the InvokeAsyncCompletedEventArgs
        /// that ClientBase prepared, holding results, error, cancellation flag and userState.
        /// </summary>
        private void OnFindTarificationTransfereeConcessionPagineeCompleted(object state) {
            // With no subscriber the results and any error are simply dropped; nothing is raised
            // or thrown.
            if ((this.FindTarificationTransfereeConcessionPagineeCompleted != null)) {
                // The cast succeeds because ClientBase only posts this callback with its own
                // completed-event args.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps the raw result array in the operation's own event args and raises the
                // event with this client as sender; Error is carried in the args, not thrown.
                this.FindTarificationTransfereeConcessionPagineeCompleted(this, new FindTarificationTransfereeConcessionPagineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot distinguish
        /// concurrent calls made through it.
        /// </summary>
        public void FindTarificationTransfereeConcessionPagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationTransfereeConcessionPagineeAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, null);
        }
        
        /// <summary>
        /// Event-based paged search; same lazy delegate setup as the other Async methods, with page
        /// and pageSize added to the packed arguments.
        /// </summary>
        public void FindTarificationTransfereeConcessionPagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationTransfereeConcessionPagineeDelegate == null)) {
                this.onBeginFindTarificationTransfereeConcessionPagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationTransfereeConcessionPaginee);
            }
            if ((this.onEndFindTarificationTransfereeConcessionPagineeDelegate == null)) {
                this.onEndFindTarificationTransfereeConcessionPagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationTransfereeConcessionPaginee);
            }
            if ((this.onFindTarificationTransfereeConcessionPagineeCompletedDelegate == null)) {
                this.onFindTarificationTransfereeConcessionPagineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationTransfereeConcessionPagineeCompleted);
            }
            // Eleven values, with page at index 9 and pageSize at index 10, matching the indices
            // read in OnBeginFindTarificationTransfereeConcessionPaginee.
            base.InvokeAsync(this.onBeginFindTarificationTransfereeConcessionPagineeDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        affaireIntegreeParWeb,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationTransfereeConcessionPagineeDelegate, this.onFindTarificationTransfereeConcessionPagineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking non-paged agency search: forwards to the channel and returns the whole list;
        /// there is no out count in this variant.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeAgence(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationTransfereeAgence(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc);
        }
        
        /// <summary>
        /// Non-blocking start of the agency search on the channel; callback and asyncState flow
        /// back through the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationTransfereeAgence(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationTransfereeAgence(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the agency search and returns the list; takes no out count, unlike the paged
        /// forms, and rethrows any service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeAgence(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationTransfereeAgence(result);
        }
        
        /// <summary>
        /// Unpacks nine arguments; here listCodeService sits at index 1 right after credentials, so
        /// a List&lt;string&gt; cast there fails if the array order drifts.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationTransfereeAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[1]));
            string statut = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            System.Nullable<System.DateTime> dateDebutModification = ((System.Nullable<System.DateTime>)(inValues[4]));
            System.Nullable<System.DateTime> dateFinModification = ((System.Nullable<System.DateTime>)(inValues[5]));
            string noAffaire = ((string)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            bool orderAsc = ((bool)(inValues[8]));
            return this.BeginFindTarificationTransfereeAgence(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Only one output exists, so the result array has a single element: the list at index 0.
        /// </summary>
        private object[] OnEndFindTarificationTransfereeAgence(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationTransfereeAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationTransfereeAgenceCompleted when someone is subscribed, forwarding
        /// results, error, cancellation and userState from ClientBase's args.
        /// </summary>
        private void OnFindTarificationTransfereeAgenceCompleted(object state) {
            if ((this.FindTarificationTransfereeAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationTransfereeAgenceCompleted(this, new FindTarificationTransfereeAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with null userState; forwards every argument unchanged to the full Async
        /// method.
        /// </summary>
        public void FindTarificationTransfereeAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc) {
            this.FindTarificationTransfereeAgenceAsync(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Event-based agency search: caches the three delegates on first use and hands ClientBase
        /// nine packed arguments.
        /// </summary>
        public void FindTarificationTransfereeAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, object userState) {
            if ((this.onBeginFindTarificationTransfereeAgenceDelegate == null)) {
                this.onBeginFindTarificationTransfereeAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationTransfereeAgence);
            }
            if ((this.onEndFindTarificationTransfereeAgenceDelegate == null)) {
                this.onEndFindTarificationTransfereeAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationTransfereeAgence);
            }
            if ((this.onFindTarificationTransfereeAgenceCompletedDelegate == null)) {
                this.onFindTarificationTransfereeAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationTransfereeAgenceCompleted);
            }
            // Nine values in the order OnBeginFindTarificationTransfereeAgence reads them:
            // credentials at 0 through orderAsc at 8.
            base.InvokeAsync(this.onBeginFindTarificationTransfereeAgenceDelegate, new object[] {
                        credentials,
                        listCodeService,
                        statut,
                        codeConcession,
                        dateDebutModification,
                        dateFinModification,
                        noAffaire,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationTransfereeAgenceDelegate, this.onFindTarificationTransfereeAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged agency search: returns one page of TarifList and writes the service's
        /// count to the out parameter.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationTransfereeAgencePaginee(out count, credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Starts the paged agency search on the channel without blocking; the outputs are
        /// collected later by the matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationTransfereeAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationTransfereeAgencePaginee(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the paged agency search, yielding the list and the count through out; the
        /// IAsyncResult must come from the matching Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeAgencePaginee(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationTransfereeAgencePaginee(out count, result);
        }
        
        /// <summary>
        /// Rebuilds eleven arguments by position: listCodeService at 1, orderAsc at 8, page at 9,
        /// pageSize at 10.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationTransfereeAgencePaginee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[1]));
            string statut = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            System.Nullable<System.DateTime> dateDebutModification = ((System.Nullable<System.DateTime>)(inValues[4]));
            System.Nullable<System.DateTime> dateFinModification = ((System.Nullable<System.DateTime>)(inValues[5]));
            string noAffaire = ((string)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            bool orderAsc = ((bool)(inValues[8]));
            int page = ((int)(inValues[9]));
            // pageSize is unboxed to int; a boxed long or a null in this slot would throw
            // InvalidCastException or NullReferenceException here.
            int pageSize = ((int)(inValues[10]));
            return this.BeginFindTarificationTransfereeAgencePaginee(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Turns the End call's two outputs into the result array consumed by the completed event.
        /// </summary>
        private object[] OnEndFindTarificationTransfereeAgencePaginee(System.IAsyncResult result) {
            long count;
            // count begins at 0, the default for long, and End replaces it through out.
            count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationTransfereeAgencePaginee(out count, result);
            // Same layout as the other paged searches: count first, then the list.
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationTransfereeAgencePagineeCompleted with a typed wrapper over
        /// e.Results, only when a handler is attached.
        /// </summary>
        private void OnFindTarificationTransfereeAgencePagineeCompleted(object state) {
            if ((this.FindTarificationTransfereeAgencePagineeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationTransfereeAgencePagineeCompleted(this, new FindTarificationTransfereeAgencePagineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload of the paged agency Async search.
        /// </summary>
        public void FindTarificationTransfereeAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationTransfereeAgencePagineeAsync(credentials, listCodeService, statut, codeConcession, dateDebutModification, dateFinModification, noAffaire, orderProperty, orderAsc, page, pageSize, null);
        }
        
        /// <summary>
        /// Event-based paged agency search; shares the lazy delegate caching used by every Async
        /// method here.
        /// </summary>
        public void FindTarificationTransfereeAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationTransfereeAgencePagineeDelegate == null)) {
                this.onBeginFindTarificationTransfereeAgencePagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationTransfereeAgencePaginee);
            }
            if ((this.onEndFindTarificationTransfereeAgencePagineeDelegate == null)) {
                this.onEndFindTarificationTransfereeAgencePagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationTransfereeAgencePaginee);
            }
            if ((this.onFindTarificationTransfereeAgencePagineeCompletedDelegate == null)) {
                this.onFindTarificationTransfereeAgencePagineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationTransfereeAgencePagineeCompleted);
            }
            // Eleven values, listCodeService second and pageSize last, matching
            // OnBeginFindTarificationTransfereeAgencePaginee index for index.
            base.InvokeAsync(this.onBeginFindTarificationTransfereeAgencePagineeDelegate, new object[] {
                        credentials,
                        listCodeService,
                        statut,
                        codeConcession,
                        dateDebutModification,
                        dateFinModification,
                        noAffaire,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationTransfereeAgencePagineeDelegate, this.onFindTarificationTransfereeAgencePagineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged project search with fifteen inputs; returns a page of TarifList and the
        /// service's count through out.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgenceByProjet(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnCoursAgenceByProjet(out count, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Non-blocking start of the project search; the fifteen inputs pass straight through to
        /// the channel with callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursAgenceByProjet(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnCoursAgenceByProjet(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the project search started by the matching Begin, returning the list and
        /// writing count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgenceByProjet(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnCoursAgenceByProjet(out count, result);
        }
        
        /// <summary>
        /// Unpacks fifteen arguments. Many neighbouring slots are strings (statut, contractant,
        /// siren, codeConcession), so a reordering in the packing array would cast without error
        /// and silently send values to the wrong filters.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursAgenceByProjet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            // In this operation listCodeService sits at index 8, after idTarification, not at
            // index 1 as in the agency searches.
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            string codeGroupe = ((string)(inValues[9]));
            string idProjet = ((string)(inValues[10]));
            string orderProperty = ((string)(inValues[11]));
            bool orderAsc = ((bool)(inValues[12]));
            // page and pageSize occupy the last two slots, 13 and 14.
            int page = ((int)(inValues[13]));
            int pageSize = ((int)(inValues[14]));
            return this.BeginFindTarificationEnCoursAgenceByProjet(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the two-element result array for the project search completion.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursAgenceByProjet(System.IAsyncResult result) {
            long count;
            // count starts at 0, the default for long, before End fills it.
            count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursAgenceByProjet(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationEnCoursAgenceByProjetCompleted when subscribed, passing
        /// ClientBase's results, error, cancellation flag and userState into the typed args.
        /// </summary>
        private void OnFindTarificationEnCoursAgenceByProjetCompleted(object state) {
            if ((this.FindTarificationEnCoursAgenceByProjetCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursAgenceByProjetCompleted(this, new FindTarificationEnCoursAgenceByProjetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState and otherwise forwards all fifteen arguments.
        /// </summary>
        public void FindTarificationEnCoursAgenceByProjetAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnCoursAgenceByProjetAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, null);
        }
        
        /// <summary>
        /// Event-based project search: same lazy creation of begin, end and completion delegates,
        /// then a single InvokeAsync call.
        /// </summary>
        public void FindTarificationEnCoursAgenceByProjetAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationEnCoursAgenceByProjetDelegate == null)) {
                this.onBeginFindTarificationEnCoursAgenceByProjetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnCoursAgenceByProjet);
            }
            if ((this.onEndFindTarificationEnCoursAgenceByProjetDelegate == null)) {
                this.onEndFindTarificationEnCoursAgenceByProjetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnCoursAgenceByProjet);
            }
            if ((this.onFindTarificationEnCoursAgenceByProjetCompletedDelegate == null)) {
                this.onFindTarificationEnCoursAgenceByProjetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursAgenceByProjetCompleted);
            }
            // Fifteen values; index order here defines what
            // OnBeginFindTarificationEnCoursAgenceByProjet reads, from credentials at 0 to
            // pageSize at 14.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursAgenceByProjetDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        siren,
                        codeConcession,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        listCodeService,
                        codeGroupe,
                        idProjet,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnCoursAgenceByProjetDelegate, this.onFindTarificationEnCoursAgenceByProjetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged search taking the same fifteen inputs as
        /// FindTarificationEnCoursAgenceByProjet but calling a different channel operation; returns
        /// the page and writes the count through out.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgenceByProjet(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnEtudeAgenceByProjet(out count, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Non-blocking start of this search on the channel; outputs are retrieved by
        /// EndFindTarificationEnEtudeAgenceByProjet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAgenceByProjet(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAgenceByProjet(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by the matching Begin; returns the list, sets count, and
        /// rethrows any service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgenceByProjet(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAgenceByProjet(out count, result);
        }
        
        /// <summary>
        /// Begin delegate: reconstructs the fifteen arguments from the array in the same positions
        /// as the EnCours variant.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAgenceByProjet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            // listCodeService at index 8, between idTarification and codeGroupe.
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            string codeGroupe = ((string)(inValues[9]));
            string idProjet = ((string)(inValues[10]));
            string orderProperty = ((string)(inValues[11]));
            bool orderAsc = ((bool)(inValues[12]));
            int page = ((int)(inValues[13]));
            int pageSize = ((int)(inValues[14]));
            return this.BeginFindTarificationEnEtudeAgenceByProjet(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Packs count at index 0 and the list at index 1 for the completed event.
        /// </summary>
        private object[] OnEndFindTarificationEnEtudeAgenceByProjet(System.IAsyncResult result) {
            long count;
            count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAgenceByProjet(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationEnEtudeAgenceByProjetCompleted only when a handler is attached;
        /// errors travel in the args rather than being thrown.
        /// </summary>
        private void OnFindTarificationEnEtudeAgenceByProjetCompleted(object state) {
            if ((this.FindTarificationEnEtudeAgenceByProjetCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAgenceByProjetCompleted(this, new FindTarificationEnEtudeAgenceByProjetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload; forwards all fifteen arguments to the Async overload that takes
        /// userState.
        /// </summary>
        public void FindTarificationEnEtudeAgenceByProjetAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnEtudeAgenceByProjetAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, null);
        }
    }
}
