namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Event-based form: starts the call and returns without waiting. userState is passed to
        /// InvokeAsync and comes back to the completion handler.
        /// </summary>
        public void EditerPortePrixDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification, object userState) {
            // Each delegate is created once per client instance and then reused.
            if ((this.onBeginEditerPortePrixDirectDelegate == null)) {
                this.onBeginEditerPortePrixDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerPortePrixDirect);
            }
            if ((this.onEndEditerPortePrixDirectDelegate == null)) {
                this.onEndEditerPortePrixDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerPortePrixDirect);
            }
            if ((this.onEditerPortePrixDirectCompletedDelegate == null)) {
                this.onEditerPortePrixDirectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerPortePrixDirectCompleted);
            }
            // The begin delegate unpacks these by position: credentials, listeOptions, then
            // tarification. This order is the contract with OnBeginEditerPortePrixDirect.
            base.InvokeAsync(this.onBeginEditerPortePrixDirectDelegate, new object[] {
                        credentials,
                        listeOptions,
                        tarification}, this.onEndEditerPortePrixDirectDelegate, this.onEditerPortePrixDirectCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocks the calling thread until the service replies or the channel faults. The returned
        /// stream goes to the caller unread, and this method keeps no reference to it. Closing it
        /// is therefore the caller's job.
        /// </summary>
        public System.IO.Stream EditerPortePrix0ClicDirect(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images) {
            return base.Channel.EditerPortePrix0ClicDirect(credentials, fluxXmlPortePrix0Clic, images);
        }
        /// <summary>
        /// Advanced hides these asynchronous-pattern members from IntelliSense under default
        /// settings, but they stay public. The IAsyncResult returned here must be passed to
        /// EndEditerPortePrix0ClicDirect on the same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerPortePrix0ClicDirect(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerPortePrix0ClicDirect(credentials, fluxXmlPortePrix0Clic, images, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerPortePrix0ClicDirect(System.IAsyncResult result) {
            return base.Channel.EndEditerPortePrix0ClicDirect(result);
        }
        /// <summary>
        /// Unpacks the argument array built in EditerPortePrix0ClicDirectAsync. Indexes 0 to 2 must
        /// follow that array's order, and each cast fails if the type at that slot differs.
        /// </summary>
        private System.IAsyncResult OnBeginEditerPortePrix0ClicDirect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string fluxXmlPortePrix0Clic = ((string)(inValues[1]));
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee>)(inValues[2]));
            return this.BeginEditerPortePrix0ClicDirect(credentials, fluxXmlPortePrix0Clic, images, callback, asyncState);
        }
        /// <summary>
        /// Wraps the single Stream in a one-element array. ClientBase hands this array on as
        /// e.Results, and it goes into the completed event args. The stream sits at index 0.
        /// </summary>
        private object[] OnEndEditerPortePrix0ClicDirect(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerPortePrix0ClicDirect(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// ClientBase posts this callback to the synchronization context captured when the Async
        /// method was called. Handlers therefore run on that context, such as a UI thread, and not
        /// on the channel's I/O thread. state is the InvokeAsyncCompletedEventArgs that ClientBase
        /// builds for this call.
        /// </summary>
        private void OnEditerPortePrix0ClicDirectCompleted(object state) {
            // With no subscriber, nothing is raised and the results produced by
            // OnEndEditerPortePrix0ClicDirect are never read by this class.
            if ((this.EditerPortePrix0ClicDirectCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // An exception thrown by the End call reaches handlers as e.Error and is not
                // thrown to whoever called the Async method. Handlers need to check Error and
                // Cancelled before touching the result.
                this.EditerPortePrix0ClicDirectCompleted(this, new EditerPortePrix0ClicDirectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Same as the overload below with a null userState, so handlers see e.UserState as null
        /// and cannot tell concurrent calls apart by it.
        /// </summary>
        public void EditerPortePrix0ClicDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images) {
            this.EditerPortePrix0ClicDirectAsync(credentials, fluxXmlPortePrix0Clic, images, null);
        }
        /// <summary>
        /// Event-based form: returns once the call is started, and the outcome arrives through
        /// EditerPortePrix0ClicDirectCompleted. userState travels to the handler as e.UserState.
        /// </summary>
        public void EditerPortePrix0ClicDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images, object userState) {
            // The three delegates are created on the first Async call for this client instance and
            // reused for every later call of the same operation. The checks are not locked.
            if ((this.onBeginEditerPortePrix0ClicDirectDelegate == null)) {
                this.onBeginEditerPortePrix0ClicDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerPortePrix0ClicDirect);
            }
            if ((this.onEndEditerPortePrix0ClicDirectDelegate == null)) {
                this.onEndEditerPortePrix0ClicDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerPortePrix0ClicDirect);
            }
            if ((this.onEditerPortePrix0ClicDirectCompletedDelegate == null)) {
                this.onEditerPortePrix0ClicDirectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerPortePrix0ClicDirectCompleted);
            }
            // The begin delegate reads this array by position: credentials at 0,
            // fluxXmlPortePrix0Clic at 1, images at 2. Reordering it, or the reads in
            // OnBeginEditerPortePrix0ClicDirect, breaks the call. Two reference-typed items
            // swapped could also slip through a null cast unnoticed.
            base.InvokeAsync(this.onBeginEditerPortePrix0ClicDirectDelegate, new object[] {
                        credentials,
                        fluxXmlPortePrix0Clic,
                        images}, this.onEndEditerPortePrix0ClicDirectDelegate, this.onEditerPortePrix0ClicDirectCompletedDelegate, userState);
        }
        /// <summary>
        /// Synchronous; the caller receives the stream and is responsible for closing it.
        /// </summary>
        public System.IO.Stream EditerDocumentsContractuelsByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire) {
            return base.Channel.EditerDocumentsContractuelsByNumeroAffaire(credentials, numeroAffaire);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDocumentsContractuelsByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDocumentsContractuelsByNumeroAffaire(credentials, numeroAffaire, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDocumentsContractuelsByNumeroAffaire(System.IAsyncResult result) {
            return base.Channel.EndEditerDocumentsContractuelsByNumeroAffaire(result);
        }
        private System.IAsyncResult OnBeginEditerDocumentsContractuelsByNumeroAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // credentials at index 0 and numeroAffaire at index 1, as built in
            // EditerDocumentsContractuelsByNumeroAffaireAsync. A null numeroAffaire passes the
            // string cast and is sent as null.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string numeroAffaire = ((string)(inValues[1]));
            return this.BeginEditerDocumentsContractuelsByNumeroAffaire(credentials, numeroAffaire, callback, asyncState);
        }
        private object[] OnEndEditerDocumentsContractuelsByNumeroAffaire(System.IAsyncResult result) {
            // One-element result array; the stream is at index 0 of e.Results.
            System.IO.Stream retVal = this.EndEditerDocumentsContractuelsByNumeroAffaire(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Runs on the context captured when EditerDocumentsContractuelsByNumeroAffaireAsync was
        /// called. It raises the event only when a handler is attached.
        /// </summary>
        private void OnEditerDocumentsContractuelsByNumeroAffaireCompleted(object state) {
            if ((this.EditerDocumentsContractuelsByNumeroAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Any End-call exception arrives in e.Error; handlers read the stream from the
                // event args only after checking it.
                this.EditerDocumentsContractuelsByNumeroAffaireCompleted(this, new EditerDocumentsContractuelsByNumeroAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerDocumentsContractuelsByNumeroAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire) {
            this.EditerDocumentsContractuelsByNumeroAffaireAsync(credentials, numeroAffaire, null);
        }
        public void EditerDocumentsContractuelsByNumeroAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, object userState) {
            if ((this.onBeginEditerDocumentsContractuelsByNumeroAffaireDelegate == null)) {
                this.onBeginEditerDocumentsContractuelsByNumeroAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDocumentsContractuelsByNumeroAffaire);
            }
            if ((this.onEndEditerDocumentsContractuelsByNumeroAffaireDelegate == null)) {
                this.onEndEditerDocumentsContractuelsByNumeroAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDocumentsContractuelsByNumeroAffaire);
            }
            if ((this.onEditerDocumentsContractuelsByNumeroAffaireCompletedDelegate == null)) {
                this.onEditerDocumentsContractuelsByNumeroAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDocumentsContractuelsByNumeroAffaireCompleted);
            }
            // Two-element array: credentials, then numeroAffaire, in the order OnBegin reads them.
            base.InvokeAsync(this.onBeginEditerDocumentsContractuelsByNumeroAffaireDelegate, new object[] {
                        credentials,
                        numeroAffaire}, this.onEndEditerDocumentsContractuelsByNumeroAffaireDelegate, this.onEditerDocumentsContractuelsByNumeroAffaireCompletedDelegate, userState);
        }
        /// <summary>
        /// Synchronous; blocks until the service returns a stream, which the caller must close.
        /// </summary>
        public System.IO.Stream EditerDocumentsContractuelsByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.EditerDocumentsContractuelsByIdTarif(credentials, idTarification);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDocumentsContractuelsByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDocumentsContractuelsByIdTarif(credentials, idTarification, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDocumentsContractuelsByIdTarif(System.IAsyncResult result) {
            return base.Channel.EndEditerDocumentsContractuelsByIdTarif(result);
        }
        private System.IAsyncResult OnBeginEditerDocumentsContractuelsByIdTarif(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // This cast unboxes, so inValues[1] must hold a boxed long. A boxed int, such as 42
            // instead of 42L, throws InvalidCastException here even though the value would fit.
            // The long parameter of EditerDocumentsContractuelsByIdTarifAsync always boxes as
            // long, so the array built there satisfies this.
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerDocumentsContractuelsByIdTarif(credentials, idTarification, callback, asyncState);
        }
        private object[] OnEndEditerDocumentsContractuelsByIdTarif(System.IAsyncResult result) {
            // The End call rethrows any service fault. When reached through InvokeAsync, that
            // exception is delivered as e.Error.
            System.IO.Stream retVal = this.EndEditerDocumentsContractuelsByIdTarif(result);
            return new object[] {
                    retVal};
        }
        private void OnEditerDocumentsContractuelsByIdTarifCompleted(object state) {
            // Without a subscriber the result is not surfaced to anyone.
            if ((this.EditerDocumentsContractuelsByIdTarifCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDocumentsContractuelsByIdTarifCompleted(this, new EditerDocumentsContractuelsByIdTarifCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerDocumentsContractuelsByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.EditerDocumentsContractuelsByIdTarifAsync(credentials, idTarification, null);
        }
        public void EditerDocumentsContractuelsByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginEditerDocumentsContractuelsByIdTarifDelegate == null)) {
                this.onBeginEditerDocumentsContractuelsByIdTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDocumentsContractuelsByIdTarif);
            }
            if ((this.onEndEditerDocumentsContractuelsByIdTarifDelegate == null)) {
                this.onEndEditerDocumentsContractuelsByIdTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDocumentsContractuelsByIdTarif);
            }
            if ((this.onEditerDocumentsContractuelsByIdTarifCompletedDelegate == null)) {
                this.onEditerDocumentsContractuelsByIdTarifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDocumentsContractuelsByIdTarifCompleted);
            }
            // idTarification is boxed as long here, which is what the unboxing cast in
            // OnBeginEditerDocumentsContractuelsByIdTarif requires.
            base.InvokeAsync(this.onBeginEditerDocumentsContractuelsByIdTarifDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerDocumentsContractuelsByIdTarifDelegate, this.onEditerDocumentsContractuelsByIdTarifCompletedDelegate, userState);
        }
        /// <summary>
        /// Synchronous; blocks until the document stream is returned. The caller owns the stream.
        /// </summary>
        public System.IO.Stream EditerDocumentsContractuelsRectoVersoByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso) {
            return base.Channel.EditerDocumentsContractuelsRectoVersoByNumeroAffaire(credentials, numeroAffaire, estRectoVerso);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire(credentials, numeroAffaire, estRectoVerso, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDocumentsContractuelsRectoVersoByNumeroAffaire(System.IAsyncResult result) {
            return base.Channel.EndEditerDocumentsContractuelsRectoVersoByNumeroAffaire(result);
        }
        private System.IAsyncResult OnBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string numeroAffaire = ((string)(inValues[1]));
            // Unboxing a bool from index 2. The array built in
            // EditerDocumentsContractuelsRectoVersoByNumeroAffaireAsync puts estRectoVerso third.
            // Any other order throws here, or fails on the string cast above it.
            bool estRectoVerso = ((bool)(inValues[2]));
            return this.BeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire(credentials, numeroAffaire, estRectoVerso, callback, asyncState);
        }
        private object[] OnEndEditerDocumentsContractuelsRectoVersoByNumeroAffaire(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerDocumentsContractuelsRectoVersoByNumeroAffaire(result);
            return new object[] {
                    retVal};
        }
        private void OnEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompleted(object state) {
            if ((this.EditerDocumentsContractuelsRectoVersoByNumeroAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDocumentsContractuelsRectoVersoByNumeroAffaireCompleted(this, new EditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerDocumentsContractuelsRectoVersoByNumeroAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso) {
            this.EditerDocumentsContractuelsRectoVersoByNumeroAffaireAsync(credentials, numeroAffaire, estRectoVerso, null);
        }
        public void EditerDocumentsContractuelsRectoVersoByNumeroAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso, object userState) {
            if ((this.onBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate == null)) {
                this.onBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire);
            }
            if ((this.onEndEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate == null)) {
                this.onEndEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDocumentsContractuelsRectoVersoByNumeroAffaire);
            }
            if ((this.onEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedDelegate == null)) {
                this.onEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompleted);
            }
            // Order credentials, numeroAffaire, estRectoVerso. The bool must stay at index 2 for
            // the unboxing read.
            base.InvokeAsync(this.onBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate, new object[] {
                        credentials,
                        numeroAffaire,
                        estRectoVerso}, this.onEndEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate, this.onEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedDelegate, userState);
        }
        /// <summary>
        /// Synchronous; the stream goes to the caller unread and is not closed here.
        /// </summary>
        public System.IO.Stream EditerDocumentsContractuelsRectoVersoByTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso) {
            return base.Channel.EditerDocumentsContractuelsRectoVersoByTarification(credentials, tarification, estRectoVerso);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDocumentsContractuelsRectoVersoByTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDocumentsContractuelsRectoVersoByTarification(credentials, tarification, estRectoVerso, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDocumentsContractuelsRectoVersoByTarification(System.IAsyncResult result) {
            return base.Channel.EndEditerDocumentsContractuelsRectoVersoByTarification(result);
        }
        private System.IAsyncResult OnBeginEditerDocumentsContractuelsRectoVersoByTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Index 1 must hold a TarifIdentifiant; a reference cast of a different type throws
            // InvalidCastException. A null slot passes the cast and is forwarded as null.
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            // Unboxing cast: index 2 must be a boxed bool, which the bool parameter of the Async
            // overload guarantees.
            bool estRectoVerso = ((bool)(inValues[2]));
            return this.BeginEditerDocumentsContractuelsRectoVersoByTarification(credentials, tarification, estRectoVerso, callback, asyncState);
        }
        private object[] OnEndEditerDocumentsContractuelsRectoVersoByTarification(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerDocumentsContractuelsRectoVersoByTarification(result);
            return new object[] {
                    retVal};
        }
        private void OnEditerDocumentsContractuelsRectoVersoByTarificationCompleted(object state) {
            if ((this.EditerDocumentsContractuelsRectoVersoByTarificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDocumentsContractuelsRectoVersoByTarificationCompleted(this, new EditerDocumentsContractuelsRectoVersoByTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerDocumentsContractuelsRectoVersoByTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso) {
            this.EditerDocumentsContractuelsRectoVersoByTarificationAsync(credentials, tarification, estRectoVerso, null);
        }
        public void EditerDocumentsContractuelsRectoVersoByTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, object userState) {
            if ((this.onBeginEditerDocumentsContractuelsRectoVersoByTarificationDelegate == null)) {
                this.onBeginEditerDocumentsContractuelsRectoVersoByTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDocumentsContractuelsRectoVersoByTarification);
            }
            if ((this.onEndEditerDocumentsContractuelsRectoVersoByTarificationDelegate == null)) {
                this.onEndEditerDocumentsContractuelsRectoVersoByTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDocumentsContractuelsRectoVersoByTarification);
            }
            if ((this.onEditerDocumentsContractuelsRectoVersoByTarificationCompletedDelegate == null)) {
                this.onEditerDocumentsContractuelsRectoVersoByTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDocumentsContractuelsRectoVersoByTarificationCompleted);
            }
            // Order credentials, tarification, estRectoVerso, matching the reads at indexes 0, 1
            // and 2.
            base.InvokeAsync(this.onBeginEditerDocumentsContractuelsRectoVersoByTarificationDelegate, new object[] {
                        credentials,
                        tarification,
                        estRectoVerso}, this.onEndEditerDocumentsContractuelsRectoVersoByTarificationDelegate, this.onEditerDocumentsContractuelsRectoVersoByTarificationCompletedDelegate, userState);
        }
        /// <summary>
        /// Same parameter list as EditerDocumentsContractuelsRectoVersoByTarification, so swapping
        /// one call for the other still compiles. Only the operation name tells them apart.
        /// </summary>
        public System.IO.Stream EditerLiasseLivraison(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso) {
            return base.Channel.EditerLiasseLivraison(credentials, tarification, estRectoVerso);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerLiasseLivraison(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerLiasseLivraison(credentials, tarification, estRectoVerso, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerLiasseLivraison(System.IAsyncResult result) {
            return base.Channel.EndEditerLiasseLivraison(result);
        }
        private System.IAsyncResult OnBeginEditerLiasseLivraison(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            // estRectoVerso is read from index 2 by unboxing. The Async method below must keep it
            // third in its array.
            bool estRectoVerso = ((bool)(inValues[2]));
            return this.BeginEditerLiasseLivraison(credentials, tarification, estRectoVerso, callback, asyncState);
        }
        private object[] OnEndEditerLiasseLivraison(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerLiasseLivraison(result);
            return new object[] {
                    retVal};
        }
        private void OnEditerLiasseLivraisonCompleted(object state) {
            if ((this.EditerLiasseLivraisonCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerLiasseLivraisonCompleted(this, new EditerLiasseLivraisonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerLiasseLivraisonAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso) {
            this.EditerLiasseLivraisonAsync(credentials, tarification, estRectoVerso, null);
        }
        public void EditerLiasseLivraisonAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, object userState) {
            if ((this.onBeginEditerLiasseLivraisonDelegate == null)) {
                this.onBeginEditerLiasseLivraisonDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerLiasseLivraison);
            }
            if ((this.onEndEditerLiasseLivraisonDelegate == null)) {
                this.onEndEditerLiasseLivraisonDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerLiasseLivraison);
            }
            if ((this.onEditerLiasseLivraisonCompletedDelegate == null)) {
                this.onEditerLiasseLivraisonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerLiasseLivraisonCompleted);
            }
            // Order credentials, tarification, estRectoVerso matches the index reads in
            // OnBeginEditerLiasseLivraison.
            base.InvokeAsync(this.onBeginEditerLiasseLivraisonDelegate, new object[] {
                        credentials,
                        tarification,
                        estRectoVerso}, this.onEndEditerLiasseLivraisonDelegate, this.onEditerLiasseLivraisonCompletedDelegate, userState);
        }
        /// <summary>
        /// Unlike the other operations here, this one takes no Credentials. The list is the only
        /// argument.
        /// </summary>
        public System.IO.Stream EditerMentionsLegales(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion) {
            return base.Channel.EditerMentionsLegales(listeSocieteGestion);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerMentionsLegales(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerMentionsLegales(listeSocieteGestion, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerMentionsLegales(System.IAsyncResult result) {
            return base.Channel.EndEditerMentionsLegales(result);
        }
        private System.IAsyncResult OnBeginEditerMentionsLegales(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only element, because EditerMentionsLegalesAsync builds a one-item
            // array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion>)(inValues[0]));
            return this.BeginEditerMentionsLegales(listeSocieteGestion, callback, asyncState);
        }
        private object[] OnEndEditerMentionsLegales(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerMentionsLegales(result);
            return new object[] {
                    retVal};
        }
        private void OnEditerMentionsLegalesCompleted(object state) {
            if ((this.EditerMentionsLegalesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerMentionsLegalesCompleted(this, new EditerMentionsLegalesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void EditerMentionsLegalesAsync(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion) {
            this.EditerMentionsLegalesAsync(listeSocieteGestion, null);
        }
        public void EditerMentionsLegalesAsync(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion, object userState) {
            if ((this.onBeginEditerMentionsLegalesDelegate == null)) {
                this.onBeginEditerMentionsLegalesDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerMentionsLegales);
            }
            if ((this.onEndEditerMentionsLegalesDelegate == null)) {
                this.onEndEditerMentionsLegalesDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerMentionsLegales);
            }
            if ((this.onEditerMentionsLegalesCompletedDelegate == null)) {
                this.onEditerMentionsLegalesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerMentionsLegalesCompleted);
            }
            // A single-element array. OnBeginEditerMentionsLegales reads exactly index 0.
            base.InvokeAsync(this.onBeginEditerMentionsLegalesDelegate, new object[] {
                        listeSocieteGestion}, this.onEndEditerMentionsLegalesDelegate, this.onEditerMentionsLegalesCompletedDelegate, userState);
        }
        /// <summary>
        /// Synchronous; the returned stream is handed to the caller, which is responsible for
        /// closing it.
        /// </summary>
        public System.IO.Stream EditerPiecesAFournir(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.EditerPiecesAFournir(credentials, idTarification);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerPiecesAFournir(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerPiecesAFournir(credentials, idTarification, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerPiecesAFournir(System.IAsyncResult result) {
            return base.Channel.EndEditerPiecesAFournir(result);
        }
        private System.IAsyncResult OnBeginEditerPiecesAFournir(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing cast: inValues[1] must be a boxed long. A boxed int holding the same number
            // throws InvalidCastException rather than converting.
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerPiecesAFournir(credentials, idTarification, callback, asyncState);
        }
        private object[] OnEndEditerPiecesAFournir(System.IAsyncResult result) {
            // The End call rethrows any fault from the service. The single stream becomes index 0
            // of the result array.
            System.IO.Stream retVal = this.EndEditerPiecesAFournir(result);
            return new object[] {
                    retVal};
        }
    }
}
