/*
 * Client-side proxy calls for a remote service contract: every method shown either forwards
 * straight to the client's channel or packs its arguments for the base class's event-based
 * asynchronous machinery. Most operations come in three call styles: a blocking call, a Begin/End
 * pair, and an Async method whose outcome is raised as a Completed event. For the event style,
 * data flows from the Async method into an object array, through a private OnBegin method that
 * unpacks it, back out of a private OnEnd method as a one-element array, and finally into a typed
 * event-args object built by a private On…Completed callback. The delegate fields that drive this
 * flow are created lazily on first use and kept for the life of the client instance, so all later
 * calls reuse them.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Completion callback handed to InvokeAsync as a SendOrPostCallback; the base class posts
        /// it through the synchronization context captured when the Async call was made, so
        /// handlers normally run on the caller's thread (the UI thread in a UI application).
        /// </summary>
        private void OnEditerPiecesAFournirCompleted(object state) {
            // With no subscriber the outcome is dropped, including any exception the call
            // produced, so a caller that needs errors must subscribe before calling
            // EditerPiecesAFournirAsync.
            if ((this.EditerPiecesAFournirCompleted != null)) {
                // The cast holds because ClientBase passes its own InvokeAsyncCompletedEventArgs
                // as the state object for every callback registered through InvokeAsync.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results is the array returned by the matching OnEnd method, Error is whatever
                // that End call threw, and UserState is the token the caller gave to the Async
                // overload; all three are repackaged into the operation-specific args type.
                this.EditerPiecesAFournirCompleted(this, new EditerPiecesAFournirCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell several calls
        /// made this way apart.
        /// </summary>
        public void EditerPiecesAFournirAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.EditerPiecesAFournirAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// userState travels untouched to the Completed event, which lets a caller match a result
        /// with the request that produced it when several calls are outstanding.
        /// </summary>
        public void EditerPiecesAFournirAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            // Each of the three delegates is built only the first time this operation is used on
            // this client instance and is then reused, so repeated calls do not allocate new
            // delegates.
            if ((this.onBeginEditerPiecesAFournirDelegate == null)) {
                this.onBeginEditerPiecesAFournirDelegate = new BeginOperationDelegate(this.OnBeginEditerPiecesAFournir);
            }
            if ((this.onEndEditerPiecesAFournirDelegate == null)) {
                this.onEndEditerPiecesAFournirDelegate = new EndOperationDelegate(this.OnEndEditerPiecesAFournir);
            }
            if ((this.onEditerPiecesAFournirCompletedDelegate == null)) {
                this.onEditerPiecesAFournirCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerPiecesAFournirCompleted);
            }
            // The array order here is a contract with the OnBegin method that unpacks it:
            // credentials must be at index 0 and idTarification at index 1, or the casts there
            // fail with InvalidCastException.
            base.InvokeAsync(this.onBeginEditerPiecesAFournirDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerPiecesAFournirDelegate, this.onEditerPiecesAFournirCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits on the channel for the reply; channel and fault exceptions
        /// propagate to the caller. The returned Stream is not read or closed here, so that is left
        /// to the caller.
        /// </summary>
        public System.IO.Stream EditerDevisPFP(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail) {
            return base.Channel.EditerDevisPFP(credentials, listeTarif, justificatifDemande, envoiPdf, destinataires, justificatifCautionDemande, corpsMail);
        }
        
        /// <summary>
        /// Hidden from default IntelliSense by the Advanced browsable state; this Begin half of the
        /// asynchronous pair returns at once and signals completion through callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDevisPFP(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail, System.AsyncCallback callback, object asyncState) {
            // Arguments pass to the channel in the same positional order as the service operation,
            // so the two strings and the two bools must not be swapped; the compiler would not
            // catch it because the types match.
            return base.Channel.BeginEditerDevisPFP(credentials, listeTarif, justificatifDemande, envoiPdf, destinataires, justificatifCautionDemande, corpsMail, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginEditerDevisPFP; it blocks if the call
        /// has not finished and rethrows any error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDevisPFP(System.IAsyncResult result) {
            return base.Channel.EndEditerDevisPFP(result);
        }
        
        /// <summary>
        /// Unpacks the object array built by EditerDevisPFPAsync by position; for example the array
        /// {credentials, tarifs, text, true, recipients, false, body} yields envoiPdf = true from
        /// index 3 and justificatifCautionDemande = false from index 5.
        /// </summary>
        private System.IAsyncResult OnBeginEditerDevisPFP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<long> listeTarif = ((System.Collections.Generic.List<long>)(inValues[1]));
            string justificatifDemande = ((string)(inValues[2]));
            // Unboxing a bool needs a boxed bool at exactly this index; any other boxed type here
            // throws InvalidCastException when the base class calls this method.
            bool envoiPdf = ((bool)(inValues[3]));
            System.Collections.Generic.List<string> destinataires = ((System.Collections.Generic.List<string>)(inValues[4]));
            bool justificatifCautionDemande = ((bool)(inValues[5]));
            string corpsMail = ((string)(inValues[6]));
            return this.BeginEditerDevisPFP(credentials, listeTarif, justificatifDemande, envoiPdf, destinataires, justificatifCautionDemande, corpsMail, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes; the reply is wrapped in a one-element array
        /// because InvokeAsync stores whatever this returns as Results, where the reply then sits
        /// at index 0.
        /// </summary>
        private object[] OnEndEditerDevisPFP(System.IAsyncResult result) {
            // Any exception thrown by EndEditerDevisPFP is captured by the base class and reported
            // through the Completed event's Error rather than thrown to the caller.
            System.IO.Stream retVal = this.EndEditerDevisPFP(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same conversion as the other completion callbacks, producing
        /// EditerDevisPFPCompletedEventArgs whose Results holds the Stream from
        /// OnEndEditerDevisPFP.
        /// </summary>
        private void OnEditerDevisPFPCompleted(object state) {
            if ((this.EditerDevisPFPCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDevisPFPCompleted(this, new EditerDevisPFPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the full overload with a null userState.
        /// </summary>
        public void EditerDevisPFPAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail) {
            this.EditerDevisPFPAsync(credentials, listeTarif, justificatifDemande, envoiPdf, destinataires, justificatifCautionDemande, corpsMail, null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use only, then hands the work to InvokeAsync, which
        /// returns without waiting for the reply.
        /// </summary>
        public void EditerDevisPFPAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail, object userState) {
            if ((this.onBeginEditerDevisPFPDelegate == null)) {
                this.onBeginEditerDevisPFPDelegate = new BeginOperationDelegate(this.OnBeginEditerDevisPFP);
            }
            if ((this.onEndEditerDevisPFPDelegate == null)) {
                this.onEndEditerDevisPFPDelegate = new EndOperationDelegate(this.OnEndEditerDevisPFP);
            }
            if ((this.onEditerDevisPFPCompletedDelegate == null)) {
                this.onEditerDevisPFPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDevisPFPCompleted);
            }
            // Seven values packed at indices 0 to 6 in exactly the order OnBeginEditerDevisPFP
            // reads them; inserting or reordering a value here without changing those casts breaks
            // the call at run time, not at compile time.
            base.InvokeAsync(this.onBeginEditerDevisPFPDelegate, new object[] {
                        credentials,
                        listeTarif,
                        justificatifDemande,
                        envoiPdf,
                        destinataires,
                        justificatifCautionDemande,
                        corpsMail}, this.onEndEditerDevisPFPDelegate, this.onEditerDevisPFPCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call for a single tarification identifier; as with the other Stream replies,
        /// the caller receives the stream and must consume and dispose of it.
        /// </summary>
        public System.IO.Stream EditerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.EditerMandat(credentials, idTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState go straight to the channel; callback is invoked when the
            // reply arrives and asyncState comes back as the AsyncState of the IAsyncResult.
            return base.Channel.BeginEditerMandat(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerMandat(System.IAsyncResult result) {
            // Completes the pair started by BeginEditerMandat; an IAsyncResult from another
            // operation's Begin method is not a valid argument here.
            return base.Channel.EndEditerMandat(result);
        }
        
        /// <summary>
        /// Reads the two values EditerMandatAsync packed, credentials first and the identifier
        /// second.
        /// </summary>
        private System.IAsyncResult OnBeginEditerMandat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing requires the boxed value to be exactly a long; this holds because
            // EditerMandatAsync takes a long parameter, so an int argument is widened before it is
            // boxed.
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerMandat(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Stream reply as Results[0] for the Completed event.
        /// </summary>
        private object[] OnEndEditerMandat(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerMandat(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises EditerMandatCompleted only when a handler is attached; without one the stream and
        /// any error are ignored.
        /// </summary>
        private void OnEditerMandatCompleted(object state) {
            if ((this.EditerMandatCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerMandatCompleted(this, new EditerMandatCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditerMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.EditerMandatAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations, keyed to the EditerMandat fields so
        /// each operation keeps its own set.
        /// </summary>
        public void EditerMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginEditerMandatDelegate == null)) {
                this.onBeginEditerMandatDelegate = new BeginOperationDelegate(this.OnBeginEditerMandat);
            }
            if ((this.onEndEditerMandatDelegate == null)) {
                this.onEndEditerMandatDelegate = new EndOperationDelegate(this.OnEndEditerMandat);
            }
            if ((this.onEditerMandatCompletedDelegate == null)) {
                this.onEditerMandatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerMandatCompleted);
            }
            // Index 0 credentials, index 1 idTarification, matching the casts in
            // OnBeginEditerMandat.
            base.InvokeAsync(this.onBeginEditerMandatDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerMandatDelegate, this.onEditerMandatCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a TarifIdentifiant object rather than a plain long; the object is serialized by
        /// the channel when the call is sent.
        /// </summary>
        public System.IO.Stream EditerFicheControle(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.EditerFicheControle(credentials, tarifIdentifiant);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerFicheControle(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            // Starts the call without waiting; completion is reported to callback with asyncState
            // attached.
            return base.Channel.BeginEditerFicheControle(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerFicheControle(System.IAsyncResult result) {
            // Returns the Stream produced by the service or rethrows the failure of the call
            // started by BeginEditerFicheControle.
            return base.Channel.EndEditerFicheControle(result);
        }
        
        /// <summary>
        /// Index 0 must hold Credentials and index 1 a TarifIdentifiant; a null at either index
        /// casts fine and is passed on as null.
        /// </summary>
        private System.IAsyncResult OnBeginEditerFicheControle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginEditerFicheControle(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Reply stored as the single element of the Results array.
        /// </summary>
        private object[] OnEndEditerFicheControle(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerFicheControle(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion args into EditerFicheControleCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnEditerFicheControleCompleted(object state) {
            if ((this.EditerFicheControleCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerFicheControleCompleted(this, new EditerFicheControleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditerFicheControleAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.EditerFicheControleAsync(credentials, tarifIdentifiant, null);
        }
        
        /// <summary>
        /// The userState given here is the only value that lets a handler link a completion to this
        /// particular request.
        /// </summary>
        public void EditerFicheControleAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginEditerFicheControleDelegate == null)) {
                this.onBeginEditerFicheControleDelegate = new BeginOperationDelegate(this.OnBeginEditerFicheControle);
            }
            if ((this.onEndEditerFicheControleDelegate == null)) {
                this.onEndEditerFicheControleDelegate = new EndOperationDelegate(this.OnEndEditerFicheControle);
            }
            if ((this.onEditerFicheControleCompletedDelegate == null)) {
                this.onEditerFicheControleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerFicheControleCompleted);
            }
            // Packs the two arguments in the order OnBeginEditerFicheControle expects.
            base.InvokeAsync(this.onBeginEditerFicheControleDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndEditerFicheControleDelegate, this.onEditerFicheControleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike most operations here, this one sends only the code string and no credentials.
        /// </summary>
        public Pribenia.Telefi.Bo.Application.Erreur GetErreur(string CodeErreur) {
            return base.Channel.GetErreur(CodeErreur);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetErreur(string CodeErreur, System.AsyncCallback callback, object asyncState) {
            // Forwards the code with the callback and state to the channel's asynchronous Begin
            // method.
            return base.Channel.BeginGetErreur(CodeErreur, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Application.Erreur EndGetErreur(System.IAsyncResult result) {
            // Ends a call started by BeginGetErreur and returns its Erreur result.
            return base.Channel.EndGetErreur(result);
        }
        
        /// <summary>
        /// Reads the single string at index 0 of the packed arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetErreur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CodeErreur = ((string)(inValues[0]));
            return this.BeginGetErreur(CodeErreur, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Erreur reply as Results[0].
        /// </summary>
        private object[] OnEndGetErreur(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Application.Erreur retVal = this.EndGetErreur(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetErreurCompleted on the context captured at call time, if anyone subscribed.
        /// </summary>
        private void OnGetErreurCompleted(object state) {
            if ((this.GetErreurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetErreurCompleted(this, new GetErreurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetErreurAsync(string CodeErreur) {
            this.GetErreurAsync(CodeErreur, null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use and then starts the call through InvokeAsync.
        /// </summary>
        public void GetErreurAsync(string CodeErreur, object userState) {
            if ((this.onBeginGetErreurDelegate == null)) {
                this.onBeginGetErreurDelegate = new BeginOperationDelegate(this.OnBeginGetErreur);
            }
            if ((this.onEndGetErreurDelegate == null)) {
                this.onEndGetErreurDelegate = new EndOperationDelegate(this.OnEndGetErreur);
            }
            if ((this.onGetErreurCompletedDelegate == null)) {
                this.onGetErreurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErreurCompleted);
            }
            // A one-element array holding the code string.
            base.InvokeAsync(this.onBeginGetErreurDelegate, new object[] {
                        CodeErreur}, this.onEndGetErreurDelegate, this.onGetErreurCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The three string parameters are positional; swapping oldPassword and newPassword
        /// compiles without error because all three share the same type.
        /// </summary>
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur ChangePassword(string login, string oldPassword, string newPassword) {
            return base.Channel.ChangePassword(login, oldPassword, newPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePassword(string login, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState) {
            // Same three strings, in the same order, handed to the channel's Begin method.
            return base.Channel.BeginChangePassword(login, oldPassword, newPassword, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur EndChangePassword(System.IAsyncResult result) {
            // Returns the Utilisateur from the finished call or rethrows its error.
            return base.Channel.EndChangePassword(result);
        }
        
        /// <summary>
        /// Unpacks login, old and new password from indices 0, 1 and 2; since all three are
        /// strings, a wrong order in the packed array does not throw but silently sends the wrong
        /// values.
        /// </summary>
        private System.IAsyncResult OnBeginChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string oldPassword = ((string)(inValues[1]));
            string newPassword = ((string)(inValues[2]));
            return this.BeginChangePassword(login, oldPassword, newPassword, callback, asyncState);
        }
        
        /// <summary>
        /// The Utilisateur reply becomes Results[0].
        /// </summary>
        private object[] OnEndChangePassword(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Habilitation.Utilisateur retVal = this.EndChangePassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds ChangePasswordCompletedEventArgs from the base args when at least one handler is
        /// attached.
        /// </summary>
        private void OnChangePasswordCompleted(object state) {
            if ((this.ChangePasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordAsync(string login, string oldPassword, string newPassword) {
            this.ChangePasswordAsync(login, oldPassword, newPassword, null);
        }
        
        /// <summary>
        /// Delegates are cached on first use; the call itself starts through InvokeAsync and
        /// returns immediately.
        /// </summary>
        public void ChangePasswordAsync(string login, string oldPassword, string newPassword, object userState) {
            if ((this.onBeginChangePasswordDelegate == null)) {
                this.onBeginChangePasswordDelegate = new BeginOperationDelegate(this.OnBeginChangePassword);
            }
            if ((this.onEndChangePasswordDelegate == null)) {
                this.onEndChangePasswordDelegate = new EndOperationDelegate(this.OnEndChangePassword);
            }
            if ((this.onChangePasswordCompletedDelegate == null)) {
                this.onChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordCompleted);
            }
            // Order must stay login, oldPassword, newPassword to match indices 0 to 2 in
            // OnBeginChangePassword.
            base.InvokeAsync(this.onBeginChangePasswordDelegate, new object[] {
                        login,
                        oldPassword,
                        newPassword}, this.onEndChangePasswordDelegate, this.onChangePasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a login and a reponse string and returns the Utilisateur from the reply.
        /// </summary>
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur ResetPassword(string login, string reponse) {
            return base.Channel.ResetPassword(login, reponse);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetPassword(string login, string reponse, System.AsyncCallback callback, object asyncState) {
            // Passes both strings with the callback and state to the channel.
            return base.Channel.BeginResetPassword(login, reponse, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur EndResetPassword(System.IAsyncResult result) {
            // Returns the Utilisateur or rethrows the error of the call started by
            // BeginResetPassword.
            return base.Channel.EndResetPassword(result);
        }
        
        /// <summary>
        /// login comes from index 0 and reponse from index 1; both are strings, so only the packing
        /// order in ResetPasswordAsync keeps them apart.
        /// </summary>
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string reponse = ((string)(inValues[1]));
            return this.BeginResetPassword(login, reponse, callback, asyncState);
        }
        
        /// <summary>
        /// The reply becomes the single element of Results.
        /// </summary>
        private object[] OnEndResetPassword(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Habilitation.Utilisateur retVal = this.EndResetPassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ResetPasswordCompleted only when a handler is attached.
        /// </summary>
        private void OnResetPasswordCompleted(object state) {
            if ((this.ResetPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetPasswordCompleted(this, new ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetPasswordAsync(string login, string reponse) {
            this.ResetPasswordAsync(login, reponse, null);
        }
        
        /// <summary>
        /// Same lazy setup and asynchronous dispatch as the other operations.
        /// </summary>
        public void ResetPasswordAsync(string login, string reponse, object userState) {
            if ((this.onBeginResetPasswordDelegate == null)) {
                this.onBeginResetPasswordDelegate = new BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null)) {
                this.onEndResetPasswordDelegate = new EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null)) {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // Packed as login then reponse, the order read by OnBeginResetPassword.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[] {
                        login,
                        reponse}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a plain string from the service for the given login.
        /// </summary>
        public string GetQuestion(string login) {
            return base.Channel.GetQuestion(login);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQuestion(string login, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup without blocking; completion goes to callback.
            return base.Channel.BeginGetQuestion(login, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetQuestion(System.IAsyncResult result) {
            // Completes the GetQuestion call and returns its string.
            return base.Channel.EndGetQuestion(result);
        }
        
        /// <summary>
        /// The only packed value is the login at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetQuestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            return this.BeginGetQuestion(login, callback, asyncState);
        }
        
        /// <summary>
        /// The string reply is stored at Results[0].
        /// </summary>
        private object[] OnEndGetQuestion(System.IAsyncResult result) {
            string retVal = this.EndGetQuestion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome as GetQuestionCompletedEventArgs to any subscribers.
        /// </summary>
        private void OnGetQuestionCompleted(object state) {
            if ((this.GetQuestionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuestionCompleted(this, new GetQuestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQuestionAsync(string login) {
            this.GetQuestionAsync(login, null);
        }
        
        /// <summary>
        /// Lazily creates the delegates, then starts the call.
        /// </summary>
        public void GetQuestionAsync(string login, object userState) {
            if ((this.onBeginGetQuestionDelegate == null)) {
                this.onBeginGetQuestionDelegate = new BeginOperationDelegate(this.OnBeginGetQuestion);
            }
            if ((this.onEndGetQuestionDelegate == null)) {
                this.onEndGetQuestionDelegate = new EndOperationDelegate(this.OnEndGetQuestion);
            }
            if ((this.onGetQuestionCompletedDelegate == null)) {
                this.onGetQuestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuestionCompleted);
            }
            // A one-element array holding the login.
            base.InvokeAsync(this.onBeginGetQuestionDelegate, new object[] {
                        login}, this.onEndGetQuestionDelegate, this.onGetQuestionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes UserNameCredentials rather than the Credentials type used by most other
        /// operations.
        /// </summary>
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur ChangePasswordQuestionAndAnswer(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer) {
            return base.Channel.ChangePasswordQuestionAndAnswer(credentials, newPasswordQuestion, newPasswordAnswer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePasswordQuestionAndAnswer(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer, System.AsyncCallback callback, object asyncState) {
            // Forwards credentials and both new strings to the channel's Begin method.
            return base.Channel.BeginChangePasswordQuestionAndAnswer(credentials, newPasswordQuestion, newPasswordAnswer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur EndChangePasswordQuestionAndAnswer(System.IAsyncResult result) {
            // Returns the Utilisateur or rethrows the error of the matching Begin call.
            return base.Channel.EndChangePasswordQuestionAndAnswer(result);
        }
        
        /// <summary>
        /// Index 0 must hold a UserNameCredentials; a Credentials instance of another class placed
        /// there would fail this cast.
        /// </summary>
        private System.IAsyncResult OnBeginChangePasswordQuestionAndAnswer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.UserNameCredentials credentials = ((Pribenia.Telefi.Bo.UserNameCredentials)(inValues[0]));
            string newPasswordQuestion = ((string)(inValues[1]));
            string newPasswordAnswer = ((string)(inValues[2]));
            return this.BeginChangePasswordQuestionAndAnswer(credentials, newPasswordQuestion, newPasswordAnswer, callback, asyncState);
        }
        
        /// <summary>
        /// The Utilisateur reply is wrapped as Results[0].
        /// </summary>
        private object[] OnEndChangePasswordQuestionAndAnswer(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Habilitation.Utilisateur retVal = this.EndChangePasswordQuestionAndAnswer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ChangePasswordQuestionAndAnswerCompleted when a handler is attached.
        /// </summary>
        private void OnChangePasswordQuestionAndAnswerCompleted(object state) {
            if ((this.ChangePasswordQuestionAndAnswerCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordQuestionAndAnswerCompleted(this, new ChangePasswordQuestionAndAnswerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordQuestionAndAnswerAsync(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer) {
            this.ChangePasswordQuestionAndAnswerAsync(credentials, newPasswordQuestion, newPasswordAnswer, null);
        }
        
        /// <summary>
        /// Same delegate caching pattern, with a set of fields specific to this operation.
        /// </summary>
        public void ChangePasswordQuestionAndAnswerAsync(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer, object userState) {
            if ((this.onBeginChangePasswordQuestionAndAnswerDelegate == null)) {
                this.onBeginChangePasswordQuestionAndAnswerDelegate = new BeginOperationDelegate(this.OnBeginChangePasswordQuestionAndAnswer);
            }
            if ((this.onEndChangePasswordQuestionAndAnswerDelegate == null)) {
                this.onEndChangePasswordQuestionAndAnswerDelegate = new EndOperationDelegate(this.OnEndChangePasswordQuestionAndAnswer);
            }
            if ((this.onChangePasswordQuestionAndAnswerCompletedDelegate == null)) {
                this.onChangePasswordQuestionAndAnswerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordQuestionAndAnswerCompleted);
            }
            // Question at index 1 and answer at index 2; both are strings, so swapping them here
            // would send them reversed without any error.
            base.InvokeAsync(this.onBeginChangePasswordQuestionAndAnswerDelegate, new object[] {
                        credentials,
                        newPasswordQuestion,
                        newPasswordAnswer}, this.onEndChangePasswordQuestionAndAnswerDelegate, this.onChangePasswordQuestionAndAnswerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the whole list from the reply; the list's contents and its size come from the
        /// service.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> FindAllMessage(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.FindAllMessage(credentials);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMessage(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            // Starts the request with the caller's credentials and returns at once.
            return base.Channel.BeginFindAllMessage(credentials, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> EndFindAllMessage(System.IAsyncResult result) {
            // Ends the FindAllMessage call and returns the list it produced.
            return base.Channel.EndFindAllMessage(result);
        }
        
        /// <summary>
        /// The credentials are the only packed argument.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginFindAllMessage(credentials, callback, asyncState);
        }
        
        /// <summary>
        /// The list reply becomes Results[0].
        /// </summary>
        private object[] OnEndFindAllMessage(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> retVal = this.EndFindAllMessage(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllMessageCompleted on the captured context when there is a subscriber.
        /// </summary>
        private void OnFindAllMessageCompleted(object state) {
            if ((this.FindAllMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMessageCompleted(this, new FindAllMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllMessageAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.FindAllMessageAsync(credentials, null);
        }
        
        /// <summary>
        /// Lazily creates the delegates and starts the call.
        /// </summary>
        public void FindAllMessageAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginFindAllMessageDelegate == null)) {
                this.onBeginFindAllMessageDelegate = new BeginOperationDelegate(this.OnBeginFindAllMessage);
            }
            if ((this.onEndFindAllMessageDelegate == null)) {
                this.onEndFindAllMessageDelegate = new EndOperationDelegate(this.OnEndFindAllMessage);
            }
            if ((this.onFindAllMessageCompletedDelegate == null)) {
                this.onFindAllMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMessageCompleted);
            }
            // A one-element array with the credentials.
            base.InvokeAsync(this.onBeginFindAllMessageDelegate, new object[] {
                        credentials}, this.onEndFindAllMessageDelegate, this.onFindAllMessageCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning a list of DocumentPribenia items for the given credentials.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.DocumentPribenia> GetDocumentsPribeniaTelechargeable(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.GetDocumentsPribeniaTelechargeable(credentials);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentsPribeniaTelechargeable(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the same call; the reply is collected with
            // EndGetDocumentsPribeniaTelechargeable.
            return base.Channel.BeginGetDocumentsPribeniaTelechargeable(credentials, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.DocumentPribenia> EndGetDocumentsPribeniaTelechargeable(System.IAsyncResult result) {
            // Returns the list or rethrows the error of the call started by the matching Begin
            // method.
            return base.Channel.EndGetDocumentsPribeniaTelechargeable(result);
        }
        
        /// <summary>
        /// Reads the credentials from index 0 of a packed argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentsPribeniaTelechargeable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginGetDocumentsPribeniaTelechargeable(credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list reply as the single element of a results array.
        /// </summary>
        private object[] OnEndGetDocumentsPribeniaTelechargeable(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.DocumentPribenia> retVal = this.EndGetDocumentsPribeniaTelechargeable(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Takes no arguments at all, not even credentials, unlike FindAllMessage.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> FindAllMessageAvantLogin() {
            return base.Channel.FindAllMessageAvantLogin();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMessageAvantLogin(System.AsyncCallback callback, object asyncState) {
            // Only the callback and state are needed to start this call.
            return base.Channel.BeginFindAllMessageAvantLogin(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> EndFindAllMessageAvantLogin(System.IAsyncResult result) {
            // Completes the call and returns its list of messages.
            return base.Channel.EndFindAllMessageAvantLogin(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation has no parameters; this is why
        /// FindAllMessageAvantLoginAsync can pass null for it.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllMessageAvantLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllMessageAvantLogin(callback, asyncState);
        }
        
        /// <summary>
        /// The list reply becomes Results[0].
        /// </summary>
        private object[] OnEndFindAllMessageAvantLogin(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> retVal = this.EndFindAllMessageAvantLogin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllMessageAvantLoginCompleted when at least one handler is attached.
        /// </summary>
        private void OnFindAllMessageAvantLoginCompleted(object state) {
            if ((this.FindAllMessageAvantLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMessageAvantLoginCompleted(this, new FindAllMessageAvantLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllMessageAvantLoginAsync() {
            this.FindAllMessageAvantLoginAsync(null);
        }
        
        /// <summary>
        /// Delegates are created on the first call and reused for later calls on this client.
        /// </summary>
        public void FindAllMessageAvantLoginAsync(object userState) {
            if ((this.onBeginFindAllMessageAvantLoginDelegate == null)) {
                this.onBeginFindAllMessageAvantLoginDelegate = new BeginOperationDelegate(this.OnBeginFindAllMessageAvantLogin);
            }
            if ((this.onEndFindAllMessageAvantLoginDelegate == null)) {
                this.onEndFindAllMessageAvantLoginDelegate = new EndOperationDelegate(this.OnEndFindAllMessageAvantLogin);
            }
            if ((this.onFindAllMessageAvantLoginCompletedDelegate == null)) {
                this.onFindAllMessageAvantLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMessageAvantLoginCompleted);
            }
            // Passes null instead of an argument array; this works only because
            // OnBeginFindAllMessageAvantLogin never reads inValues.
            base.InvokeAsync(this.onBeginFindAllMessageAvantLoginDelegate, null, this.onEndFindAllMessageAvantLoginDelegate, this.onFindAllMessageAvantLoginCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless blocking call returning a list of TauxMarche values.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> FindAllTauxReferenceMarche() {
            return base.Channel.FindAllTauxReferenceMarche();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTauxReferenceMarche(System.AsyncCallback callback, object asyncState) {
            // Starts the parameterless call; completion is reported to callback with asyncState.
            return base.Channel.BeginFindAllTauxReferenceMarche(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> EndFindAllTauxReferenceMarche(System.IAsyncResult result) {
            // Returns the list from the call started by BeginFindAllTauxReferenceMarche or
            // rethrows its error.
            return base.Channel.EndFindAllTauxReferenceMarche(result);
        }
        
        /// <summary>
        /// Ignores inValues, which is null for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTauxReferenceMarche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllTauxReferenceMarche(callback, asyncState);
        }
        
        /// <summary>
        /// The list reply becomes Results[0].
        /// </summary>
        private object[] OnEndFindAllTauxReferenceMarche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> retVal = this.EndFindAllTauxReferenceMarche(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllTauxReferenceMarcheCompleted only when a handler is attached; otherwise
        /// the list and any error are dropped.
        /// </summary>
        private void OnFindAllTauxReferenceMarcheCompleted(object state) {
            if ((this.FindAllTauxReferenceMarcheCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTauxReferenceMarcheCompleted(this, new FindAllTauxReferenceMarcheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllTauxReferenceMarcheAsync() {
            this.FindAllTauxReferenceMarcheAsync(null);
        }
        
        /// <summary>
        /// Lazily creates the three delegates before dispatching the call.
        /// </summary>
        public void FindAllTauxReferenceMarcheAsync(object userState) {
            if ((this.onBeginFindAllTauxReferenceMarcheDelegate == null)) {
                this.onBeginFindAllTauxReferenceMarcheDelegate = new BeginOperationDelegate(this.OnBeginFindAllTauxReferenceMarche);
            }
            if ((this.onEndFindAllTauxReferenceMarcheDelegate == null)) {
                this.onEndFindAllTauxReferenceMarcheDelegate = new EndOperationDelegate(this.OnEndFindAllTauxReferenceMarche);
            }
            if ((this.onFindAllTauxReferenceMarcheCompletedDelegate == null)) {
                this.onFindAllTauxReferenceMarcheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTauxReferenceMarcheCompleted);
            }
            // As with the other parameterless operation, no argument array is built and null is
            // passed in its place.
            base.InvokeAsync(this.onBeginFindAllTauxReferenceMarcheDelegate, null, this.onEndFindAllTauxReferenceMarcheDelegate, this.onFindAllTauxReferenceMarcheCompletedDelegate, userState);
        }
    }
}
