/*
 * Exposes part of a remote service contract to client code, usually in three calling styles per
 * operation: a blocking method that forwards straight to the channel, a Begin/End pair that wraps
 * the channel's asynchronous pattern, and an event-based Async method with a Completed event. The
 * event-based path runs through the base class InvokeAsync. The public Async method packs its
 * arguments into an object array. A private OnBegin method unpacks them by position and calls
 * Begin, a private OnEnd method calls End and wraps any result in an array, and a private
 * OnCompleted method turns that array into typed event arguments. The three delegates of each
 * operation live in instance fields, are built on first use, and are then reused by later calls on
 * the same client.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the authentication call
        /// finishes. It normally runs on the synchronization context captured when the Async method
        /// was called, for example the UI thread of a client application. The state argument is the
        /// InvokeAsyncCompletedEventArgs built by the base class, which is why the cast below is
        /// needed.
        /// </summary>
        private void OnAuthenticateUserWithClientApplicationInformationsCompleted(object state) {
            // The event is read when this callback runs, not when the call started. With no
            // subscriber at that moment, the outcome is dropped without notice, including any
            // exception held in Error.
            if ((this.AuthenticateUserWithClientApplicationInformationsCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results holds the array returned by the end delegate and is not filled when
                // the End call threw. e.UserState is whatever the caller passed as userState, so
                // one handler can tell concurrent calls apart.
                this.AuthenticateUserWithClientApplicationInformationsCompleted(this, new AuthenticateUserWithClientApplicationInformationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers see UserState == null for every call started
        /// through this overload.
        /// </summary>
        public void AuthenticateUserWithClientApplicationInformationsAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations) {
            this.AuthenticateUserWithClientApplicationInformationsAsync(credentials, clientApplicationInformations, null);
        }
        
        /// <summary>
        /// Starts the authentication without blocking and returns as soon as InvokeAsync has begun
        /// the call. The outcome arrives only through the
        /// AuthenticateUserWithClientApplicationInformationsCompleted event.
        /// </summary>
        public void AuthenticateUserWithClientApplicationInformationsAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations, object userState) {
            // Each delegate is created once per client instance and cached in its field, so
            // repeated calls do not allocate new delegates.
            if ((this.onBeginAuthenticateUserWithClientApplicationInformationsDelegate == null)) {
                this.onBeginAuthenticateUserWithClientApplicationInformationsDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAuthenticateUserWithClientApplicationInformations);
            }
            if ((this.onEndAuthenticateUserWithClientApplicationInformationsDelegate == null)) {
                this.onEndAuthenticateUserWithClientApplicationInformationsDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAuthenticateUserWithClientApplicationInformations);
            }
            // The completion delegate is what the base class posts back to the captured context,
            // so handlers run there rather than on the I/O thread.
            if ((this.onAuthenticateUserWithClientApplicationInformationsCompletedDelegate == null)) {
                this.onAuthenticateUserWithClientApplicationInformationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserWithClientApplicationInformationsCompleted);
            }
            // The begin delegate receives this array as inValues, so the order credentials then
            // client information must match the order in which it reads them.
            base.InvokeAsync(this.onBeginAuthenticateUserWithClientApplicationInformationsDelegate, new object[] {
                        credentials,
                        clientApplicationInformations}, this.onEndAuthenticateUserWithClientApplicationInformationsDelegate, this.onAuthenticateUserWithClientApplicationInformationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: waits on the channel until the service replies, then returns its list
        /// unchanged. Communication errors and service faults propagate to the caller as
        /// exceptions.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> FindAllFraisGage(string langIso) {
            return base.Channel.FindAllFraisGage(langIso);
        }
        
        /// <summary>
        /// EditorBrowsable(Advanced) hides this Begin/End pair from IntelliSense when advanced
        /// members are filtered, which leaves the synchronous and event-based forms as the visible
        /// ones.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllFraisGage(string langIso, System.AsyncCallback callback, object asyncState) {
            // Returns the channel's IAsyncResult. That same object must be passed once to
            // EndFindAllFraisGage to obtain the list or the exception.
            return base.Channel.BeginFindAllFraisGage(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the call has not finished yet and rethrows any failure raised by the
        /// operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> EndFindAllFraisGage(System.IAsyncResult result) {
            return base.Channel.EndFindAllFraisGage(result);
        }
        
        /// <summary>
        /// Adapter required by InvokeAsync. For example, FindAllFraisGageAsync("fr", 7) packs
        /// {"fr"}, so inValues[0] is "fr" and BeginFindAllFraisGage("fr", callback, asyncState)
        /// starts with the base class's callback and state, not with the caller's 7.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllFraisGage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast assumes the packing done in FindAllFraisGageAsync. A null language code
            // passes through, because (string)null does not throw.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllFraisGage(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Called by the base class once the operation completes. If EndFindAllFraisGage throws,
        /// the base class catches the exception and reports it through e.Error instead of letting
        /// it reach the caller.
        /// </summary>
        private object[] OnEndFindAllFraisGage(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> retVal = this.EndFindAllFraisGage(result);
            // Wrapping the list in a one-element array is the shape InvokeAsync expects. This
            // array becomes e.Results in OnFindAllFraisGageCompleted.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the captured context. It reads the outcome from the base class args and
        /// raises FindAllFraisGageCompleted only when someone is subscribed.
        /// </summary>
        private void OnFindAllFraisGageCompleted(object state) {
            if ((this.FindAllFraisGageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Hands the one-element result array, the error, the cancel flag and the caller's
                // state to FindAllFraisGageCompletedEventArgs unchanged.
                this.FindAllFraisGageCompleted(this, new FindAllFraisGageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A null userState is passed, so every call through this overload looks the same to the
        /// completed handler.
        /// </summary>
        public void FindAllFraisGageAsync(string langIso) {
            this.FindAllFraisGageAsync(langIso, null);
        }
        
        /// <summary>
        /// Starts the lookup without blocking. The list comes back only through
        /// FindAllFraisGageCompleted, and e.Error should be checked before using the result.
        /// </summary>
        public void FindAllFraisGageAsync(string langIso, object userState) {
            if ((this.onBeginFindAllFraisGageDelegate == null)) {
                this.onBeginFindAllFraisGageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllFraisGage);
            }
            if ((this.onEndFindAllFraisGageDelegate == null)) {
                this.onEndFindAllFraisGageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllFraisGage);
            }
            if ((this.onFindAllFraisGageCompletedDelegate == null)) {
                this.onFindAllFraisGageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllFraisGageCompleted);
            }
            // For example, FindAllFraisGageAsync("fr", "a") followed by
            // FindAllFraisGageAsync("nl", "b") may complete in either order. The handler tells the
            // two lists apart through e.UserState, which is "a" or "b".
            base.InvokeAsync(this.onBeginFindAllFraisGageDelegate, new object[] {
                        langIso}, this.onEndFindAllFraisGageDelegate, this.onFindAllFraisGageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns nothing. Success is signalled only by the absence of an exception from the
        /// channel.
        /// </summary>
        public void CreerRenouvelerAccesClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            base.Channel.CreerRenouvelerAccesClient(credentials, tarifIdentifiant);
        }
        
        /// <summary>
        /// Begin half of the channel's asynchronous pattern for access creation or renewal. Because
        /// the operation has no return value, the matching End call is still required, both to
        /// finish the call and to surface failures.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreerRenouvelerAccesClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreerRenouvelerAccesClient(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Returns void, but rethrows any failure raised by the operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreerRenouvelerAccesClient(System.IAsyncResult result) {
            base.Channel.EndCreerRenouvelerAccesClient(result);
        }
        
        /// <summary>
        /// Reads credentials from index 0 and the tariff identifier from index 1, which is the
        /// order CreerRenouvelerAccesClientAsync packs them in. Swapping that order on one side
        /// only would make these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCreerRenouvelerAccesClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginCreerRenouvelerAccesClient(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no return value.
        /// OnCreerRenouvelerAccesClientCompleted never reads e.Results, so the null is never
        /// indexed.
        /// </summary>
        private object[] OnEndCreerRenouvelerAccesClient(System.IAsyncResult result) {
            this.EndCreerRenouvelerAccesClient(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback for a void operation. It raises the event only when a handler is
        /// attached.
        /// </summary>
        private void OnCreerRenouvelerAccesClientCompleted(object state) {
            if ((this.CreerRenouvelerAccesClientCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough here because there is no result to
                // carry. A failed call raises this same event with e.Error set, so handlers must
                // check e.Error to tell failure from success.
                this.CreerRenouvelerAccesClientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreerRenouvelerAccesClientAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.CreerRenouvelerAccesClientAsync(credentials, tarifIdentifiant, null);
        }
        
        /// <summary>
        /// Starts the creation or renewal without blocking. The caller learns of success or failure
        /// only from CreerRenouvelerAccesClientCompleted.
        /// </summary>
        public void CreerRenouvelerAccesClientAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginCreerRenouvelerAccesClientDelegate == null)) {
                this.onBeginCreerRenouvelerAccesClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginCreerRenouvelerAccesClient);
            }
            if ((this.onEndCreerRenouvelerAccesClientDelegate == null)) {
                this.onEndCreerRenouvelerAccesClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndCreerRenouvelerAccesClient);
            }
            if ((this.onCreerRenouvelerAccesClientCompletedDelegate == null)) {
                this.onCreerRenouvelerAccesClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreerRenouvelerAccesClientCompleted);
            }
            // Positions 0 and 1 of this array are what OnBeginCreerRenouvelerAccesClient reads
            // back. Keep both sides in the same order.
            base.InvokeAsync(this.onBeginCreerRenouvelerAccesClientDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndCreerRenouvelerAccesClientDelegate, this.onCreerRenouvelerAccesClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no return value. A null commentaire is forwarded to the channel as
        /// is.
        /// </summary>
        public void EnvoyerMailRelanceClient(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire) {
            base.Channel.EnvoyerMailRelanceClient(login, tarifIdentifiant, commentaire);
        }
        
        /// <summary>
        /// Begin half of the reminder-mail operation. Three inputs travel with the call, ahead of
        /// the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoyerMailRelanceClient(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoyerMailRelanceClient(login, tarifIdentifiant, commentaire, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginEnvoyerMailRelanceClient and rethrows any failure
        /// raised by the operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnvoyerMailRelanceClient(System.IAsyncResult result) {
            base.Channel.EndEnvoyerMailRelanceClient(result);
        }
        
        /// <summary>
        /// Unpacks three values in the order EnvoyerMailRelanceClientAsync packed them: credentials
        /// at 0, tariff identifier at 1 and comment at 2.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoyerMailRelanceClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials login = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            // A null comment survives the round trip, since casting null to string does not throw.
            string commentaire = ((string)(inValues[2]));
            return this.BeginEnvoyerMailRelanceClient(login, tarifIdentifiant, commentaire, callback, asyncState);
        }
        
        /// <summary>
        /// Null result, because the operation has no return value. The completed handler ignores
        /// e.Results.
        /// </summary>
        private object[] OnEndEnvoyerMailRelanceClient(System.IAsyncResult result) {
            this.EndEnvoyerMailRelanceClient(result);
            return null;
        }
        
        /// <summary>
        /// Raises EnvoyerMailRelanceClientCompleted on the captured context. With no subscriber,
        /// the outcome, including any error, is discarded.
        /// </summary>
        private void OnEnvoyerMailRelanceClientCompleted(object state) {
            if ((this.EnvoyerMailRelanceClientCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Only the error, cancel flag and caller state are reported.
                this.EnvoyerMailRelanceClientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void EnvoyerMailRelanceClientAsync(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire) {
            this.EnvoyerMailRelanceClientAsync(login, tarifIdentifiant, commentaire, null);
        }
        
        /// <summary>
        /// Starts the reminder without blocking. The three arguments are packed below in the order
        /// the begin adapter expects.
        /// </summary>
        public void EnvoyerMailRelanceClientAsync(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire, object userState) {
            if ((this.onBeginEnvoyerMailRelanceClientDelegate == null)) {
                this.onBeginEnvoyerMailRelanceClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEnvoyerMailRelanceClient);
            }
            if ((this.onEndEnvoyerMailRelanceClientDelegate == null)) {
                this.onEndEnvoyerMailRelanceClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEnvoyerMailRelanceClient);
            }
            if ((this.onEnvoyerMailRelanceClientCompletedDelegate == null)) {
                this.onEnvoyerMailRelanceClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoyerMailRelanceClientCompleted);
            }
            // For example, EnvoyerMailRelanceClientAsync(c, t, "note", s) packs {c, t, "note"}.
            // OnBeginEnvoyerMailRelanceClient then reads "note" back from index 2, and the handler
            // later receives s as e.UserState.
            base.InvokeAsync(this.onBeginEnvoyerMailRelanceClientDelegate, new object[] {
                        login,
                        tarifIdentifiant,
                        commentaire}, this.onEndEnvoyerMailRelanceClientDelegate, this.onEnvoyerMailRelanceClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the Stream produced by the channel unchanged. This class neither reads nor
        /// disposes it.
        /// </summary>
        public System.IO.Stream ObtenirJustificatifsClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.ObtenirJustificatifsClient(credentials, tarifIdentifiant);
        }
        
        /// <summary>
        /// Begin half of the proof-document download. The Stream is obtained later from
        /// EndObtenirJustificatifsClient.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenirJustificatifsClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtenirJustificatifsClient(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the channel's Stream once the call completes, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndObtenirJustificatifsClient(System.IAsyncResult result) {
            return base.Channel.EndObtenirJustificatifsClient(result);
        }
        
        /// <summary>
        /// Reads credentials from index 0 and the tariff identifier from index 1, matching
        /// ObtenirJustificatifsClientAsync.
        /// </summary>
        private System.IAsyncResult OnBeginObtenirJustificatifsClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginObtenirJustificatifsClient(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the stream in the result array without reading it. The completed handler therefore
        /// receives the same Stream object the channel returned.
        /// </summary>
        private object[] OnEndObtenirJustificatifsClient(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndObtenirJustificatifsClient(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base class args into ObtenirJustificatifsClientCompletedEventArgs. It does
        /// so only when a handler is attached, so with no subscriber the stream is never handed to
        /// anyone.
        /// </summary>
        private void OnObtenirJustificatifsClientCompleted(object state) {
            if ((this.ObtenirJustificatifsClientCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenirJustificatifsClientCompleted(this, new ObtenirJustificatifsClientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ObtenirJustificatifsClientAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.ObtenirJustificatifsClientAsync(credentials, tarifIdentifiant, null);
        }
        
        /// <summary>
        /// Starts the download without blocking. The stream arrives through
        /// ObtenirJustificatifsClientCompleted.
        /// </summary>
        public void ObtenirJustificatifsClientAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginObtenirJustificatifsClientDelegate == null)) {
                this.onBeginObtenirJustificatifsClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginObtenirJustificatifsClient);
            }
            if ((this.onEndObtenirJustificatifsClientDelegate == null)) {
                this.onEndObtenirJustificatifsClientDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndObtenirJustificatifsClient);
            }
            if ((this.onObtenirJustificatifsClientCompletedDelegate == null)) {
                this.onObtenirJustificatifsClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenirJustificatifsClientCompleted);
            }
            // Argument order: credentials first, tariff identifier second, as read back in
            // OnBeginObtenirJustificatifsClient.
            base.InvokeAsync(this.onBeginObtenirJustificatifsClientDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndObtenirJustificatifsClientDelegate, this.onObtenirJustificatifsClientCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the service's ResultatControleContrat unchanged. This client
        /// does not inspect the result, so the caller must read it to learn the outcome.
        /// </summary>
        public Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat DemanderArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.DemanderArchivage(credentials, tarifIdentifiant);
        }
        
        /// <summary>
        /// Begin half of the archiving request. The result object is obtained from
        /// EndDemanderArchivage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDemanderArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDemanderArchivage(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the result object once the call completes, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat EndDemanderArchivage(System.IAsyncResult result) {
            return base.Channel.EndDemanderArchivage(result);
        }
        
        /// <summary>
        /// Reads credentials from index 0 and the tariff identifier from index 1, as packed by
        /// DemanderArchivageAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDemanderArchivage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginDemanderArchivage(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array becomes e.Results for DemanderArchivageCompletedEventArgs.
        /// </summary>
        private object[] OnEndDemanderArchivage(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat retVal = this.EndDemanderArchivage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context and raises DemanderArchivageCompleted only when someone is
        /// subscribed.
        /// </summary>
        private void OnDemanderArchivageCompleted(object state) {
            if ((this.DemanderArchivageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.DemanderArchivageCompleted(this, new DemanderArchivageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DemanderArchivageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.DemanderArchivageAsync(credentials, tarifIdentifiant, null);
        }
        
        /// <summary>
        /// Starts the archiving request without blocking. Its result object arrives through
        /// DemanderArchivageCompleted.
        /// </summary>
        public void DemanderArchivageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginDemanderArchivageDelegate == null)) {
                this.onBeginDemanderArchivageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginDemanderArchivage);
            }
            if ((this.onEndDemanderArchivageDelegate == null)) {
                this.onEndDemanderArchivageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndDemanderArchivage);
            }
            if ((this.onDemanderArchivageCompletedDelegate == null)) {
                this.onDemanderArchivageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDemanderArchivageCompleted);
            }
            // Argument order must match OnBeginDemanderArchivage: credentials, then tariff
            // identifier.
            base.InvokeAsync(this.onBeginDemanderArchivageDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndDemanderArchivageDelegate, this.onDemanderArchivageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. The isValid flag is sent alongside the identifiers, and the service's
        /// ResultatValidationArchivage is returned unchanged.
        /// </summary>
        public Pribenia.Telefi.Bo.Dematerialisation.ResultatValidationArchivage ValiderDemandeArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid) {
            return base.Channel.ValiderDemandeArchivage(credentials, tarifIdentifiant, isValid);
        }
        
        /// <summary>
        /// Begin half of the validation call. It carries the same three inputs as the blocking
        /// form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValiderDemandeArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValiderDemandeArchivage(credentials, tarifIdentifiant, isValid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the validation result once the call completes, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Dematerialisation.ResultatValidationArchivage EndValiderDemandeArchivage(System.IAsyncResult result) {
            return base.Channel.EndValiderDemandeArchivage(result);
        }
        
        /// <summary>
        /// Unpacks credentials at 0, the tariff identifier at 1 and the flag at 2, in the order
        /// ValiderDemandeArchivageAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginValiderDemandeArchivage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            // isValid was boxed when it was placed in the object array, and this cast unboxes it.
            // The value packed by ValiderDemandeArchivageAsync is a bool, which is why this cast
            // succeeds.
            bool isValid = ((bool)(inValues[2]));
            return this.BeginValiderDemandeArchivage(credentials, tarifIdentifiant, isValid, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array becomes e.Results for
        /// ValiderDemandeArchivageCompletedEventArgs.
        /// </summary>
        private object[] OnEndValiderDemandeArchivage(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Dematerialisation.ResultatValidationArchivage retVal = this.EndValiderDemandeArchivage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ValiderDemandeArchivageCompleted on the captured context, provided a handler is
        /// attached.
        /// </summary>
        private void OnValiderDemandeArchivageCompleted(object state) {
            if ((this.ValiderDemandeArchivageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ValiderDemandeArchivageCompleted(this, new ValiderDemandeArchivageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ValiderDemandeArchivageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid) {
            this.ValiderDemandeArchivageAsync(credentials, tarifIdentifiant, isValid, null);
        }
        
        /// <summary>
        /// Starts the validation without blocking. The result arrives through
        /// ValiderDemandeArchivageCompleted.
        /// </summary>
        public void ValiderDemandeArchivageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid, object userState) {
            if ((this.onBeginValiderDemandeArchivageDelegate == null)) {
                this.onBeginValiderDemandeArchivageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginValiderDemandeArchivage);
            }
            if ((this.onEndValiderDemandeArchivageDelegate == null)) {
                this.onEndValiderDemandeArchivageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndValiderDemandeArchivage);
            }
            if ((this.onValiderDemandeArchivageCompletedDelegate == null)) {
                this.onValiderDemandeArchivageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValiderDemandeArchivageCompleted);
            }
            // For example, ValiderDemandeArchivageAsync(c, t, false) packs {c, t, false}. The
            // boxed false is unboxed at index 2 and reaches BeginValiderDemandeArchivage
            // unchanged, so true and false travel the same path.
            base.InvokeAsync(this.onBeginValiderDemandeArchivageDelegate, new object[] {
                        credentials,
                        tarifIdentifiant,
                        isValid}, this.onEndValiderDemandeArchivageDelegate, this.onValiderDemandeArchivageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that looks up a message by its string identifier. A null or unknown
        /// emailId is passed to the service as is.
        /// </summary>
        public Pribenia.Telefi.Bo.Messagerie.EmailLight ObtenirEmailLight(Pribenia.Telefi.Bo.Credentials credentials, string emailId) {
            return base.Channel.ObtenirEmailLight(credentials, emailId);
        }
        
        /// <summary>
        /// Begin half of the lookup. It shares its inputs with BeginObtenirEmail and differs only
        /// in the type End returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenirEmailLight(Pribenia.Telefi.Bo.Credentials credentials, string emailId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtenirEmailLight(credentials, emailId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the EmailLight once the call completes, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Messagerie.EmailLight EndObtenirEmailLight(System.IAsyncResult result) {
            return base.Channel.EndObtenirEmailLight(result);
        }
        
        /// <summary>
        /// Reads credentials from index 0 and emailId from index 1, as packed by
        /// ObtenirEmailLightAsync.
        /// </summary>
        private System.IAsyncResult OnBeginObtenirEmailLight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string emailId = ((string)(inValues[1]));
            return this.BeginObtenirEmailLight(credentials, emailId, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array becomes e.Results for ObtenirEmailLightCompletedEventArgs.
        /// </summary>
        private object[] OnEndObtenirEmailLight(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Messagerie.EmailLight retVal = this.EndObtenirEmailLight(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ObtenirEmailLightCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnObtenirEmailLightCompleted(object state) {
            if ((this.ObtenirEmailLightCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenirEmailLightCompleted(this, new ObtenirEmailLightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ObtenirEmailLightAsync(Pribenia.Telefi.Bo.Credentials credentials, string emailId) {
            this.ObtenirEmailLightAsync(credentials, emailId, null);
        }
        
        /// <summary>
        /// Starts the lookup without blocking. Results arrive through ObtenirEmailLightCompleted.
        /// </summary>
        public void ObtenirEmailLightAsync(Pribenia.Telefi.Bo.Credentials credentials, string emailId, object userState) {
            if ((this.onBeginObtenirEmailLightDelegate == null)) {
                this.onBeginObtenirEmailLightDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginObtenirEmailLight);
            }
            if ((this.onEndObtenirEmailLightDelegate == null)) {
                this.onEndObtenirEmailLightDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndObtenirEmailLight);
            }
            if ((this.onObtenirEmailLightCompletedDelegate == null)) {
                this.onObtenirEmailLightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenirEmailLightCompleted);
            }
            // Argument order must match OnBeginObtenirEmailLight: credentials, then emailId.
            base.InvokeAsync(this.onBeginObtenirEmailLightDelegate, new object[] {
                        credentials,
                        emailId}, this.onEndObtenirEmailLightDelegate, this.onObtenirEmailLightCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with the same inputs as ObtenirEmailLight. It returns the service's Email
        /// object unchanged.
        /// </summary>
        public Pribenia.Telefi.Bo.Messagerie.Email ObtenirEmail(Pribenia.Telefi.Bo.Credentials credentials, string emailId) {
            return base.Channel.ObtenirEmail(credentials, emailId);
        }
        
        /// <summary>
        /// Begin half of the full lookup. The Email is obtained from EndObtenirEmail.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenirEmail(Pribenia.Telefi.Bo.Credentials credentials, string emailId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtenirEmail(credentials, emailId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Email once the call completes, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Messagerie.Email EndObtenirEmail(System.IAsyncResult result) {
            return base.Channel.EndObtenirEmail(result);
        }
        
        /// <summary>
        /// Reads credentials from index 0 and emailId from index 1, as packed by ObtenirEmailAsync.
        /// </summary>
        private System.IAsyncResult OnBeginObtenirEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string emailId = ((string)(inValues[1]));
            return this.BeginObtenirEmail(credentials, emailId, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element array becomes e.Results for ObtenirEmailCompletedEventArgs.
        /// </summary>
        private object[] OnEndObtenirEmail(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Messagerie.Email retVal = this.EndObtenirEmail(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ObtenirEmailCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnObtenirEmailCompleted(object state) {
            if ((this.ObtenirEmailCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenirEmailCompleted(this, new ObtenirEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ObtenirEmailAsync(Pribenia.Telefi.Bo.Credentials credentials, string emailId) {
            this.ObtenirEmailAsync(credentials, emailId, null);
        }
        
        /// <summary>
        /// Starts the full lookup without blocking. The Email arrives through
        /// ObtenirEmailCompleted.
        /// </summary>
        public void ObtenirEmailAsync(Pribenia.Telefi.Bo.Credentials credentials, string emailId, object userState) {
            if ((this.onBeginObtenirEmailDelegate == null)) {
                this.onBeginObtenirEmailDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginObtenirEmail);
            }
            if ((this.onEndObtenirEmailDelegate == null)) {
                this.onEndObtenirEmailDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndObtenirEmail);
            }
            if ((this.onObtenirEmailCompletedDelegate == null)) {
                this.onObtenirEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenirEmailCompleted);
            }
            // Argument order must match OnBeginObtenirEmail: credentials, then emailId.
            base.InvokeAsync(this.onBeginObtenirEmailDelegate, new object[] {
                        credentials,
                        emailId}, this.onEndObtenirEmailDelegate, this.onObtenirEmailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. It sends the request object and returns the service's
        /// ResultatNecessiteQuestionnaireSante unchanged.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.ResultatNecessiteQuestionnaireSante NecessiteQuestionnaireSante(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande) {
            return base.Channel.NecessiteQuestionnaireSante(credentials, demande);
        }
        
        /// <summary>
        /// Starts the check on the channel and returns at once. The returned IAsyncResult must be
        /// given back to the channel's matching End method to finish the call and observe its
        /// result or exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNecessiteQuestionnaireSante(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNecessiteQuestionnaireSante(credentials, demande, callback, asyncState);
        }
    }
}
