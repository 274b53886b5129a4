/*
 * Forwards a group of remote service operations to the WCF channel that ClientBase maintains, in
 * three styles: a blocking call, a Begin/End pair, and an XxxAsync method paired with an
 * XxxCompleted event. For the event style, XxxAsync caches three delegates in instance fields on
 * first use. It passes them to ClientBase.InvokeAsync with the arguments packed by position into
 * an object array. ClientBase calls OnBeginXxx to unpack that array, then OnEndXxx to wrap the
 * result in a one-element array, then posts OnXxxCompleted to the captured synchronization
 * context, which raises the event.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Runs inside ClientBase.InvokeAsync as the begin step for TransfertToAgence. It reads
        /// arguments purely by position: index 0 must hold the credentials and index 1 the
        /// tarification id, the same order TransfertToAgenceAsync uses to pack them. If that order
        /// is swapped on one side, these casts throw InvalidCastException before any request is
        /// sent.
        /// </summary>
        private System.IAsyncResult OnBeginTransfertToAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing to long succeeds only when the boxed value is itself a long. It works
            // because TransfertToAgenceAsync declares a long parameter, so a value such as 42
            // arrives boxed as 42L rather than as an int.
            long idTarification = ((long)(inValues[1]));
            return this.BeginTransfertToAgence(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Runs as the end step once the remote call has finished. EndTransfertToAgence rethrows
        /// any transport or service failure, and ClientBase catches it and reports it through the
        /// event's Error instead of letting it escape. On success the RetourPreconisation is placed
        /// at index 0, so a completed handler finds it at Results[0].
        /// </summary>
        private object[] OnEndTransfertToAgence(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.RetourPreconisation retVal = this.EndTransfertToAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by ClientBase through the SendOrPostCallback to the context captured when the
        /// call started. For a call started on a UI thread, this runs back on that thread and
        /// handlers may update controls directly. The state object is the
        /// InvokeAsyncCompletedEventArgs that ClientBase built for this call.
        /// </summary>
        private void OnTransfertToAgenceCompleted(object state) {
            // With no subscriber attached, the outcome of the call, including any error, is simply
            // dropped; nothing is kept for later retrieval.
            if ((this.TransfertToAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Repackages the generic arguments into the operation-specific type so handlers
                // get a typed result. Results is passed as the raw object array; when the call
                // failed it is null and the exception sits in Error.
                this.TransfertToAgenceCompleted(this, new TransfertToAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with no user state. Every call made this way reports a null UserState,
        /// so a handler cannot tell two overlapping calls apart; use the other overload with a
        /// token when several may be in flight.
        /// </summary>
        public void TransfertToAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.TransfertToAgenceAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued; the outcome is delivered only through
        /// TransfertToAgenceCompleted. userState comes back unchanged in the event arguments so a
        /// handler can match a reply to its request.
        /// </summary>
        public void TransfertToAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            // The three delegates are created on the first call and kept in fields for the life of
            // this client instance, so later calls reuse them instead of allocating new ones each
            // time.
            if ((this.onBeginTransfertToAgenceDelegate == null)) {
                this.onBeginTransfertToAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginTransfertToAgence);
            }
            if ((this.onEndTransfertToAgenceDelegate == null)) {
                this.onEndTransfertToAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndTransfertToAgence);
            }
            if ((this.onTransfertToAgenceCompletedDelegate == null)) {
                this.onTransfertToAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransfertToAgenceCompleted);
            }
            // The order of this array is the contract with OnBeginTransfertToAgence, which reads
            // credentials from index 0 and idTarification from index 1. Any added parameter must
            // take the same position on both sides.
            this.InvokeAsync(this.onBeginTransfertToAgenceDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndTransfertToAgenceDelegate, this.onTransfertToAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits until the service answers, and faults or
        /// communication failures surface as exceptions thrown from this call.
        /// </summary>
        public Pribenia.Telefi.Bo.Application.MajReferentiel GetDatesMajReferentiels() {
            return base.Channel.GetDatesMajReferentiels();
        }

        /// <summary>
        /// The EditorBrowsable setting hides this method from default IntelliSense listings, but it
        /// stays public. The returned IAsyncResult must later be passed to
        /// EndGetDatesMajReferentiels on this same client to get the result or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDatesMajReferentiels(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDatesMajReferentiels(callback, asyncState);
        }

        /// <summary>
        /// Completes the call started by BeginGetDatesMajReferentiels. Any failure of the remote
        /// call is thrown from here rather than from the Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Application.MajReferentiel EndGetDatesMajReferentiels(System.IAsyncResult result) {
            return base.Channel.EndGetDatesMajReferentiels(result);
        }
        
        /// <summary>
        /// The operation takes no arguments, so inValues is never read; that is why
        /// GetDatesMajReferentielsAsync can pass null in its place.
        /// </summary>
        private System.IAsyncResult OnBeginGetDatesMajReferentiels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDatesMajReferentiels(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array, so a completed handler finds the
        /// MajReferentiel at Results[0].
        /// </summary>
        private object[] OnEndGetDatesMajReferentiels(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Application.MajReferentiel retVal = this.EndGetDatesMajReferentiels(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Casts the posted state and raises GetDatesMajReferentielsCompleted only when a handler
        /// is attached, the same relay used for every operation in this class.
        /// </summary>
        private void OnGetDatesMajReferentielsCompleted(object state) {
            if ((this.GetDatesMajReferentielsCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDatesMajReferentielsCompleted(this, new GetDatesMajReferentielsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call without a user state, which leaves UserState null in the completed
        /// event.
        /// </summary>
        public void GetDatesMajReferentielsAsync() {
            this.GetDatesMajReferentielsAsync(null);
        }
        
        /// <summary>
        /// Sets up the cached delegates on first use, then queues the call. The method returns
        /// before the service is contacted, and the result arrives only through
        /// GetDatesMajReferentielsCompleted.
        /// </summary>
        public void GetDatesMajReferentielsAsync(object userState) {
            if ((this.onBeginGetDatesMajReferentielsDelegate == null)) {
                this.onBeginGetDatesMajReferentielsDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetDatesMajReferentiels);
            }
            if ((this.onEndGetDatesMajReferentielsDelegate == null)) {
                this.onEndGetDatesMajReferentielsDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetDatesMajReferentiels);
            }
            if ((this.onGetDatesMajReferentielsCompletedDelegate == null)) {
                this.onGetDatesMajReferentielsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDatesMajReferentielsCompleted);
            }
            // null is passed as the argument array because OnBeginGetDatesMajReferentiels ignores
            // it.
            this.InvokeAsync(this.onBeginGetDatesMajReferentielsDelegate, null, this.onEndGetDatesMajReferentielsDelegate, this.onGetDatesMajReferentielsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// langIso is forwarded as given, with no check on the client side; an empty or null value
        /// reaches the service as is, and the service decides how to interpret it.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> FindAllParametre(string langIso) {
            return base.Channel.FindAllParametre(langIso);
        }
        
        /// <summary>
        /// Starts the lookup without blocking. The Begin/End pattern captures no synchronization
        /// context, so code in callback must marshal to the UI thread itself before touching UI
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllParametre(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllParametre(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginFindAllParametre. It returns the list or
        /// throws the failure raised by the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> EndFindAllParametre(System.IAsyncResult result) {
            return base.Channel.EndFindAllParametre(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0, the only slot FindAllParametreAsync fills. A non-string
        /// value there would throw InvalidCastException, while null passes the cast and is sent to
        /// the service as is.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllParametre(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllParametre(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The parameter list becomes Results[0] of the completed event arguments; if
        /// EndFindAllParametre throws, no array is produced and the error travels in Error instead.
        /// </summary>
        private object[] OnEndFindAllParametre(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> retVal = this.EndFindAllParametre(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllParametreCompleted on the context captured when the call started, if
        /// anyone is listening.
        /// </summary>
        private void OnFindAllParametreCompleted(object state) {
            if ((this.FindAllParametreCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllParametreCompleted(this, new FindAllParametreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument form, equivalent to passing null as userState.
        /// </summary>
        public void FindAllParametreAsync(string langIso) {
            this.FindAllParametreAsync(langIso, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup and queued invocation as the other Async starters,
        /// with langIso carried alone in a one-element array.
        /// </summary>
        public void FindAllParametreAsync(string langIso, object userState) {
            if ((this.onBeginFindAllParametreDelegate == null)) {
                this.onBeginFindAllParametreDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllParametre);
            }
            if ((this.onEndFindAllParametreDelegate == null)) {
                this.onEndFindAllParametreDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllParametre);
            }
            if ((this.onFindAllParametreCompletedDelegate == null)) {
                this.onFindAllParametreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllParametreCompleted);
            }
            // langIso must stay at index 0 to match what OnBeginFindAllParametre reads.
            this.InvokeAsync(this.onBeginFindAllParametreDelegate, new object[] {
                        langIso}, this.onEndFindAllParametreDelegate, this.onFindAllParametreCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the segment list for the given language code; failures are thrown as
        /// exceptions on the calling thread.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> FindAllSegment(string langIso) {
            return base.Channel.FindAllSegment(langIso);
        }
        
        /// <summary>
        /// Non-blocking start of the segment lookup; pair every call with one EndFindAllSegment
        /// call using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSegment(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSegment(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the segment call has finished, then returns the list or rethrows its
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> EndFindAllSegment(System.IAsyncResult result) {
            return base.Channel.EndFindAllSegment(result);
        }
        
        /// <summary>
        /// Unpacks langIso from index 0. The array comes from FindAllSegmentAsync and holds only
        /// that one value.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSegment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllSegment(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// If EndFindAllSegment throws here, ClientBase turns the exception into the event's Error
        /// and no list is delivered.
        /// </summary>
        private object[] OnEndFindAllSegment(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> retVal = this.EndFindAllSegment(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Relays completion to FindAllSegmentCompleted subscribers; without subscribers the
        /// segment list is discarded.
        /// </summary>
        private void OnFindAllSegmentCompleted(object state) {
            if ((this.FindAllSegmentCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllSegmentCompleted(this, new FindAllSegmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the segment lookup with a null user state.
        /// </summary>
        public void FindAllSegmentAsync(string langIso) {
            this.FindAllSegmentAsync(langIso, null);
        }
        
        /// <summary>
        /// Each operation keeps its own three delegate fields, so a segment call and a parameter
        /// call can be in flight together without sharing any state in this class.
        /// </summary>
        public void FindAllSegmentAsync(string langIso, object userState) {
            if ((this.onBeginFindAllSegmentDelegate == null)) {
                this.onBeginFindAllSegmentDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllSegment);
            }
            if ((this.onEndFindAllSegmentDelegate == null)) {
                this.onEndFindAllSegmentDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllSegment);
            }
            if ((this.onFindAllSegmentCompletedDelegate == null)) {
                this.onFindAllSegmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSegmentCompleted);
            }
            // The one-element array carries langIso to OnBeginFindAllSegment at index 0.
            this.InvokeAsync(this.onBeginFindAllSegmentDelegate, new object[] {
                        langIso}, this.onEndFindAllSegmentDelegate, this.onFindAllSegmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the SeuilTauxVR list for langIso, with the same calling contract as
        /// the other lookups filtered by language.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> FindAllSeuilTauxVR(string langIso) {
            return base.Channel.FindAllSeuilTauxVR(langIso);
        }
        
        /// <summary>
        /// Non-blocking start; the IAsyncResult returned here is the only handle for collecting the
        /// SeuilTauxVR list later.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSeuilTauxVR(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSeuilTauxVR(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> EndFindAllSeuilTauxVR(System.IAsyncResult result) {
            return base.Channel.EndFindAllSeuilTauxVR(result);
        }
        
        /// <summary>
        /// Casts index 0 back to string. The array is built by FindAllSeuilTauxVRAsync with langIso
        /// as its only element.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSeuilTauxVR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllSeuilTauxVR(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The returned list, or null if the service sent none, ends up at Results[0] for the
        /// completed handler.
        /// </summary>
        private object[] OnEndFindAllSeuilTauxVR(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> retVal = this.EndFindAllSeuilTauxVR(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllSeuilTauxVRCompleted with the outcome, including cancellation and the
        /// caller's user state, when a handler is attached.
        /// </summary>
        private void OnFindAllSeuilTauxVRCompleted(object state) {
            if ((this.FindAllSeuilTauxVRCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllSeuilTauxVRCompleted(this, new FindAllSeuilTauxVRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllSeuilTauxVRAsync(string langIso) {
            this.FindAllSeuilTauxVRAsync(langIso, null);
        }
        
        /// <summary>
        /// Queues the SeuilTauxVR lookup; the delegates are built once and then reused by every
        /// later call on this client.
        /// </summary>
        public void FindAllSeuilTauxVRAsync(string langIso, object userState) {
            if ((this.onBeginFindAllSeuilTauxVRDelegate == null)) {
                this.onBeginFindAllSeuilTauxVRDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllSeuilTauxVR);
            }
            if ((this.onEndFindAllSeuilTauxVRDelegate == null)) {
                this.onEndFindAllSeuilTauxVRDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllSeuilTauxVR);
            }
            if ((this.onFindAllSeuilTauxVRCompletedDelegate == null)) {
                this.onFindAllSeuilTauxVRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSeuilTauxVRCompleted);
            }
            // Index 0 of this array is where OnBeginFindAllSeuilTauxVR expects langIso.
            this.InvokeAsync(this.onBeginFindAllSeuilTauxVRDelegate, new object[] {
                        langIso}, this.onEndFindAllSeuilTauxVRDelegate, this.onFindAllSeuilTauxVRCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no parameters and returns the server environment value as a plain string; nothing
        /// here parses or checks it.
        /// </summary>
        public string GetEnvironnementServeur() {
            return base.Channel.GetEnvironnementServeur();
        }

        /// <summary>
        /// Non-blocking start of the environment query; only EndGetEnvironnementServeur with this
        /// result yields the string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEnvironnementServeur(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEnvironnementServeur(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetEnvironnementServeur(System.IAsyncResult result) {
            return base.Channel.EndGetEnvironnementServeur(result);
        }

        /// <summary>
        /// No arguments to unpack; inValues is null when the call is started from
        /// GetEnvironnementServeurAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetEnvironnementServeur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetEnvironnementServeur(callback, asyncState);
        }

        /// <summary>
        /// A null string from the service arrives as Results[0] == null with Error also null, which
        /// a handler must tell apart from a failed call, where Error is set.
        /// </summary>
        private object[] OnEndGetEnvironnementServeur(System.IAsyncResult result) {
            string retVal = this.EndGetEnvironnementServeur(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards completion to GetEnvironnementServeurCompleted on the captured context when a
        /// handler is attached.
        /// </summary>
        private void OnGetEnvironnementServeurCompleted(object state) {
            if ((this.GetEnvironnementServeurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEnvironnementServeurCompleted(this, new GetEnvironnementServeurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetEnvironnementServeurAsync() {
            this.GetEnvironnementServeurAsync(null);
        }

        /// <summary>
        /// Lazily builds the delegates, then queues the environment query; the result comes through
        /// GetEnvironnementServeurCompleted.
        /// </summary>
        public void GetEnvironnementServeurAsync(object userState) {
            if ((this.onBeginGetEnvironnementServeurDelegate == null)) {
                this.onBeginGetEnvironnementServeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetEnvironnementServeur);
            }
            if ((this.onEndGetEnvironnementServeurDelegate == null)) {
                this.onEndGetEnvironnementServeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetEnvironnementServeur);
            }
            if ((this.onGetEnvironnementServeurCompletedDelegate == null)) {
                this.onGetEnvironnementServeurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEnvironnementServeurCompleted);
            }
            // null stands for the argument array since the operation has no inputs.
            this.InvokeAsync(this.onBeginGetEnvironnementServeurDelegate, null, this.onEndGetEnvironnementServeurDelegate, this.onGetEnvironnementServeurCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the Erreur list for langIso; any failure in fetching it is itself
        /// thrown as an exception here.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> FindAllErreur(string langIso) {
            return base.Channel.FindAllErreur(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllErreur(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllErreur(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> EndFindAllErreur(System.IAsyncResult result) {
            return base.Channel.EndFindAllErreur(result);
        }
        
        /// <summary>
        /// Reads the language code from index 0, the slot FindAllErreurAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllErreur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllErreur(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The Erreur list is exposed to handlers at Results[0].
        /// </summary>
        private object[] OnEndFindAllErreur(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> retVal = this.EndFindAllErreur(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllErreurCompleted only if a handler is attached; otherwise the list and any
        /// error are dropped.
        /// </summary>
        private void OnFindAllErreurCompleted(object state) {
            if ((this.FindAllErreurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllErreurCompleted(this, new FindAllErreurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllErreurAsync(string langIso) {
            this.FindAllErreurAsync(langIso, null);
        }
        
        /// <summary>
        /// Starts the Erreur lookup asynchronously, caching the three delegates on first use.
        /// </summary>
        public void FindAllErreurAsync(string langIso, object userState) {
            if ((this.onBeginFindAllErreurDelegate == null)) {
                this.onBeginFindAllErreurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllErreur);
            }
            if ((this.onEndFindAllErreurDelegate == null)) {
                this.onEndFindAllErreurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllErreur);
            }
            if ((this.onFindAllErreurCompletedDelegate == null)) {
                this.onFindAllErreurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllErreurCompleted);
            }
            this.InvokeAsync(this.onBeginFindAllErreurDelegate, new object[] {
                        langIso}, this.onEndFindAllErreurDelegate, this.onFindAllErreurCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no language parameter and returns plain strings rather than business objects.
        /// </summary>
        public System.Collections.Generic.List<string> FindAllLangue() {
            return base.Channel.FindAllLangue();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllLangue(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllLangue(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndFindAllLangue(System.IAsyncResult result) {
            return base.Channel.EndFindAllLangue(result);
        }
        
        /// <summary>
        /// The operation has no inputs, so inValues is ignored and may be null.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllLangue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllLangue(callback, asyncState);
        }
        
        /// <summary>
        /// The string list is boxed into the one-element array like every other result here.
        /// </summary>
        private object[] OnEndFindAllLangue(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndFindAllLangue(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllLangueCompleted with the typed arguments when subscribed.
        /// </summary>
        private void OnFindAllLangueCompleted(object state) {
            if ((this.FindAllLangueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllLangueCompleted(this, new FindAllLangueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllLangueAsync() {
            this.FindAllLangueAsync(null);
        }
        
        /// <summary>
        /// Queues the language list call and returns at once; the answer arrives through
        /// FindAllLangueCompleted.
        /// </summary>
        public void FindAllLangueAsync(object userState) {
            if ((this.onBeginFindAllLangueDelegate == null)) {
                this.onBeginFindAllLangueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllLangue);
            }
            if ((this.onEndFindAllLangueDelegate == null)) {
                this.onEndFindAllLangueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllLangue);
            }
            if ((this.onFindAllLangueCompletedDelegate == null)) {
                this.onFindAllLangueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllLangueCompleted);
            }
            // No argument array is needed, so null is passed.
            this.InvokeAsync(this.onBeginFindAllLangueDelegate, null, this.onEndFindAllLangueDelegate, this.onFindAllLangueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of CodeLibelle entries for langIso; the parameter is forwarded without
        /// any client-side check.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllCodeLangue(string langIso) {
            return base.Channel.FindAllCodeLangue(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCodeLangue(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCodeLangue(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> EndFindAllCodeLangue(System.IAsyncResult result) {
            return base.Channel.EndFindAllCodeLangue(result);
        }
        
        /// <summary>
        /// Index 0 holds langIso as packed by FindAllCodeLangueAsync; null passes the cast and is
        /// sent as is.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCodeLangue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllCodeLangue(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The CodeLibelle list travels to the handler as Results[0].
        /// </summary>
        private object[] OnEndFindAllCodeLangue(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> retVal = this.EndFindAllCodeLangue(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Relays the outcome to FindAllCodeLangueCompleted when a handler is attached.
        /// </summary>
        private void OnFindAllCodeLangueCompleted(object state) {
            if ((this.FindAllCodeLangueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCodeLangueCompleted(this, new FindAllCodeLangueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllCodeLangueAsync(string langIso) {
            this.FindAllCodeLangueAsync(langIso, null);
        }
        
        /// <summary>
        /// Same lazy setup and queued call as the other language-filtered lookups.
        /// </summary>
        public void FindAllCodeLangueAsync(string langIso, object userState) {
            if ((this.onBeginFindAllCodeLangueDelegate == null)) {
                this.onBeginFindAllCodeLangueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllCodeLangue);
            }
            if ((this.onEndFindAllCodeLangueDelegate == null)) {
                this.onEndFindAllCodeLangueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllCodeLangue);
            }
            if ((this.onFindAllCodeLangueCompletedDelegate == null)) {
                this.onFindAllCodeLangueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCodeLangueCompleted);
            }
            // langIso is the single element read back by OnBeginFindAllCodeLangue.
            this.InvokeAsync(this.onBeginFindAllCodeLangueDelegate, new object[] {
                        langIso}, this.onEndFindAllCodeLangueDelegate, this.onFindAllCodeLangueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the Civilite list for langIso, with failures thrown to the caller.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> FindAllCivilite(string langIso) {
            return base.Channel.FindAllCivilite(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCivilite(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCivilite(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> EndFindAllCivilite(System.IAsyncResult result) {
            return base.Channel.EndFindAllCivilite(result);
        }
        
        /// <summary>
        /// Casts index 0 to string; the array comes from FindAllCiviliteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCivilite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllCivilite(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The Civilite list ends up at Results[0] of the completed arguments.
        /// </summary>
        private object[] OnEndFindAllCivilite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> retVal = this.EndFindAllCivilite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllCiviliteCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnFindAllCiviliteCompleted(object state) {
            if ((this.FindAllCiviliteCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCiviliteCompleted(this, new FindAllCiviliteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllCiviliteAsync(string langIso) {
            this.FindAllCiviliteAsync(langIso, null);
        }
        
        /// <summary>
        /// Builds the delegates on first use and queues the Civilite lookup.
        /// </summary>
        public void FindAllCiviliteAsync(string langIso, object userState) {
            if ((this.onBeginFindAllCiviliteDelegate == null)) {
                this.onBeginFindAllCiviliteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllCivilite);
            }
            if ((this.onEndFindAllCiviliteDelegate == null)) {
                this.onEndFindAllCiviliteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllCivilite);
            }
            if ((this.onFindAllCiviliteCompletedDelegate == null)) {
                this.onFindAllCiviliteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCiviliteCompleted);
            }
            this.InvokeAsync(this.onBeginFindAllCiviliteDelegate, new object[] {
                        langIso}, this.onEndFindAllCiviliteDelegate, this.onFindAllCiviliteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of every Agence with no filter parameter; the call waits for the full
        /// list.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> FindAllAgence() {
            return base.Channel.FindAllAgence();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllAgence(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllAgence(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> EndFindAllAgence(System.IAsyncResult result) {
            return base.Channel.EndFindAllAgence(result);
        }
        
        /// <summary>
        /// No inputs, so inValues is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllAgence(callback, asyncState);
        }
        
        /// <summary>
        /// The Agence list becomes Results[0] for FindAllAgenceCompleted handlers.
        /// </summary>
        private object[] OnEndFindAllAgence(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> retVal = this.EndFindAllAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards completion, error or cancellation to FindAllAgenceCompleted subscribers.
        /// </summary>
        private void OnFindAllAgenceCompleted(object state) {
            if ((this.FindAllAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllAgenceCompleted(this, new FindAllAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllAgenceAsync() {
            this.FindAllAgenceAsync(null);
        }
        
        /// <summary>
        /// Queues the unfiltered Agence lookup; the method returns before the service replies.
        /// </summary>
        public void FindAllAgenceAsync(object userState) {
            if ((this.onBeginFindAllAgenceDelegate == null)) {
                this.onBeginFindAllAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllAgence);
            }
            if ((this.onEndFindAllAgenceDelegate == null)) {
                this.onEndFindAllAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllAgence);
            }
            if ((this.onFindAllAgenceCompletedDelegate == null)) {
                this.onFindAllAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllAgenceCompleted);
            }
            // null argument array, because OnBeginFindAllAgence reads nothing from it.
            this.InvokeAsync(this.onBeginFindAllAgenceDelegate, null, this.onEndFindAllAgenceDelegate, this.onFindAllAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of every Reseau, taking no parameters.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> FindAllReseaux() {
            return base.Channel.FindAllReseaux();
        }
        
        /// <summary>
        /// Non-blocking start; pair it with EndFindAllReseaux on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllReseaux(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllReseaux(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> EndFindAllReseaux(System.IAsyncResult result) {
            return base.Channel.EndFindAllReseaux(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation has no inputs.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllReseaux(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllReseaux(callback, asyncState);
        }
        
        /// <summary>
        /// The Reseau list is placed at Results[0] for the completed handler.
        /// </summary>
        private object[] OnEndFindAllReseaux(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> retVal = this.EndFindAllReseaux(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllReseauxCompleted only when a handler is attached.
        /// </summary>
        private void OnFindAllReseauxCompleted(object state) {
            if ((this.FindAllReseauxCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllReseauxCompleted(this, new FindAllReseauxCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the one-argument overload with null, like the other parameterless Async starters
        /// in this class.
        /// </summary>
        public void FindAllReseauxAsync() {
            this.FindAllReseauxAsync(null);
        }
    }
}
