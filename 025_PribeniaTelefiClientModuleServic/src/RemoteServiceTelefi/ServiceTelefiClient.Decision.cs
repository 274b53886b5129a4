/*
 * Forwards each call to the remote IServiceTelefi operations (ObtenirBicDepuisIban,
 * AfficherSynthese and its variant, LecturePrecoComplete, GetListEnquete, AjouterEnquete,
 * GetListDecision, AjouterDecision, GetCodificationDecision, InitFichierExcelRisque) through the
 * channel that ClientBase manages. An operation can have up to three shapes: a synchronous method
 * that calls Channel directly, a Begin/End pair that exposes the channel's IAsyncResult pattern,
 * and an event-based XxxAsync method. On the event-based path, XxxAsync hands boxed arguments to
 * ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx to start the call and OnEndXxx to collect
 * the result into an object array, then posts OnXxxCompleted, which raises XxxCompleted with typed
 * event args. The three delegates each operation needs for that path are created on first use and
 * cached in fields on the client instance.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>, Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi {
        /// <summary>
        /// Starts the remote call and returns at once without waiting for the reply. The
        /// IAsyncResult must later be passed to EndObtenirBicDepuisIban, and asyncState comes back
        /// as its AsyncState. The attribute only hides the method from editor completion lists in
        /// some settings and does not change how it is called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenirBicDepuisIban(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtenirBicDepuisIban(credentials, iban, codeAppelant, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginObtenirBicDepuisIban to finish, then returns its list
        /// of strings. A fault or communication error from the call is thrown here, not from the
        /// Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndObtenirBicDepuisIban(System.IAsyncResult result) {
            return base.Channel.EndObtenirBicDepuisIban(result);
        }

        /// <summary>
        /// Fits ClientBase's BeginOperationDelegate shape. InvokeAsync passes in the object array
        /// built by ObtenirBicDepuisIbanAsync, and this method unpacks it by position before
        /// starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginObtenirBicDepuisIban(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 must follow the order in which ObtenirBicDepuisIbanAsync packs
            // credentials, iban and codeAppelant. If the two strings were reordered on either
            // side, the casts would still succeed and the values would be silently swapped.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string iban = ((string)(inValues[1]));
            string codeAppelant = ((string)(inValues[2]));
            // Goes through the interface cast rather than base.Channel, so the event-based path
            // uses the same IServiceTelefi entry point that the class exposes for the Begin call.
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginObtenirBicDepuisIban(credentials, iban, codeAppelant, callback, asyncState);
        }
        
        /// <summary>
        /// Fits EndOperationDelegate. InvokeAsync calls it when the call completes, and the
        /// one-element array it returns becomes e.Results in the completion handler, with the list
        /// at index 0.
        /// </summary>
        private object[] OnEndObtenirBicDepuisIban(System.IAsyncResult result) {
            // If this End call throws, InvokeAsync catches the exception and reports it as the
            // Error of the completion args, so it does not escape to the caller's thread.
            System.Collections.Generic.List<string> retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndObtenirBicDepuisIban(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync as a SendOrPostCallback through the async operation captured when
        /// ObtenirBicDepuisIbanAsync was called. Subscribers therefore run on the caller's
        /// synchronization context when one exists, such as a UI thread.
        /// </summary>
        private void OnObtenirBicDepuisIbanCompleted(object state) {
            // With no subscriber attached, the result and any error are dropped without notice.
            if ((this.ObtenirBicDepuisIbanCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that InvokeAsync builds for this
                // callback, so this cast matches what ObtenirBicDepuisIbanAsync registered.
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args wrap the array from OnEndObtenirBicDepuisIban together with the
                // error, the cancel flag and the caller's userState, so a handler should check
                // Error before reading the result.
                this.ObtenirBicDepuisIbanCompleted(this, new ObtenirBicDepuisIbanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState, which comes back as UserState in the completed
        /// event.
        /// </summary>
        public void ObtenirBicDepuisIbanAsync(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant) {
            this.ObtenirBicDepuisIbanAsync(credentials, iban, codeAppelant, null);
        }
        
        /// <summary>
        /// Event-based entry point: it returns as soon as the call is queued and reports through
        /// ObtenirBicDepuisIbanCompleted. userState reaches the event args unchanged, so a caller
        /// can tell overlapping requests apart.
        /// </summary>
        public void ObtenirBicDepuisIbanAsync(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant, object userState) {
            // Each delegate is built on the first call and kept in its field, so later calls on
            // the same client reuse the same instances.
            if ((this.onBeginObtenirBicDepuisIbanDelegate == null)) {
                this.onBeginObtenirBicDepuisIbanDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginObtenirBicDepuisIban);
            }
            if ((this.onEndObtenirBicDepuisIbanDelegate == null)) {
                this.onEndObtenirBicDepuisIbanDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndObtenirBicDepuisIban);
            }
            if ((this.onObtenirBicDepuisIbanCompletedDelegate == null)) {
                this.onObtenirBicDepuisIbanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenirBicDepuisIbanCompleted);
            }
            // The order in this array is what OnBeginObtenirBicDepuisIban reads back by index: 0
            // credentials, 1 iban, 2 codeAppelant.
            base.InvokeAsync(this.onBeginObtenirBicDepuisIbanDelegate, new object[] {
                        credentials,
                        iban,
                        codeAppelant}, this.onEndObtenirBicDepuisIbanDelegate, this.onObtenirBicDepuisIbanCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call: it blocks the calling thread until the channel returns the
        /// SyntheseDecision for idTarification, and any fault is thrown from here.
        /// </summary>
        public Pribenia.Telefi.Bo.Decision.SyntheseDecision AfficherSynthese(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.AfficherSynthese(credentials, idTarification);
        }

        /// <summary>
        /// Begin half of AfficherSynthese. The callback runs when the channel finishes, and the
        /// IAsyncResult must go to EndAfficherSynthese to obtain the SyntheseDecision or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAfficherSynthese(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAfficherSynthese(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the call is still running, then returns the SyntheseDecision or rethrows the
        /// failure of the call started by BeginAfficherSynthese.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Decision.SyntheseDecision EndAfficherSynthese(System.IAsyncResult result) {
            return base.Channel.EndAfficherSynthese(result);
        }

        /// <summary>
        /// Unpacks the two-element array from AfficherSyntheseAsync. With inValues {credentials,
        /// 42L}, idTarification becomes 42.
        /// </summary>
        private System.IAsyncResult OnBeginAfficherSynthese(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing succeeds only when index 1 holds a boxed long, which holds because
            // AfficherSyntheseAsync boxes its own long parameter. A boxed int placed here would
            // throw InvalidCastException.
            long idTarification = ((long)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginAfficherSynthese(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the SyntheseDecision in a one-element array so OnAfficherSyntheseCompleted
        /// receives it as e.Results.
        /// </summary>
        private object[] OnEndAfficherSynthese(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Decision.SyntheseDecision retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndAfficherSynthese(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AfficherSyntheseCompleted with AfficherSyntheseCompletedEventArgs built from the
        /// InvokeAsync results, error, cancel flag and userState. Nothing is raised when no handler
        /// is attached.
        /// </summary>
        private void OnAfficherSyntheseCompleted(object state) {
            if ((this.AfficherSyntheseCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AfficherSyntheseCompleted(this, new AfficherSyntheseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the full AfficherSyntheseAsync.
        /// </summary>
        public void AfficherSyntheseAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.AfficherSyntheseAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Queues the call and returns at once; the SyntheseDecision later arrives only through
        /// AfficherSyntheseCompleted.
        /// </summary>
        public void AfficherSyntheseAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            // Lazily creates the Begin, End and completion delegates for this operation and stores
            // them for reuse by later calls on this client.
            if ((this.onBeginAfficherSyntheseDelegate == null)) {
                this.onBeginAfficherSyntheseDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginAfficherSynthese);
            }
            if ((this.onEndAfficherSyntheseDelegate == null)) {
                this.onEndAfficherSyntheseDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndAfficherSynthese);
            }
            if ((this.onAfficherSyntheseCompletedDelegate == null)) {
                this.onAfficherSyntheseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAfficherSyntheseCompleted);
            }
            // credentials must stay at index 0 and idTarification at index 1, since
            // OnBeginAfficherSynthese reads them back in that order.
            base.InvokeAsync(this.onBeginAfficherSyntheseDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndAfficherSyntheseDelegate, this.onAfficherSyntheseCompletedDelegate, userState);
        }

        /// <summary>
        /// Same shape as AfficherSynthese plus a third string argument, which is sent as given with
        /// no check here; it also returns a SyntheseDecision.
        /// </summary>
        public Pribenia.Telefi.Bo.Decision.SyntheseDecision AfficherSyntheseAvecNumeroAffaireEkipCompensee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee) {
            return base.Channel.AfficherSyntheseAvecNumeroAffaireEkipCompensee(credentials, idTarification, numeroAffaireEkipCompensee);
        }

        /// <summary>
        /// Begin half of the three-argument synthesis call. Pair each returned IAsyncResult with
        /// exactly one EndAfficherSyntheseAvecNumeroAffaireEkipCompensee call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAfficherSyntheseAvecNumeroAffaireEkipCompensee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAfficherSyntheseAvecNumeroAffaireEkipCompensee(credentials, idTarification, numeroAffaireEkipCompensee, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the SyntheseDecision once the matching Begin call completes, or throws the error
        /// that call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Decision.SyntheseDecision EndAfficherSyntheseAvecNumeroAffaireEkipCompensee(System.IAsyncResult result) {
            return base.Channel.EndAfficherSyntheseAvecNumeroAffaireEkipCompensee(result);
        }

        /// <summary>
        /// Reads credentials, idTarification and numeroAffaireEkipCompensee from positions 0, 1 and
        /// 2 of the array packed by the Async method.
        /// </summary>
        private System.IAsyncResult OnBeginAfficherSyntheseAvecNumeroAffaireEkipCompensee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Index 1 must hold a boxed long; unboxing requires that exact type.
            long idTarification = ((long)(inValues[1]));
            string numeroAffaireEkipCompensee = ((string)(inValues[2]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginAfficherSyntheseAvecNumeroAffaireEkipCompensee(credentials, idTarification, numeroAffaireEkipCompensee, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a one-element array so the completion handler finds the SyntheseDecision at
        /// e.Results[0].
        /// </summary>
        private object[] OnEndAfficherSyntheseAvecNumeroAffaireEkipCompensee(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Decision.SyntheseDecision retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndAfficherSyntheseAvecNumeroAffaireEkipCompensee(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion handler posted on the caller's context. It builds
        /// AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedEventArgs only when the event has
        /// a subscriber.
        /// </summary>
        private void OnAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted(object state) {
            if ((this.AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted(this, new AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void AfficherSyntheseAvecNumeroAffaireEkipCompenseeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee) {
            this.AfficherSyntheseAvecNumeroAffaireEkipCompenseeAsync(credentials, idTarification, numeroAffaireEkipCompensee, null);
        }
        
        /// <summary>
        /// Event-based form: it returns immediately, and the result, error and userState reach
        /// AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted.
        /// </summary>
        public void AfficherSyntheseAvecNumeroAffaireEkipCompenseeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee, object userState) {
            // The three delegates are created only when their fields are still null, so only the
            // first call allocates them.
            if ((this.onBeginAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate == null)) {
                this.onBeginAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginAfficherSyntheseAvecNumeroAffaireEkipCompensee);
            }
            if ((this.onEndAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate == null)) {
                this.onEndAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndAfficherSyntheseAvecNumeroAffaireEkipCompensee);
            }
            if ((this.onAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedDelegate == null)) {
                this.onAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted);
            }
            // Packs three values whose positions must match the casts in
            // OnBeginAfficherSyntheseAvecNumeroAffaireEkipCompensee.
            base.InvokeAsync(this.onBeginAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate, new object[] {
                        credentials,
                        idTarification,
                        numeroAffaireEkipCompensee}, this.onEndAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate, this.onAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous read that sends credentials and the IdSpot string and returns the
        /// LecturePrecoComplete object from the channel. No validation of IdSpot is done here.
        /// </summary>
        public Pribenia.Telefi.Bo.Decision.LecturePrecoComplete LecturePrecoComplete(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot) {
            return base.Channel.LecturePrecoComplete(credentials, IdSpot);
        }
        
        /// <summary>
        /// Begin half of LecturePrecoComplete; the caller's callback and asyncState go to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLecturePrecoComplete(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLecturePrecoComplete(credentials, IdSpot, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the read started by BeginLecturePrecoComplete and returns its result, or
        /// throws its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Decision.LecturePrecoComplete EndLecturePrecoComplete(System.IAsyncResult result) {
            return base.Channel.EndLecturePrecoComplete(result);
        }

        /// <summary>
        /// Expects a two-element array {credentials, IdSpot} in that order, as built by
        /// LecturePrecoCompleteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLecturePrecoComplete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string IdSpot = ((string)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginLecturePrecoComplete(credentials, IdSpot, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the LecturePrecoComplete result as the single element of the results array that
        /// InvokeAsync hands to the completion handler.
        /// </summary>
        private object[] OnEndLecturePrecoComplete(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Decision.LecturePrecoComplete retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndLecturePrecoComplete(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LecturePrecoCompleteCompleted when someone is listening. The event args carry the
        /// result array, error, cancel flag and userState.
        /// </summary>
        private void OnLecturePrecoCompleteCompleted(object state) {
            if ((this.LecturePrecoCompleteCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.LecturePrecoCompleteCompleted(this, new LecturePrecoCompleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void LecturePrecoCompleteAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot) {
            this.LecturePrecoCompleteAsync(credentials, IdSpot, null);
        }
        
        /// <summary>
        /// Queues the read and returns; the outcome arrives only through
        /// LecturePrecoCompleteCompleted.
        /// </summary>
        public void LecturePrecoCompleteAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot, object userState) {
            // Cached delegates: each is built once per client instance and reused on later calls.
            if ((this.onBeginLecturePrecoCompleteDelegate == null)) {
                this.onBeginLecturePrecoCompleteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginLecturePrecoComplete);
            }
            if ((this.onEndLecturePrecoCompleteDelegate == null)) {
                this.onEndLecturePrecoCompleteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndLecturePrecoComplete);
            }
            if ((this.onLecturePrecoCompleteCompletedDelegate == null)) {
                this.onLecturePrecoCompleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLecturePrecoCompleteCompleted);
            }
            // The array order, credentials then IdSpot, is read back by index in
            // OnBeginLecturePrecoComplete.
            base.InvokeAsync(this.onBeginLecturePrecoCompleteDelegate, new object[] {
                        credentials,
                        IdSpot}, this.onEndLecturePrecoCompleteDelegate, this.onLecturePrecoCompleteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns the list of Enquete items for IdAffaire, exactly as the
        /// channel deserialises it.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.Enquete> GetListEnquete(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire) {
            return base.Channel.GetListEnquete(credentials, IdAffaire);
        }
        
        /// <summary>
        /// Begin half of GetListEnquete. The IAsyncResult must be passed to EndGetListEnquete to
        /// obtain the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetListEnquete(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListEnquete(credentials, IdAffaire, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Enquete list from the finished call, or throws the error that call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.Enquete> EndGetListEnquete(System.IAsyncResult result) {
            return base.Channel.EndGetListEnquete(result);
        }

        /// <summary>
        /// Unpacks credentials from index 0 and the IdAffaire string from index 1 of the array
        /// built by GetListEnqueteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetListEnquete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string IdAffaire = ((string)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginGetListEnquete(credentials, IdAffaire, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the list at index 0 of the results array, where the completion args expect to find
        /// it.
        /// </summary>
        private object[] OnEndGetListEnquete(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.Enquete> retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndGetListEnquete(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetListEnqueteCompletedEventArgs from the InvokeAsync outcome and raises the
        /// event only if it has subscribers.
        /// </summary>
        private void OnGetListEnqueteCompleted(object state) {
            if ((this.GetListEnqueteCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListEnqueteCompleted(this, new GetListEnqueteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetListEnqueteAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire) {
            this.GetListEnqueteAsync(credentials, IdAffaire, null);
        }
        
        /// <summary>
        /// Event-based form of GetListEnquete: it returns at once and reports through
        /// GetListEnqueteCompleted.
        /// </summary>
        public void GetListEnqueteAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, object userState) {
            // Creates each delegate once and keeps it in its field for reuse.
            if ((this.onBeginGetListEnqueteDelegate == null)) {
                this.onBeginGetListEnqueteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetListEnquete);
            }
            if ((this.onEndGetListEnqueteDelegate == null)) {
                this.onEndGetListEnqueteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndGetListEnquete);
            }
            if ((this.onGetListEnqueteCompletedDelegate == null)) {
                this.onGetListEnqueteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListEnqueteCompleted);
            }
            // Keep credentials first and IdAffaire second to match OnBeginGetListEnquete.
            base.InvokeAsync(this.onBeginGetListEnqueteDelegate, new object[] {
                        credentials,
                        IdAffaire}, this.onEndGetListEnqueteDelegate, this.onGetListEnqueteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends Data with the credentials and returns no value.
        /// </summary>
        public void AjouterEnquete(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data) {
            base.Channel.AjouterEnquete(credentials, Data);
        }
        
        /// <summary>
        /// Begin half of AjouterEnquete. Even without a result, EndAjouterEnquete must still be
        /// called to finish the call and observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAjouterEnquete(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAjouterEnquete(credentials, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing. Its role is to complete the call and rethrow any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAjouterEnquete(System.IAsyncResult result) {
            base.Channel.EndAjouterEnquete(result);
        }

        /// <summary>
        /// Casts index 1 to Enquete; it must hold the Data object that AjouterEnqueteAsync placed
        /// there.
        /// </summary>
        private System.IAsyncResult OnBeginAjouterEnquete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Decision.Enquete Data = ((Pribenia.Telefi.Bo.Decision.Enquete)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginAjouterEnquete(credentials, Data, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no result, so null is returned. The completion handler never reads
        /// Results for this operation.
        /// </summary>
        private object[] OnEndAjouterEnquete(System.IAsyncResult result) {
            ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndAjouterEnquete(result);
            return null;
        }
        
        /// <summary>
        /// Uses the framework's AsyncCompletedEventArgs because there is no result to carry. A
        /// handler must check Error to learn whether the add failed.
        /// </summary>
        private void OnAjouterEnqueteCompleted(object state) {
            if ((this.AjouterEnqueteCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AjouterEnqueteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void AjouterEnqueteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data) {
            this.AjouterEnqueteAsync(credentials, Data, null);
        }
        
        /// <summary>
        /// Event-based add: it returns immediately and signals completion or failure through
        /// AjouterEnqueteCompleted.
        /// </summary>
        public void AjouterEnqueteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data, object userState) {
            // Delegates are built lazily and cached, as for the other operations.
            if ((this.onBeginAjouterEnqueteDelegate == null)) {
                this.onBeginAjouterEnqueteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginAjouterEnquete);
            }
            if ((this.onEndAjouterEnqueteDelegate == null)) {
                this.onEndAjouterEnqueteDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndAjouterEnquete);
            }
            if ((this.onAjouterEnqueteCompletedDelegate == null)) {
                this.onAjouterEnqueteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAjouterEnqueteCompleted);
            }
            // credentials at index 0 and Data at index 1, as OnBeginAjouterEnquete reads them.
            base.InvokeAsync(this.onBeginAjouterEnqueteDelegate, new object[] {
                        credentials,
                        Data}, this.onEndAjouterEnqueteDelegate, this.onAjouterEnqueteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns the BoDecision list for IdAffaire.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.BoDecision> GetListDecision(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire) {
            return base.Channel.GetListDecision(credentials, IdAffaire);
        }
        
        /// <summary>
        /// Begin half of GetListDecision; pair it with EndGetListDecision.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetListDecision(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListDecision(credentials, IdAffaire, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the BoDecision list once the Begin call completes, or throws its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.BoDecision> EndGetListDecision(System.IAsyncResult result) {
            return base.Channel.EndGetListDecision(result);
        }

        /// <summary>
        /// Unpacks {credentials, IdAffaire} by position from the array built in
        /// GetListDecisionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetListDecision(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string IdAffaire = ((string)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginGetListDecision(credentials, IdAffaire, callback, asyncState);
        }
        
        /// <summary>
        /// Places the BoDecision list at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetListDecision(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.BoDecision> retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndGetListDecision(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetListDecisionCompleted with typed args when a handler is attached; otherwise
        /// the outcome is discarded.
        /// </summary>
        private void OnGetListDecisionCompleted(object state) {
            if ((this.GetListDecisionCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListDecisionCompleted(this, new GetListDecisionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetListDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire) {
            this.GetListDecisionAsync(credentials, IdAffaire, null);
        }
        
        /// <summary>
        /// Event-based form: it returns at once, and the list later arrives through
        /// GetListDecisionCompleted.
        /// </summary>
        public void GetListDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, object userState) {
            // Each delegate field is filled on first use and then reused.
            if ((this.onBeginGetListDecisionDelegate == null)) {
                this.onBeginGetListDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetListDecision);
            }
            if ((this.onEndGetListDecisionDelegate == null)) {
                this.onEndGetListDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndGetListDecision);
            }
            if ((this.onGetListDecisionCompletedDelegate == null)) {
                this.onGetListDecisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListDecisionCompleted);
            }
            // Order must match the index reads in OnBeginGetListDecision.
            base.InvokeAsync(this.onBeginGetListDecisionDelegate, new object[] {
                        credentials,
                        IdAffaire}, this.onEndGetListDecisionDelegate, this.onGetListDecisionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a BoDecision with the credentials; there is no return value.
        /// </summary>
        public void AjouterDecision(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data) {
            base.Channel.AjouterDecision(credentials, Data);
        }
        
        /// <summary>
        /// Begin half of AjouterDecision. EndAjouterDecision still has to be called to complete the
        /// call and see any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAjouterDecision(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAjouterDecision(credentials, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginAjouterDecision and rethrows any failure; it has no
        /// result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAjouterDecision(System.IAsyncResult result) {
            base.Channel.EndAjouterDecision(result);
        }

        /// <summary>
        /// Casts index 1 to BoDecision, matching the Data value packed by AjouterDecisionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAjouterDecision(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Decision.BoDecision Data = ((Pribenia.Telefi.Bo.Decision.BoDecision)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginAjouterDecision(credentials, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a void operation has nothing for Results.
        /// </summary>
        private object[] OnEndAjouterDecision(System.IAsyncResult result) {
            ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndAjouterDecision(result);
            return null;
        }
        
        /// <summary>
        /// Raises AjouterDecisionCompleted with plain AsyncCompletedEventArgs, so Error is the only
        /// sign of failure.
        /// </summary>
        private void OnAjouterDecisionCompleted(object state) {
            if ((this.AjouterDecisionCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AjouterDecisionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void AjouterDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data) {
            this.AjouterDecisionAsync(credentials, Data, null);
        }
        
        /// <summary>
        /// Queues the add and returns; completion is reported through AjouterDecisionCompleted.
        /// </summary>
        public void AjouterDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data, object userState) {
            // Lazily builds and caches the three delegates for this operation.
            if ((this.onBeginAjouterDecisionDelegate == null)) {
                this.onBeginAjouterDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginAjouterDecision);
            }
            if ((this.onEndAjouterDecisionDelegate == null)) {
                this.onEndAjouterDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndAjouterDecision);
            }
            if ((this.onAjouterDecisionCompletedDelegate == null)) {
                this.onAjouterDecisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAjouterDecisionCompleted);
            }
            // credentials then Data, in the order OnBeginAjouterDecision expects.
            base.InvokeAsync(this.onBeginAjouterDecisionDelegate, new object[] {
                        credentials,
                        Data}, this.onEndAjouterDecisionDelegate, this.onAjouterDecisionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only call here that sends no Credentials; only Code goes to the channel. It returns
        /// the CodificationDecision list.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.CodificationDecision> GetCodificationDecision(string Code) {
            return base.Channel.GetCodificationDecision(Code);
        }
        
        /// <summary>
        /// Begin half of GetCodificationDecision; it takes only Code besides the callback and
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCodificationDecision(string Code, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCodificationDecision(Code, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CodificationDecision list from the finished call, or throws its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.CodificationDecision> EndGetCodificationDecision(System.IAsyncResult result) {
            return base.Channel.EndGetCodificationDecision(result);
        }

        /// <summary>
        /// inValues holds a single element, Code, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCodificationDecision(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Code = ((string)(inValues[0]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginGetCodificationDecision(Code, callback, asyncState);
        }
        
        /// <summary>
        /// Places the CodificationDecision list as the single element of the results array.
        /// </summary>
        private object[] OnEndGetCodificationDecision(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.CodificationDecision> retVal = ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndGetCodificationDecision(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCodificationDecisionCompleted with typed args when subscribed; otherwise the
        /// outcome is dropped.
        /// </summary>
        private void OnGetCodificationDecisionCompleted(object state) {
            if ((this.GetCodificationDecisionCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCodificationDecisionCompleted(this, new GetCodificationDecisionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetCodificationDecisionAsync(string Code) {
            this.GetCodificationDecisionAsync(Code, null);
        }
        
        /// <summary>
        /// Event-based form: it returns immediately, and the list arrives through
        /// GetCodificationDecisionCompleted.
        /// </summary>
        public void GetCodificationDecisionAsync(string Code, object userState) {
            // Delegates are created once per client and reused.
            if ((this.onBeginGetCodificationDecisionDelegate == null)) {
                this.onBeginGetCodificationDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetCodificationDecision);
            }
            if ((this.onEndGetCodificationDecisionDelegate == null)) {
                this.onEndGetCodificationDecisionDelegate = new System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.EndOperationDelegate(this.OnEndGetCodificationDecision);
            }
            if ((this.onGetCodificationDecisionCompletedDelegate == null)) {
                this.onGetCodificationDecisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCodificationDecisionCompleted);
            }
            // A one-element array whose only entry is read back at index 0 by
            // OnBeginGetCodificationDecision.
            base.InvokeAsync(this.onBeginGetCodificationDecisionDelegate, new object[] {
                        Code}, this.onEndGetCodificationDecisionDelegate, this.onGetCodificationDecisionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends idTarification with the credentials and returns no value.
        /// </summary>
        public void InitFichierExcelRisque(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            base.Channel.InitFichierExcelRisque(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half of InitFichierExcelRisque; pair it with EndInitFichierExcelRisque.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInitFichierExcelRisque(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInitFichierExcelRisque(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any failure; it has no result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndInitFichierExcelRisque(System.IAsyncResult result) {
            base.Channel.EndInitFichierExcelRisque(result);
        }

        /// <summary>
        /// Unpacks credentials from index 0 and idTarification from index 1. Index 1 must hold a
        /// boxed long for the unboxing to succeed.
        /// </summary>
        private System.IAsyncResult OnBeginInitFichierExcelRisque(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).BeginInitFichierExcelRisque(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields no result to pass on through Results.
        /// </summary>
        private object[] OnEndInitFichierExcelRisque(System.IAsyncResult result) {
            ((Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi)(this)).EndInitFichierExcelRisque(result);
            return null;
        }
    }
}
