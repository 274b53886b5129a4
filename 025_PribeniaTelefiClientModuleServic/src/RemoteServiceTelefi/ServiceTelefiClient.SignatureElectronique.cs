/*
 * Wraps remote service operations on tariffs, electronic signatures, identity documents,
 * durable-medium answers, the paper offer and signature access emails as methods on a ClientBase
 * over IServiceTelefi. Most operations appear in three forms: a blocking call forwarded to
 * base.Channel, a Begin/End pair forwarded to the channel's asynchronous pattern, and an
 * event-based XxxAsync method. The event-based form packs its arguments into an object array and
 * passes three delegates to ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx to unpack the
 * array and start the call, then OnEndXxx to collect the reply into an array, then posts
 * OnXxxCompleted to raise the XxxCompleted event. The delegate fields are shared by all calls on
 * one client instance and are created on first use.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>, Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi {
        
        /// <summary>
        /// Completes a call started with BeginTarificationEnCoursDeModif and must receive the
        /// IAsyncResult that call returned. A service fault or communication error is thrown here,
        /// not when the call starts. The EditorBrowsable Advanced setting hides the method from
        /// default IntelliSense lists, which steers callers toward the event-based form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndTarificationEnCoursDeModif(System.IAsyncResult result) {
            return base.Channel.EndTarificationEnCoursDeModif(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array built in TarificationEnCoursDeModifAsync: index 0
        /// holds the credentials, index 1 idTarif and index 2 tarifEnCoursDeModif. The casts unbox
        /// exactly, so a boxed int at index 1 would throw InvalidCastException instead of widening
        /// to long. Any change to the order or types in that array must be made here too.
        /// </summary>
        private System.IAsyncResult OnBeginTarificationEnCoursDeModif(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            bool tarifEnCoursDeModif = ((bool)(inValues[2]));
            return this.BeginTarificationEnCoursDeModif(credentials, idTarif, tarifEnCoursDeModif, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the channel signals completion and wraps the bool reply in a one-element
        /// array. That array reaches the completed callback as e.Results, so a true reply becomes
        /// {true} and TarificationEnCoursDeModifCompletedEventArgs reads it back at index 0.
        /// </summary>
        private object[] OnEndTarificationEnCoursDeModif(System.IAsyncResult result) {
            bool retVal = this.EndTarificationEnCoursDeModif(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured at call time, so a call started on a UI thread reports back on that
        /// thread. With no subscriber on the event, the reply and any error are discarded without
        /// notice.
        /// </summary>
        private void OnTarificationEnCoursDeModifCompleted(object state) {
            if ((this.TarificationEnCoursDeModifCompleted != null)) {
                // The posted state is the InvokeAsyncCompletedEventArgs built by ClientBase. After
                // a fault, Error holds the exception and Results is null, so a handler must check
                // Error before it reads the reply.
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.TarificationEnCoursDeModifCompleted(this, new TarificationEnCoursDeModifCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so the completed event reports UserState as null and
        /// overlapping calls can't be told apart by that value.
        /// </summary>
        public void TarificationEnCoursDeModifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif) {
            this.TarificationEnCoursDeModifAsync(credentials, idTarif, tarifEnCoursDeModif, null);
        }
        
        /// <summary>
        /// Returns at once and reports through TarificationEnCoursDeModifCompleted. Each delegate
        /// is created only while its field is still null, so later calls on the same client reuse
        /// the same three delegates.
        /// </summary>
        public void TarificationEnCoursDeModifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif, object userState) {
            if ((this.onBeginTarificationEnCoursDeModifDelegate == null)) {
                this.onBeginTarificationEnCoursDeModifDelegate = new BeginOperationDelegate(this.OnBeginTarificationEnCoursDeModif);
            }
            if ((this.onEndTarificationEnCoursDeModifDelegate == null)) {
                this.onEndTarificationEnCoursDeModifDelegate = new EndOperationDelegate(this.OnEndTarificationEnCoursDeModif);
            }
            if ((this.onTarificationEnCoursDeModifCompletedDelegate == null)) {
                this.onTarificationEnCoursDeModifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTarificationEnCoursDeModifCompleted);
            }
            // The element order here is the contract that OnBeginTarificationEnCoursDeModif
            // unpacks. userState is carried unchanged to the event arguments.
            this.InvokeAsync(this.onBeginTarificationEnCoursDeModifDelegate, new object[] {
                        credentials,
                        idTarif,
                        tarifEnCoursDeModif}, this.onEndTarificationEnCoursDeModifDelegate, this.onTarificationEnCoursDeModifCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service answers. Communication and fault exceptions
        /// reach the caller directly.
        /// </summary>
        public bool ExisteSignatureTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.ExisteSignatureTerminee(credentials, idTarification);
        }
        
        /// <summary>
        /// Starts the request without blocking. To obtain the bool and see any exception, the
        /// returned IAsyncResult must be passed to EndExisteSignatureTerminee, usually from inside
        /// the callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExisteSignatureTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExisteSignatureTerminee(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the operation has not finished yet, then returns the service's bool or throws
        /// the error raised during the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndExisteSignatureTerminee(System.IAsyncResult result) {
            return base.Channel.EndExisteSignatureTerminee(result);
        }
        
        /// <summary>
        /// Unpacks the two-element array built by ExisteSignatureTermineeAsync: index 0 holds the
        /// credentials and index 1 the idTarification, boxed as long.
        /// </summary>
        private System.IAsyncResult OnBeginExisteSignatureTerminee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginExisteSignatureTerminee(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool so that ExisteSignatureTermineeCompletedEventArgs can read it back from
        /// e.Results at index 0. A false reply becomes {false}.
        /// </summary>
        private object[] OnEndExisteSignatureTerminee(System.IAsyncResult result) {
            bool retVal = this.EndExisteSignatureTerminee(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ExisteSignatureTermineeCompleted on the posted context. Without a subscriber, the
        /// result and any error are dropped.
        /// </summary>
        private void OnExisteSignatureTermineeCompleted(object state) {
            if ((this.ExisteSignatureTermineeCompleted != null)) {
                // The state posted by InvokeAsync always has this type. Its Results, Error,
                // Cancelled and UserState values are copied into the event arguments specific to
                // this operation.
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ExisteSignatureTermineeCompleted(this, new ExisteSignatureTermineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that passes a null user state.
        /// </summary>
        public void ExisteSignatureTermineeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.ExisteSignatureTermineeAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates that InvokeAsync needs, then starts the
        /// call and returns without waiting.
        /// </summary>
        public void ExisteSignatureTermineeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginExisteSignatureTermineeDelegate == null)) {
                this.onBeginExisteSignatureTermineeDelegate = new BeginOperationDelegate(this.OnBeginExisteSignatureTerminee);
            }
            if ((this.onEndExisteSignatureTermineeDelegate == null)) {
                this.onEndExisteSignatureTermineeDelegate = new EndOperationDelegate(this.OnEndExisteSignatureTerminee);
            }
            if ((this.onExisteSignatureTermineeCompletedDelegate == null)) {
                this.onExisteSignatureTermineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExisteSignatureTermineeCompleted);
            }
            // The array holds credentials and then idTarification, the order that
            // OnBeginExisteSignatureTerminee expects.
            this.InvokeAsync(this.onBeginExisteSignatureTermineeDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndExisteSignatureTermineeDelegate, this.onExisteSignatureTermineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for a bool about the signature on the given idTarification. Exceptions
        /// from the channel propagate unchanged.
        /// </summary>
        public bool SignatureEnCoursEstTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.SignatureEnCoursEstTerminee(credentials, idTarification);
        }
        
        /// <summary>
        /// Asynchronous start of the same request. The callback and asyncState are handed to the
        /// channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSignatureEnCoursEstTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignatureEnCoursEstTerminee(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginSignatureEnCoursEstTerminee. It returns the bool
        /// or rethrows the error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSignatureEnCoursEstTerminee(System.IAsyncResult result) {
            return base.Channel.EndSignatureEnCoursEstTerminee(result);
        }
        
        /// <summary>
        /// Index 0 is cast to Credentials and index 1 unboxed as long. This matches the array built
        /// in SignatureEnCoursEstTermineeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSignatureEnCoursEstTerminee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginSignatureEnCoursEstTerminee(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply so the completed callback can read it from e.Results at index 0.
        /// </summary>
        private object[] OnEndSignatureEnCoursEstTerminee(System.IAsyncResult result) {
            bool retVal = this.EndSignatureEnCoursEstTerminee(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SignatureEnCoursEstTermineeCompleted through the captured synchronization
        /// context, and only when a handler is attached.
        /// </summary>
        private void OnSignatureEnCoursEstTermineeCompleted(object state) {
            if ((this.SignatureEnCoursEstTermineeCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SignatureEnCoursEstTermineeCompleted(this, new SignatureEnCoursEstTermineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as the user state to the full overload.
        /// </summary>
        public void SignatureEnCoursEstTermineeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.SignatureEnCoursEstTermineeAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first use, then hands them to
        /// InvokeAsync with the packed arguments.
        /// </summary>
        public void SignatureEnCoursEstTermineeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginSignatureEnCoursEstTermineeDelegate == null)) {
                this.onBeginSignatureEnCoursEstTermineeDelegate = new BeginOperationDelegate(this.OnBeginSignatureEnCoursEstTerminee);
            }
            if ((this.onEndSignatureEnCoursEstTermineeDelegate == null)) {
                this.onEndSignatureEnCoursEstTermineeDelegate = new EndOperationDelegate(this.OnEndSignatureEnCoursEstTerminee);
            }
            if ((this.onSignatureEnCoursEstTermineeCompletedDelegate == null)) {
                this.onSignatureEnCoursEstTermineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignatureEnCoursEstTermineeCompleted);
            }
            // The order credentials, idTarification must stay in step with the casts in
            // OnBeginSignatureEnCoursEstTerminee.
            this.InvokeAsync(this.onBeginSignatureEnCoursEstTermineeDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndSignatureEnCoursEstTermineeDelegate, this.onSignatureEnCoursEstTermineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that takes a third key, codeTiers, alongside the tariff identifier, and
        /// returns the service's bool.
        /// </summary>
        public bool PieceIdentiteRequise(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers) {
            return base.Channel.PieceIdentiteRequise(credentials, idTarification, codeTiers);
        }
        
        /// <summary>
        /// Starts the three-argument request asynchronously. The result is collected with
        /// EndPieceIdentiteRequise.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPieceIdentiteRequise(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPieceIdentiteRequise(credentials, idTarification, codeTiers, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from the finished request, or throws the exception from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPieceIdentiteRequise(System.IAsyncResult result) {
            return base.Channel.EndPieceIdentiteRequise(result);
        }
        
        /// <summary>
        /// Unpacks three values: the credentials, idTarification unboxed as long, and codeTiers
        /// unboxed as int. Because unboxing is exact, codeTiers must stay boxed as int in
        /// PieceIdentiteRequiseAsync.
        /// </summary>
        private System.IAsyncResult OnBeginPieceIdentiteRequise(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            int codeTiers = ((int)(inValues[2]));
            return this.BeginPieceIdentiteRequise(credentials, idTarification, codeTiers, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single bool reply for PieceIdentiteRequiseCompletedEventArgs.
        /// </summary>
        private object[] OnEndPieceIdentiteRequise(System.IAsyncResult result) {
            bool retVal = this.EndPieceIdentiteRequise(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises PieceIdentiteRequiseCompleted only when it has subscribers. Otherwise the
        /// completion, including a fault, is ignored.
        /// </summary>
        private void OnPieceIdentiteRequiseCompleted(object state) {
            if ((this.PieceIdentiteRequiseCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.PieceIdentiteRequiseCompleted(this, new PieceIdentiteRequiseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void PieceIdentiteRequiseAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers) {
            this.PieceIdentiteRequiseAsync(credentials, idTarification, codeTiers, null);
        }
        
        /// <summary>
        /// Sets up the cached delegates on first use, then starts the call through InvokeAsync and
        /// returns at once.
        /// </summary>
        public void PieceIdentiteRequiseAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, object userState) {
            if ((this.onBeginPieceIdentiteRequiseDelegate == null)) {
                this.onBeginPieceIdentiteRequiseDelegate = new BeginOperationDelegate(this.OnBeginPieceIdentiteRequise);
            }
            if ((this.onEndPieceIdentiteRequiseDelegate == null)) {
                this.onEndPieceIdentiteRequiseDelegate = new EndOperationDelegate(this.OnEndPieceIdentiteRequise);
            }
            if ((this.onPieceIdentiteRequiseCompletedDelegate == null)) {
                this.onPieceIdentiteRequiseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPieceIdentiteRequiseCompleted);
            }
            // The packing order credentials, idTarification, codeTiers is what
            // OnBeginPieceIdentiteRequise reads back at indices 0 to 2.
            this.InvokeAsync(this.onBeginPieceIdentiteRequiseDelegate, new object[] {
                        credentials,
                        idTarification,
                        codeTiers}, this.onEndPieceIdentiteRequiseDelegate, this.onPieceIdentiteRequiseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the byte array contenu for the given tariff and codeTiers and blocks until the
        /// service acknowledges. Nothing is returned, so only an exception signals failure.
        /// </summary>
        public void EnregistrerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu) {
            base.Channel.EnregistrerPieceIdentite(credentials, idTarification, codeTiers, contenu);
        }
        
        /// <summary>
        /// Asynchronous start of the upload. The byte array reference is passed to the channel as
        /// is, with no copy made here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnregistrerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnregistrerPieceIdentite(credentials, idTarification, codeTiers, contenu, callback, asyncState);
        }
        
        /// <summary>
        /// Has no return value. Calling it is still required to complete the operation and to
        /// surface any error the upload raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnregistrerPieceIdentite(System.IAsyncResult result) {
            base.Channel.EndEnregistrerPieceIdentite(result);
        }
        
        /// <summary>
        /// Unpacks four values, including the byte array at index 3, which is the same array
        /// reference the caller passed to EnregistrerPieceIdentiteAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEnregistrerPieceIdentite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            int codeTiers = ((int)(inValues[2]));
            byte[] contenu = ((byte[])(inValues[3]));
            return this.BeginEnregistrerPieceIdentite(credentials, idTarification, codeTiers, contenu, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no output. The completed callback therefore
        /// builds plain AsyncCompletedEventArgs and reads no Results.
        /// </summary>
        private object[] OnEndEnregistrerPieceIdentite(System.IAsyncResult result) {
            this.EndEnregistrerPieceIdentite(result);
            return null;
        }
        
        /// <summary>
        /// Reports completion of the upload through EnregistrerPieceIdentiteCompleted when a
        /// handler is attached.
        /// </summary>
        private void OnEnregistrerPieceIdentiteCompleted(object state) {
            if ((this.EnregistrerPieceIdentiteCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // AsyncCompletedEventArgs carries only the error, the cancellation flag and the
                // user state, which fits an operation with no reply.
                this.EnregistrerPieceIdentiteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void EnregistrerPieceIdentiteAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu) {
            this.EnregistrerPieceIdentiteAsync(credentials, idTarification, codeTiers, contenu, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use and starts the upload without waiting for it.
        /// </summary>
        public void EnregistrerPieceIdentiteAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu, object userState) {
            if ((this.onBeginEnregistrerPieceIdentiteDelegate == null)) {
                this.onBeginEnregistrerPieceIdentiteDelegate = new BeginOperationDelegate(this.OnBeginEnregistrerPieceIdentite);
            }
            if ((this.onEndEnregistrerPieceIdentiteDelegate == null)) {
                this.onEndEnregistrerPieceIdentiteDelegate = new EndOperationDelegate(this.OnEndEnregistrerPieceIdentite);
            }
            if ((this.onEnregistrerPieceIdentiteCompletedDelegate == null)) {
                this.onEnregistrerPieceIdentiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnregistrerPieceIdentiteCompleted);
            }
            // The array stores the caller's byte array reference at index 3, after credentials,
            // idTarification and codeTiers.
            this.InvokeAsync(this.onBeginEnregistrerPieceIdentiteDelegate, new object[] {
                        credentials,
                        idTarification,
                        codeTiers,
                        contenu}, this.onEndEnregistrerPieceIdentiteDelegate, this.onEnregistrerPieceIdentiteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a ReponsesSupportDurable object for the given idTarification and blocks until the
        /// call completes. Nothing is returned.
        /// </summary>
        public void EnregistreSupportDurable(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable) {
            base.Channel.EnregistreSupportDurable(credentials, idTarification, reponseSupportDurable);
        }
        
        /// <summary>
        /// Starts the same operation asynchronously. The result must be passed to
        /// EndEnregistreSupportDurable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnregistreSupportDurable(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnregistreSupportDurable(credentials, idTarification, reponseSupportDurable, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the void call. Any fault is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnregistreSupportDurable(System.IAsyncResult result) {
            base.Channel.EndEnregistreSupportDurable(result);
        }
        
        /// <summary>
        /// Casts index 2 back to ReponsesSupportDurable. The element order must match
        /// EnregistreSupportDurableAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEnregistreSupportDurable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable = ((Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable)(inValues[2]));
            return this.BeginEnregistreSupportDurable(credentials, idTarification, reponseSupportDurable, callback, asyncState);
        }
        
        /// <summary>
        /// No reply to return, so it gives InvokeAsync null after completing the call.
        /// </summary>
        private object[] OnEndEnregistreSupportDurable(System.IAsyncResult result) {
            this.EndEnregistreSupportDurable(result);
            return null;
        }
        
        /// <summary>
        /// Raises EnregistreSupportDurableCompleted with error, cancellation and user state only.
        /// </summary>
        private void OnEnregistreSupportDurableCompleted(object state) {
            if ((this.EnregistreSupportDurableCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnregistreSupportDurableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void EnregistreSupportDurableAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable) {
            this.EnregistreSupportDurableAsync(credentials, idTarification, reponseSupportDurable, null);
        }
        
        /// <summary>
        /// Lazily creates the cached delegates, then hands the packed arguments to InvokeAsync.
        /// </summary>
        public void EnregistreSupportDurableAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable, object userState) {
            if ((this.onBeginEnregistreSupportDurableDelegate == null)) {
                this.onBeginEnregistreSupportDurableDelegate = new BeginOperationDelegate(this.OnBeginEnregistreSupportDurable);
            }
            if ((this.onEndEnregistreSupportDurableDelegate == null)) {
                this.onEndEnregistreSupportDurableDelegate = new EndOperationDelegate(this.OnEndEnregistreSupportDurable);
            }
            if ((this.onEnregistreSupportDurableCompletedDelegate == null)) {
                this.onEnregistreSupportDurableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnregistreSupportDurableCompleted);
            }
            // Array order: credentials, idTarification, reponseSupportDurable, which
            // OnBeginEnregistreSupportDurable unpacks by index.
            this.InvokeAsync(this.onBeginEnregistreSupportDurableDelegate, new object[] {
                        credentials,
                        idTarification,
                        reponseSupportDurable}, this.onEndEnregistreSupportDurableDelegate, this.onEnregistreSupportDurableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a Stream from the service for the given idTarification. This method neither
        /// reads nor closes the stream, so the caller holds it.
        /// </summary>
        public System.IO.Stream GetOffreElectroniquePapier(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.GetOffreElectroniquePapier(credentials, idTarification);
        }
        
        /// <summary>
        /// Starts the request for the stream asynchronously.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOffreElectroniquePapier(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOffreElectroniquePapier(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Stream produced by the finished call. It is passed on unchanged to whoever
        /// called End.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetOffreElectroniquePapier(System.IAsyncResult result) {
            return base.Channel.EndGetOffreElectroniquePapier(result);
        }
        
        /// <summary>
        /// Unpacks the credentials and the long idTarification from the array built in
        /// GetOffreElectroniquePapierAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetOffreElectroniquePapier(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginGetOffreElectroniquePapier(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Places the stream reference in a one-element array.
        /// GetOffreElectroniquePapierCompletedEventArgs reads it back, so the event handler
        /// receives the same Stream object.
        /// </summary>
        private object[] OnEndGetOffreElectroniquePapier(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetOffreElectroniquePapier(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOffreElectroniquePapierCompleted when a handler is attached. Otherwise the
        /// stream reference is dropped unread.
        /// </summary>
        private void OnGetOffreElectroniquePapierCompleted(object state) {
            if ((this.GetOffreElectroniquePapierCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOffreElectroniquePapierCompleted(this, new GetOffreElectroniquePapierCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void GetOffreElectroniquePapierAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.GetOffreElectroniquePapierAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and starts the stream request without blocking.
        /// </summary>
        public void GetOffreElectroniquePapierAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginGetOffreElectroniquePapierDelegate == null)) {
                this.onBeginGetOffreElectroniquePapierDelegate = new BeginOperationDelegate(this.OnBeginGetOffreElectroniquePapier);
            }
            if ((this.onEndGetOffreElectroniquePapierDelegate == null)) {
                this.onEndGetOffreElectroniquePapierDelegate = new EndOperationDelegate(this.OnEndGetOffreElectroniquePapier);
            }
            if ((this.onGetOffreElectroniquePapierCompletedDelegate == null)) {
                this.onGetOffreElectroniquePapierCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOffreElectroniquePapierCompleted);
            }
            this.InvokeAsync(this.onBeginGetOffreElectroniquePapierDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndGetOffreElectroniquePapierDelegate, this.onGetOffreElectroniquePapierCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service to act on the tariff identified by idTarif and blocks until it
        /// acknowledges. No value comes back.
        /// </summary>
        public void EnvoiMailAccesSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            base.Channel.EnvoiMailAccesSignatureElectronique(credentials, idTarif);
        }
        
        /// <summary>
        /// Asynchronous start of the same void request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoiMailAccesSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoiMailAccesSignatureElectronique(credentials, idTarif, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the void request and surfaces any exception from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnvoiMailAccesSignatureElectronique(System.IAsyncResult result) {
            base.Channel.EndEnvoiMailAccesSignatureElectronique(result);
        }
        
        /// <summary>
        /// Unpacks the credentials and the long idTarif by index, in the order
        /// EnvoiMailAccesSignatureElectroniqueAsync uses.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoiMailAccesSignatureElectronique(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            return this.BeginEnvoiMailAccesSignatureElectronique(credentials, idTarif, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields nothing for the completed event to carry.
        /// </summary>
        private object[] OnEndEnvoiMailAccesSignatureElectronique(System.IAsyncResult result) {
            this.EndEnvoiMailAccesSignatureElectronique(result);
            return null;
        }
        
        /// <summary>
        /// Raises EnvoiMailAccesSignatureElectroniqueCompleted with plain AsyncCompletedEventArgs
        /// when subscribed.
        /// </summary>
        private void OnEnvoiMailAccesSignatureElectroniqueCompleted(object state) {
            if ((this.EnvoiMailAccesSignatureElectroniqueCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoiMailAccesSignatureElectroniqueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void EnvoiMailAccesSignatureElectroniqueAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            this.EnvoiMailAccesSignatureElectroniqueAsync(credentials, idTarif, null);
        }
        
        /// <summary>
        /// Creates the cached delegates on first use and starts the call through InvokeAsync.
        /// </summary>
        public void EnvoiMailAccesSignatureElectroniqueAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, object userState) {
            if ((this.onBeginEnvoiMailAccesSignatureElectroniqueDelegate == null)) {
                this.onBeginEnvoiMailAccesSignatureElectroniqueDelegate = new BeginOperationDelegate(this.OnBeginEnvoiMailAccesSignatureElectronique);
            }
            if ((this.onEndEnvoiMailAccesSignatureElectroniqueDelegate == null)) {
                this.onEndEnvoiMailAccesSignatureElectroniqueDelegate = new EndOperationDelegate(this.OnEndEnvoiMailAccesSignatureElectronique);
            }
            if ((this.onEnvoiMailAccesSignatureElectroniqueCompletedDelegate == null)) {
                this.onEnvoiMailAccesSignatureElectroniqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoiMailAccesSignatureElectroniqueCompleted);
            }
            // The array order credentials, idTarif is the one
            // OnBeginEnvoiMailAccesSignatureElectronique reads back.
            this.InvokeAsync(this.onBeginEnvoiMailAccesSignatureElectroniqueDelegate, new object[] {
                        credentials,
                        idTarif}, this.onEndEnvoiMailAccesSignatureElectroniqueDelegate, this.onEnvoiMailAccesSignatureElectroniqueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes a TypeParcoursSignatureElectroniqueEnum and a list of destination address strings
        /// along with idTarif, then blocks until the void call completes.
        /// </summary>
        public void EnvoiMailAccesSignatureElectroniqueADistance(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires) {
            base.Channel.EnvoiMailAccesSignatureElectroniqueADistance(credentials, idTarif, typeParcoursSE, adressesDestinataires);
        }
        
        /// <summary>
        /// Asynchronous start with the same four arguments. The list reference is handed to the
        /// channel without copying.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoiMailAccesSignatureElectroniqueADistance(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoiMailAccesSignatureElectroniqueADistance(credentials, idTarif, typeParcoursSE, adressesDestinataires, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any fault from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnvoiMailAccesSignatureElectroniqueADistance(System.IAsyncResult result) {
            base.Channel.EndEnvoiMailAccesSignatureElectroniqueADistance(result);
        }
        
        /// <summary>
        /// Unpacks four values. The enum at index 2 is unboxed to its own type, and index 3 holds
        /// the caller's List&lt;string&gt; reference.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoiMailAccesSignatureElectroniqueADistance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE = ((Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum)(inValues[2]));
            System.Collections.Generic.List<string> adressesDestinataires = ((System.Collections.Generic.List<string>)(inValues[3]));
            return this.BeginEnvoiMailAccesSignatureElectroniqueADistance(credentials, idTarif, typeParcoursSE, adressesDestinataires, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return, so it gives null to InvokeAsync after completing the call.
        /// </summary>
        private object[] OnEndEnvoiMailAccesSignatureElectroniqueADistance(System.IAsyncResult result) {
            this.EndEnvoiMailAccesSignatureElectroniqueADistance(result);
            return null;
        }
        
        /// <summary>
        /// Raises EnvoiMailAccesSignatureElectroniqueADistanceCompleted only when a handler is
        /// present.
        /// </summary>
        private void OnEnvoiMailAccesSignatureElectroniqueADistanceCompleted(object state) {
            if ((this.EnvoiMailAccesSignatureElectroniqueADistanceCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoiMailAccesSignatureElectroniqueADistanceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all four arguments with a null user state to the overload that takes userState.
        /// </summary>
        public void EnvoiMailAccesSignatureElectroniqueADistanceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires) {
            this.EnvoiMailAccesSignatureElectroniqueADistanceAsync(credentials, idTarif, typeParcoursSE, adressesDestinataires, null);
        }
    }
}
