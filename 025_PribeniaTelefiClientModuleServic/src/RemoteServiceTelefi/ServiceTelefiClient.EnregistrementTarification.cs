/*
 * Exposes the tarification operations of a remote service contract to client code, most of them in
 * three forms: a blocking call forwarded to the channel, a Begin/End pair over the channel's
 * IAsyncResult pattern, and an event-based XAsync method. The event path runs through
 * ClientBase.InvokeAsync. XAsync boxes its arguments into an object array and caches three
 * delegates in instance fields. InvokeAsync calls OnBeginX, which unpacks the array and calls
 * BeginX; on completion OnEndX calls EndX and wraps the return value in an array, then
 * OnXCompleted raises XCompleted on the synchronization context captured when the call started.
 * The argument order in each array is the contract between XAsync and its OnBeginX.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// userState is handed to InvokeAsync, which carries it untouched into the
        /// InvokeAsyncCompletedEventArgs passed to the completed callback. A caller with several
        /// calls in flight can use it to match each result to its request.
        /// </summary>
        public void PasserSansSuiteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            // Each delegate is created on first use and kept in a field, so later calls on the
            // same client reuse one instance instead of allocating three new delegates per call.
            if ((this.onBeginPasserSansSuiteTarificationDelegate == null)) {
                this.onBeginPasserSansSuiteTarificationDelegate = new BeginOperationDelegate(this.OnBeginPasserSansSuiteTarification);
            }
            // The end delegate is what InvokeAsync calls once the channel signals completion; it
            // turns the typed End result into the object array that InvokeAsync stores as Results.
            if ((this.onEndPasserSansSuiteTarificationDelegate == null)) {
                this.onEndPasserSansSuiteTarificationDelegate = new EndOperationDelegate(this.OnEndPasserSansSuiteTarification);
            }
            // A SendOrPostCallback is needed because InvokeAsync posts completion through an
            // AsyncOperation bound to the SynchronizationContext current at call time. In a UI
            // application the completed handler therefore runs on the UI thread.
            if ((this.onPasserSansSuiteTarificationCompletedDelegate == null)) {
                this.onPasserSansSuiteTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPasserSansSuiteTarificationCompleted);
            }
            // The array order is read back by index in the begin handler: credentials at 0,
            // idTarification at 1. Reordering these elements without changing the handler makes
            // its casts fail at run time.
            base.InvokeAsync(this.onBeginPasserSansSuiteTarificationDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndPasserSansSuiteTarificationDelegate, this.onPasserSansSuiteTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: waits for the reply and returns the Tarif deserialized from it. Service
        /// faults and communication failures surface as exceptions thrown from here, not as event
        /// arguments.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Tarif DemanderPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.DemanderPasserSansSuiteTarification(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half of the IAsyncResult pattern: returns at once, calls callback when the reply
        /// arrives, and exposes asyncState through IAsyncResult.AsyncState. EditorBrowsable
        /// Advanced hides it from default IntelliSense lists, which steers callers toward the
        /// blocking or event forms.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDemanderPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDemanderPasserSansSuiteTarification(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Call it once with the IAsyncResult returned by the matching Begin; it blocks if the call
        /// has not finished yet and rethrows any exception the call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Tarif EndDemanderPasserSansSuiteTarification(System.IAsyncResult result) {
            return base.Channel.EndDemanderPasserSansSuiteTarification(result);
        }
        
        /// <summary>
        /// Adapts InvokeAsync's untyped begin signature to the typed Begin method. The callback and
        /// asyncState here belong to InvokeAsync; the caller's userState travels separately.
        /// </summary>
        private System.IAsyncResult OnBeginDemanderPasserSansSuiteTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the credentials placed first in the array built by
            // DemanderPasserSansSuiteTarificationAsync.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing to long needs a boxed long. For inValues {credentials, 42L} this yields 42;
            // a boxed int in that slot would throw InvalidCastException.
            long idTarification = ((long)(inValues[1]));
            return this.BeginDemanderPasserSansSuiteTarification(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync's completion. An exception thrown by the End call is caught
        /// there and reported as Error in the completed arguments instead of reaching the caller.
        /// </summary>
        private object[] OnEndDemanderPasserSansSuiteTarification(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndDemanderPasserSansSuiteTarification(result);
            // A one-element array, so Results[0] is the returned Tarif; the typed completed event
            // arguments are built from this array.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked through the posted callback. If no handler is attached to the event, the result
        /// and any error are discarded without notice.
        /// </summary>
        private void OnDemanderPasserSansSuiteTarificationCompleted(object state) {
            if ((this.DemanderPasserSansSuiteTarificationCompleted != null)) {
                // The cast holds because InvokeAsync always posts an InvokeAsyncCompletedEventArgs
                // as the callback state.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DemanderPasserSansSuiteTarificationCompleted(this, new DemanderPasserSansSuiteTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passing null as userState is fine for a single call. With several calls in flight,
        /// handlers then cannot tell the results apart.
        /// </summary>
        public void DemanderPasserSansSuiteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.DemanderPasserSansSuiteTarificationAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Returns before the reply arrives; the result is delivered only through
        /// DemanderPasserSansSuiteTarificationCompleted. Attach the handler before calling, or a
        /// fast completion can be missed.
        /// </summary>
        public void DemanderPasserSansSuiteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginDemanderPasserSansSuiteTarificationDelegate == null)) {
                this.onBeginDemanderPasserSansSuiteTarificationDelegate = new BeginOperationDelegate(this.OnBeginDemanderPasserSansSuiteTarification);
            }
            if ((this.onEndDemanderPasserSansSuiteTarificationDelegate == null)) {
                this.onEndDemanderPasserSansSuiteTarificationDelegate = new EndOperationDelegate(this.OnEndDemanderPasserSansSuiteTarification);
            }
            if ((this.onDemanderPasserSansSuiteTarificationCompletedDelegate == null)) {
                this.onDemanderPasserSansSuiteTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDemanderPasserSansSuiteTarificationCompleted);
            }
            // Same element order as the begin handler reads: credentials first, then the boxed
            // identifier.
            base.InvokeAsync(this.onBeginDemanderPasserSansSuiteTarificationDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndDemanderPasserSansSuiteTarificationDelegate, this.onDemanderPasserSansSuiteTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form of the reactivation call; returns the Tarif sent back in the reply, and
        /// failures are thrown as exceptions.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Tarif ReactiverTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.ReactiverTarification(credentials, idTarification);
        }
        
        /// <summary>
        /// Callers of this Begin must pair it with EndReactiverTarification to obtain the Tarif or
        /// observe a failure; without the End call any error goes unseen.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReactiverTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReactiverTarification(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Tarif EndReactiverTarification(System.IAsyncResult result) {
            return base.Channel.EndReactiverTarification(result);
        }
        
        /// <summary>
        /// Reads back the two values boxed by ReactiverTarificationAsync, in the same positions:
        /// credentials, then identifier.
        /// </summary>
        private System.IAsyncResult OnBeginReactiverTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginReactiverTarification(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// The End exception, if any, is captured by InvokeAsync as Error; otherwise Results[0]
        /// holds the reactivated Tarif.
        /// </summary>
        private object[] OnEndReactiverTarification(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndReactiverTarification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the event only when a handler is attached; Results, Error, Cancelled and
        /// UserState are passed through unchanged to the typed arguments.
        /// </summary>
        private void OnReactiverTarificationCompleted(object state) {
            if ((this.ReactiverTarificationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReactiverTarificationCompleted(this, new ReactiverTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void ReactiverTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.ReactiverTarificationAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Three delegates are cached the same way as for the other operations, so each field is
        /// set only once per client instance.
        /// </summary>
        public void ReactiverTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginReactiverTarificationDelegate == null)) {
                this.onBeginReactiverTarificationDelegate = new BeginOperationDelegate(this.OnBeginReactiverTarification);
            }
            if ((this.onEndReactiverTarificationDelegate == null)) {
                this.onEndReactiverTarificationDelegate = new EndOperationDelegate(this.OnEndReactiverTarification);
            }
            if ((this.onReactiverTarificationCompletedDelegate == null)) {
                this.onReactiverTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReactiverTarificationCompleted);
            }
            base.InvokeAsync(this.onBeginReactiverTarificationDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndReactiverTarificationDelegate, this.onReactiverTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form returning an ActionsPossibles object for the given identifier; it takes
        /// the same two inputs as the other per-tarification calls.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.ActionsPossibles GetActionsPossibles(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.GetActionsPossibles(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half for the actions query; asyncState is kept only for the caller and is not sent
        /// to the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActionsPossibles(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetActionsPossibles(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.ActionsPossibles EndGetActionsPossibles(System.IAsyncResult result) {
            return base.Channel.EndGetActionsPossibles(result);
        }
        
        /// <summary>
        /// inValues must be the two-element array from GetActionsPossiblesAsync; a shorter array
        /// would throw IndexOutOfRangeException at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetActionsPossibles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginGetActionsPossibles(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value so the typed completed arguments can find it at position
        /// 0.
        /// </summary>
        private object[] OnEndGetActionsPossibles(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.ActionsPossibles retVal = this.EndGetActionsPossibles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context, so a UI handler can update controls
        /// directly from the event.
        /// </summary>
        private void OnGetActionsPossiblesCompleted(object state) {
            if ((this.GetActionsPossiblesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetActionsPossiblesCompleted(this, new GetActionsPossiblesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetActionsPossiblesAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.GetActionsPossiblesAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Each call starts a separate InvokeAsync operation; overlapping calls are allowed, and
        /// userState is the only thing that tells their completions apart.
        /// </summary>
        public void GetActionsPossiblesAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginGetActionsPossiblesDelegate == null)) {
                this.onBeginGetActionsPossiblesDelegate = new BeginOperationDelegate(this.OnBeginGetActionsPossibles);
            }
            if ((this.onEndGetActionsPossiblesDelegate == null)) {
                this.onEndGetActionsPossiblesDelegate = new EndOperationDelegate(this.OnEndGetActionsPossibles);
            }
            if ((this.onGetActionsPossiblesCompletedDelegate == null)) {
                this.onGetActionsPossiblesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActionsPossiblesCompleted);
            }
            base.InvokeAsync(this.onBeginGetActionsPossiblesDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndGetActionsPossiblesDelegate, this.onGetActionsPossiblesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form of the duplication call; returns the Tarif sent back in the reply.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Tarif DuplicateTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.DuplicateTarification(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half for duplication; the callback runs when the reply arrives, not on the
        /// caller's context.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDuplicateTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDuplicateTarification(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Tarif EndDuplicateTarification(System.IAsyncResult result) {
            return base.Channel.EndDuplicateTarification(result);
        }
        
        /// <summary>
        /// Unpacks credentials and identifier in the same order DuplicateTarificationAsync stored
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginDuplicateTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginDuplicateTarification(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] carries the Tarif returned by the service.
        /// </summary>
        private object[] OnEndDuplicateTarification(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndDuplicateTarification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Only handlers attached when this callback runs receive the result.
        /// </summary>
        private void OnDuplicateTarificationCompleted(object state) {
            if ((this.DuplicateTarificationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DuplicateTarificationCompleted(this, new DuplicateTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DuplicateTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.DuplicateTarificationAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Starts the duplication without blocking; completion is reported through
        /// DuplicateTarificationCompleted.
        /// </summary>
        public void DuplicateTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginDuplicateTarificationDelegate == null)) {
                this.onBeginDuplicateTarificationDelegate = new BeginOperationDelegate(this.OnBeginDuplicateTarification);
            }
            if ((this.onEndDuplicateTarificationDelegate == null)) {
                this.onEndDuplicateTarificationDelegate = new EndOperationDelegate(this.OnEndDuplicateTarification);
            }
            if ((this.onDuplicateTarificationCompletedDelegate == null)) {
                this.onDuplicateTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDuplicateTarificationCompleted);
            }
            base.InvokeAsync(this.onBeginDuplicateTarificationDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndDuplicateTarificationDelegate, this.onDuplicateTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the Tarif to the service, which serializes it. The object passed in is not
        /// updated; the caller must use the returned instance to see any values set by the service.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Tarif SaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif) {
            return base.Channel.SaveTarification(credentials, tarif);
        }
        
        /// <summary>
        /// The tarif is serialized during the Begin call, so later changes to that object by the
        /// caller do not affect the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveTarification(credentials, tarif, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Tarif EndSaveTarification(System.IAsyncResult result) {
            return base.Channel.EndSaveTarification(result);
        }
        
        /// <summary>
        /// Position 1 here holds a Tarif object rather than an identifier, and the cast is a
        /// reference cast. A null element passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginSaveTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Tarif tarif = ((Pribenia.Telefi.Bo.Tarification.Tarif)(inValues[1]));
            return this.BeginSaveTarification(credentials, tarif, callback, asyncState);
        }
        
        /// <summary>
        /// As for the other operations, a failed save shows up as Error in the completed arguments
        /// rather than as a thrown exception.
        /// </summary>
        private object[] OnEndSaveTarification(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndSaveTarification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed arguments are used here because the save returns a Tarif; the operations without a
        /// return value use plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnSaveTarificationCompleted(object state) {
            if ((this.SaveTarificationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveTarificationCompleted(this, new SaveTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif) {
            this.SaveTarificationAsync(credentials, tarif, null);
        }
        
        /// <summary>
        /// Array order is credentials then tarif, matching the indexes read in
        /// OnBeginSaveTarification.
        /// </summary>
        public void SaveTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, object userState) {
            if ((this.onBeginSaveTarificationDelegate == null)) {
                this.onBeginSaveTarificationDelegate = new BeginOperationDelegate(this.OnBeginSaveTarification);
            }
            if ((this.onEndSaveTarificationDelegate == null)) {
                this.onEndSaveTarificationDelegate = new EndOperationDelegate(this.OnEndSaveTarification);
            }
            if ((this.onSaveTarificationCompletedDelegate == null)) {
                this.onSaveTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveTarificationCompleted);
            }
            base.InvokeAsync(this.onBeginSaveTarificationDelegate, new object[] {
                        credentials,
                        tarif}, this.onEndSaveTarificationDelegate, this.onSaveTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other tarification calls, this one identifies the caller with a login string
        /// rather than a Credentials object. It returns nothing; success is shown by the absence of
        /// an exception.
        /// </summary>
        public void SaveAndCompleteTarificationWithNumAffaire(string login, long idTarification, string numAffaire) {
            base.Channel.SaveAndCompleteTarificationWithNumAffaire(login, idTarification, numAffaire);
        }
        
        /// <summary>
        /// Three inputs precede callback and asyncState, so the argument count differs from the
        /// two-input operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveAndCompleteTarificationWithNumAffaire(string login, long idTarification, string numAffaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveAndCompleteTarificationWithNumAffaire(login, idTarification, numAffaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveAndCompleteTarificationWithNumAffaire(System.IAsyncResult result) {
            base.Channel.EndSaveAndCompleteTarificationWithNumAffaire(result);
        }
        
        /// <summary>
        /// Reads three positions, 0 to 2, in the order
        /// SaveAndCompleteTarificationWithNumAffaireAsync stores them: login, identifier,
        /// numAffaire.
        /// </summary>
        private System.IAsyncResult OnBeginSaveAndCompleteTarificationWithNumAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            string numAffaire = ((string)(inValues[2]));
            return this.BeginSaveAndCompleteTarificationWithNumAffaire(login, idTarification, numAffaire, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, so null is handed back to InvokeAsync; the call still goes through
        /// End so that a failure becomes Error.
        /// </summary>
        private object[] OnEndSaveAndCompleteTarificationWithNumAffaire(System.IAsyncResult result) {
            this.EndSaveAndCompleteTarificationWithNumAffaire(result);
            return null;
        }
        
        /// <summary>
        /// Plain AsyncCompletedEventArgs are raised because there is no result; a handler checks
        /// Error and Cancelled to learn the outcome.
        /// </summary>
        private void OnSaveAndCompleteTarificationWithNumAffaireCompleted(object state) {
            if ((this.SaveAndCompleteTarificationWithNumAffaireCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveAndCompleteTarificationWithNumAffaireCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveAndCompleteTarificationWithNumAffaireAsync(string login, long idTarification, string numAffaire) {
            this.SaveAndCompleteTarificationWithNumAffaireAsync(login, idTarification, numAffaire, null);
        }
        
        /// <summary>
        /// The array has three elements, and its order is what
        /// OnBeginSaveAndCompleteTarificationWithNumAffaire depends on.
        /// </summary>
        public void SaveAndCompleteTarificationWithNumAffaireAsync(string login, long idTarification, string numAffaire, object userState) {
            if ((this.onBeginSaveAndCompleteTarificationWithNumAffaireDelegate == null)) {
                this.onBeginSaveAndCompleteTarificationWithNumAffaireDelegate = new BeginOperationDelegate(this.OnBeginSaveAndCompleteTarificationWithNumAffaire);
            }
            if ((this.onEndSaveAndCompleteTarificationWithNumAffaireDelegate == null)) {
                this.onEndSaveAndCompleteTarificationWithNumAffaireDelegate = new EndOperationDelegate(this.OnEndSaveAndCompleteTarificationWithNumAffaire);
            }
            if ((this.onSaveAndCompleteTarificationWithNumAffaireCompletedDelegate == null)) {
                this.onSaveAndCompleteTarificationWithNumAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveAndCompleteTarificationWithNumAffaireCompleted);
            }
            base.InvokeAsync(this.onBeginSaveAndCompleteTarificationWithNumAffaireDelegate, new object[] {
                        login,
                        idTarification,
                        numAffaire}, this.onEndSaveAndCompleteTarificationWithNumAffaireDelegate, this.onSaveAndCompleteTarificationWithNumAffaireCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete with no return value; returning normally means the service reported no
        /// fault.
        /// </summary>
        public void DeleteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            base.Channel.DeleteTarification(credentials, idTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTarification(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteTarification(System.IAsyncResult result) {
            base.Channel.EndDeleteTarification(result);
        }
        
        /// <summary>
        /// Unpacks credentials and identifier from the two-element array built by
        /// DeleteTarificationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginDeleteTarification(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because deletion yields no value; any exception from End is captured by
        /// InvokeAsync.
        /// </summary>
        private object[] OnEndDeleteTarification(System.IAsyncResult result) {
            this.EndDeleteTarification(result);
            return null;
        }
        
        /// <summary>
        /// Success is signalled only by a null Error in the raised arguments.
        /// </summary>
        private void OnDeleteTarificationCompleted(object state) {
            if ((this.DeleteTarificationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteTarificationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.DeleteTarificationAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching and InvokeAsync flow as the other operations, with two boxed
        /// arguments.
        /// </summary>
        public void DeleteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginDeleteTarificationDelegate == null)) {
                this.onBeginDeleteTarificationDelegate = new BeginOperationDelegate(this.OnBeginDeleteTarification);
            }
            if ((this.onEndDeleteTarificationDelegate == null)) {
                this.onEndDeleteTarificationDelegate = new EndOperationDelegate(this.OnEndDeleteTarification);
            }
            if ((this.onDeleteTarificationCompletedDelegate == null)) {
                this.onDeleteTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTarificationCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteTarificationDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndDeleteTarificationDelegate, this.onDeleteTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a single request object and no separate credentials, and returns a List of
        /// EncoursTiers deserialized from the reply.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.EncoursTiers> ListeEncoursTiers(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande) {
            return base.Channel.ListeEncoursTiers(demande);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListeEncoursTiers(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListeEncoursTiers(demande, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.EncoursTiers> EndListeEncoursTiers(System.IAsyncResult result) {
            return base.Channel.EndListeEncoursTiers(result);
        }
        
        /// <summary>
        /// Only index 0 is read, matching the single-element array built by ListeEncoursTiersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListeEncoursTiers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande = ((Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers)(inValues[0]));
            return this.BeginListeEncoursTiers(demande, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list travels as the one element of Results, not as separate entries.
        /// </summary>
        private object[] OnEndListeEncoursTiers(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.EncoursTiers> retVal = this.EndListeEncoursTiers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers get the typed arguments built from Results, Error, Cancelled and UserState,
        /// passed through unchanged.
        /// </summary>
        private void OnListeEncoursTiersCompleted(object state) {
            if ((this.ListeEncoursTiersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListeEncoursTiersCompleted(this, new ListeEncoursTiersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListeEncoursTiersAsync(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande) {
            this.ListeEncoursTiersAsync(demande, null);
        }
        
        /// <summary>
        /// The array holds only demande, so the begin handler reads one position.
        /// </summary>
        public void ListeEncoursTiersAsync(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande, object userState) {
            if ((this.onBeginListeEncoursTiersDelegate == null)) {
                this.onBeginListeEncoursTiersDelegate = new BeginOperationDelegate(this.OnBeginListeEncoursTiers);
            }
            if ((this.onEndListeEncoursTiersDelegate == null)) {
                this.onEndListeEncoursTiersDelegate = new EndOperationDelegate(this.OnEndListeEncoursTiers);
            }
            if ((this.onListeEncoursTiersCompletedDelegate == null)) {
                this.onListeEncoursTiersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListeEncoursTiersCompleted);
            }
            base.InvokeAsync(this.onBeginListeEncoursTiersDelegate, new object[] {
                        demande}, this.onEndListeEncoursTiersDelegate, this.onListeEncoursTiersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Check with no return value: returning normally means the service raised no fault, and a
        /// failure is thrown to the caller.
        /// </summary>
        public void ControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            base.Channel.ControlerAvantTransfertAgence(credentials, idTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginControlerAvantTransfertAgence(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndControlerAvantTransfertAgence(System.IAsyncResult result) {
            base.Channel.EndControlerAvantTransfertAgence(result);
        }
        
        /// <summary>
        /// Unpacks the same two values, in the same order, as the other per-tarification
        /// operations.
        /// </summary>
        private System.IAsyncResult OnBeginControlerAvantTransfertAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginControlerAvantTransfertAgence(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// No value comes back, so the outcome of the check reaches the handler only as Error or no
        /// Error.
        /// </summary>
        private object[] OnEndControlerAvantTransfertAgence(System.IAsyncResult result) {
            this.EndControlerAvantTransfertAgence(result);
            return null;
        }
        
        /// <summary>
        /// Raises plain AsyncCompletedEventArgs; a null Error means the check passed.
        /// </summary>
        private void OnControlerAvantTransfertAgenceCompleted(object state) {
            if ((this.ControlerAvantTransfertAgenceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ControlerAvantTransfertAgenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ControlerAvantTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.ControlerAvantTransfertAgenceAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Queues the check through InvokeAsync and returns at once; completion is reported through
        /// ControlerAvantTransfertAgenceCompleted.
        /// </summary>
        public void ControlerAvantTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginControlerAvantTransfertAgenceDelegate == null)) {
                this.onBeginControlerAvantTransfertAgenceDelegate = new BeginOperationDelegate(this.OnBeginControlerAvantTransfertAgence);
            }
            if ((this.onEndControlerAvantTransfertAgenceDelegate == null)) {
                this.onEndControlerAvantTransfertAgenceDelegate = new EndOperationDelegate(this.OnEndControlerAvantTransfertAgence);
            }
            if ((this.onControlerAvantTransfertAgenceCompletedDelegate == null)) {
                this.onControlerAvantTransfertAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnControlerAvantTransfertAgenceCompleted);
            }
            base.InvokeAsync(this.onBeginControlerAvantTransfertAgenceDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndControlerAvantTransfertAgenceDelegate, this.onControlerAvantTransfertAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking transfer call returning a RetourPreconisation from the reply; failures are
        /// thrown as exceptions.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation TransfertToAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.TransfertToAgence(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half of the transfer; the callback fires once the reply is available.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTransfertToAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTransfertToAgence(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginTransfertToAgence; it returns the
        /// RetourPreconisation or rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndTransfertToAgence(System.IAsyncResult result) {
            return base.Channel.EndTransfertToAgence(result);
        }
    }
}
