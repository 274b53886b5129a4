namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        public void EnvoiMailAccesSignatureElectroniqueADistanceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires, object userState) {
            // The three delegates are created on the first async call and cached in fields. Later
            // calls on the same client instance reuse them instead of allocating new ones.
            if ((this.onBeginEnvoiMailAccesSignatureElectroniqueADistanceDelegate == null)) {
                this.onBeginEnvoiMailAccesSignatureElectroniqueADistanceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEnvoiMailAccesSignatureElectroniqueADistance);
            }
            if ((this.onEndEnvoiMailAccesSignatureElectroniqueADistanceDelegate == null)) {
                this.onEndEnvoiMailAccesSignatureElectroniqueADistanceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEnvoiMailAccesSignatureElectroniqueADistance);
            }
            if ((this.onEnvoiMailAccesSignatureElectroniqueADistanceCompletedDelegate == null)) {
                this.onEnvoiMailAccesSignatureElectroniqueADistanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoiMailAccesSignatureElectroniqueADistanceCompleted);
            }
            // The order of these four values is the contract with the begin handler, which reads
            // them back by index. A change here must be mirrored there, or the casts will fail or
            // misassign arguments.
            base.InvokeAsync(this.onBeginEnvoiMailAccesSignatureElectroniqueADistanceDelegate, new object[] {
                        credentials,
                        idTarif,
                        typeParcoursSE,
                        adressesDestinataires}, this.onEndEnvoiMailAccesSignatureElectroniqueADistanceDelegate, this.onEnvoiMailAccesSignatureElectroniqueADistanceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that blocks the calling thread until the service replies. Communication
        /// and fault exceptions propagate to the caller.
        /// </summary>
        public string ObtenirUrlVivaContact(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl) {
            return base.Channel.ObtenirUrlVivaContact(credentials, returnUrl);
        }
        
        /// <summary>
        /// EditorBrowsable(Advanced) keeps this Begin/End pair out of default IntelliSense. The
        /// event-based ObtenirUrlVivaContactAsync methods go through this pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtenirUrlVivaContact(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtenirUrlVivaContact(credentials, returnUrl, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndObtenirUrlVivaContact(System.IAsyncResult result) {
            return base.Channel.EndObtenirUrlVivaContact(result);
        }
        
        /// <summary>
        /// The indexes read here must follow the order of the array built in
        /// ObtenirUrlVivaContactAsync. Index 0 is credentials and index 1 is returnUrl. If the two
        /// were swapped, the string cast would throw InvalidCastException when the operation
        /// starts.
        /// </summary>
        private System.IAsyncResult OnBeginObtenirUrlVivaContact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string returnUrl = ((string)(inValues[1]));
            return this.BeginObtenirUrlVivaContact(credentials, returnUrl, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. The typed completed-event args
        /// read the value from Results[0], so this must stay the only element.
        /// </summary>
        private object[] OnEndObtenirUrlVivaContact(System.IAsyncResult result) {
            string retVal = this.EndObtenirUrlVivaContact(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase passes its own InvokeAsyncCompletedEventArgs as state once the end delegate
        /// has run. Any exception thrown by EndObtenirUrlVivaContact arrives here in e.Error rather
        /// than being thrown. The args are rewrapped so subscribers get a typed result read from
        /// e.Results.
        /// </summary>
        private void OnObtenirUrlVivaContactCompleted(object state) {
            // With no subscriber, the result and any error of the call are dropped without notice.
            if ((this.ObtenirUrlVivaContactCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ObtenirUrlVivaContactCompleted(this, new ObtenirUrlVivaContactCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Several calls in flight from this overload therefore cannot be
        /// told apart in the Completed event; use the overload with userState to correlate them.
        /// </summary>
        public void ObtenirUrlVivaContactAsync(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl) {
            this.ObtenirUrlVivaContactAsync(credentials, returnUrl, null);
        }
        
        /// <summary>
        /// Event-based form. It returns at once, and the outcome is raised through
        /// ObtenirUrlVivaContactCompleted on the SynchronizationContext captured when the call
        /// starts. For a UI thread that means the handler runs on the UI thread.
        /// </summary>
        public void ObtenirUrlVivaContactAsync(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl, object userState) {
            // Created lazily and cached per client instance, as in the other async methods of this
            // class.
            if ((this.onBeginObtenirUrlVivaContactDelegate == null)) {
                this.onBeginObtenirUrlVivaContactDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginObtenirUrlVivaContact);
            }
            if ((this.onEndObtenirUrlVivaContactDelegate == null)) {
                this.onEndObtenirUrlVivaContactDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndObtenirUrlVivaContact);
            }
            if ((this.onObtenirUrlVivaContactCompletedDelegate == null)) {
                this.onObtenirUrlVivaContactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtenirUrlVivaContactCompleted);
            }
            base.InvokeAsync(this.onBeginObtenirUrlVivaContactDelegate, new object[] {
                        credentials,
                        returnUrl}, this.onEndObtenirUrlVivaContactDelegate, this.onObtenirUrlVivaContactCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The five bool flags are passed to the service unchanged. Whatever each one selects is
        /// decided by the service, not by this client.
        /// </summary>
        public Pribenia.Telefi.Bo.Dematerialisation.DossierDematTelefi GetDossierDematTelefi(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet) {
            return base.Channel.GetDossierDematTelefi(credentials, tarifIdentifiant, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDossierDematTelefi(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDossierDematTelefi(credentials, tarifIdentifiant, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Dematerialisation.DossierDematTelefi EndGetDossierDematTelefi(System.IAsyncResult result) {
            return base.Channel.EndGetDossierDematTelefi(result);
        }
        
        /// <summary>
        /// Reads the seven values back in the exact order GetDossierDematTelefiAsync packs them.
        /// Each bool cast unboxes, so a non-bool in slots 2 to 6 throws InvalidCastException. Two
        /// swapped flags would not throw; they would just send the wrong inclusion choices to the
        /// service.
        /// </summary>
        private System.IAsyncResult OnBeginGetDossierDematTelefi(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            bool inclusGestionDocCategories = ((bool)(inValues[2]));
            bool inclusFilDiscussion = ((bool)(inValues[3]));
            bool inclusNotificationApporteur = ((bool)(inValues[4]));
            bool inclusNotificationClient = ((bool)(inValues[5]));
            bool inclusArchivageMotifsRejet = ((bool)(inValues[6]));
            return this.BeginGetDossierDematTelefi(credentials, tarifIdentifiant, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet, callback, asyncState);
        }
        
        /// <summary>
        /// Same one-element convention as the other operations that return a value;
        /// GetDossierDematTelefiCompletedEventArgs reads Results[0].
        /// </summary>
        private object[] OnEndGetDossierDematTelefi(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Dematerialisation.DossierDematTelefi retVal = this.EndGetDossierDematTelefi(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Errors raised by EndGetDossierDematTelefi arrive in e.Error. When e.Error is set, the
        /// returned dossier is not available.
        /// </summary>
        private void OnGetDossierDematTelefiCompleted(object state) {
            if ((this.GetDossierDematTelefiCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDossierDematTelefiCompleted(this, new GetDossierDematTelefiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// null userState, so concurrent calls from this overload share the same correlation value.
        /// </summary>
        public void GetDossierDematTelefiAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet) {
            this.GetDossierDematTelefiAsync(credentials, tarifIdentifiant, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet, null);
        }
        
        public void GetDossierDematTelefiAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet, object userState) {
            if ((this.onBeginGetDossierDematTelefiDelegate == null)) {
                this.onBeginGetDossierDematTelefiDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetDossierDematTelefi);
            }
            if ((this.onEndGetDossierDematTelefiDelegate == null)) {
                this.onEndGetDossierDematTelefiDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetDossierDematTelefi);
            }
            if ((this.onGetDossierDematTelefiCompletedDelegate == null)) {
                this.onGetDossierDematTelefiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDossierDematTelefiCompleted);
            }
            // The order of this array is the contract with OnBeginGetDossierDematTelefi, which
            // unpacks it by index 0 to 6. Adding or reordering a flag means changing both places
            // together.
            base.InvokeAsync(this.onBeginGetDossierDematTelefiDelegate, new object[] {
                        credentials,
                        tarifIdentifiant,
                        inclusGestionDocCategories,
                        inclusFilDiscussion,
                        inclusNotificationApporteur,
                        inclusNotificationClient,
                        inclusArchivageMotifsRejet}, this.onEndGetDossierDematTelefiDelegate, this.onGetDossierDematTelefiCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void operation. Success is only signalled by the absence of an exception; there is no
        /// return value to check.
        /// </summary>
        public void AssureAccessAffairePourVivaContact(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            base.Channel.AssureAccessAffairePourVivaContact(credentials, tarifIdentifiant);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssureAccessAffairePourVivaContact(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssureAccessAffairePourVivaContact(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssureAccessAffairePourVivaContact(System.IAsyncResult result) {
            base.Channel.EndAssureAccessAffairePourVivaContact(result);
        }
        
        /// <summary>
        /// Index 0 is credentials and index 1 is tarifIdentifiant, matching the array in
        /// AssureAccessAffairePourVivaContactAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAssureAccessAffairePourVivaContact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginAssureAccessAffairePourVivaContact(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// This is a void operation, so there are no out values to hand back and null is returned.
        /// OnAssureAccessAffairePourVivaContactCompleted never reads e.Results, so nothing depends
        /// on an array here.
        /// </summary>
        private object[] OnEndAssureAccessAffairePourVivaContact(System.IAsyncResult result) {
            this.EndAssureAccessAffairePourVivaContact(result);
            return null;
        }
        
        private void OnAssureAccessAffairePourVivaContactCompleted(object state) {
            if ((this.AssureAccessAffairePourVivaContactCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because there is no result to expose.
                // Subscribers only see Error, Cancelled and UserState.
                this.AssureAccessAffairePourVivaContactCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssureAccessAffairePourVivaContactAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.AssureAccessAffairePourVivaContactAsync(credentials, tarifIdentifiant, null);
        }
        
        public void AssureAccessAffairePourVivaContactAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginAssureAccessAffairePourVivaContactDelegate == null)) {
                this.onBeginAssureAccessAffairePourVivaContactDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAssureAccessAffairePourVivaContact);
            }
            if ((this.onEndAssureAccessAffairePourVivaContactDelegate == null)) {
                this.onEndAssureAccessAffairePourVivaContactDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAssureAccessAffairePourVivaContact);
            }
            if ((this.onAssureAccessAffairePourVivaContactCompletedDelegate == null)) {
                this.onAssureAccessAffairePourVivaContactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssureAccessAffairePourVivaContactCompleted);
            }
            // This two-element order must stay in step with
            // OnBeginAssureAccessAffairePourVivaContact.
            base.InvokeAsync(this.onBeginAssureAccessAffairePourVivaContactDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndAssureAccessAffairePourVivaContactDelegate, this.onAssureAccessAffairePourVivaContactCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a TarifIdentifiant produced by the service. Callers should use the returned
        /// value rather than assume it equals the one passed in.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.TarifIdentifiant AssureAccessAffairePourTherefore(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.AssureAccessAffairePourTherefore(credentials, tarifIdentifiant);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssureAccessAffairePourTherefore(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssureAccessAffairePourTherefore(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.TarifIdentifiant EndAssureAccessAffairePourTherefore(System.IAsyncResult result) {
            return base.Channel.EndAssureAccessAffairePourTherefore(result);
        }
        
        private System.IAsyncResult OnBeginAssureAccessAffairePourTherefore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginAssureAccessAffairePourTherefore(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array read back as Results[0] by
        /// AssureAccessAffairePourThereforeCompletedEventArgs.
        /// </summary>
        private object[] OnEndAssureAccessAffairePourTherefore(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant retVal = this.EndAssureAccessAffairePourTherefore(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Any exception from EndAssureAccessAffairePourTherefore is carried in e.Error rather than
        /// thrown.
        /// </summary>
        private void OnAssureAccessAffairePourThereforeCompleted(object state) {
            if ((this.AssureAccessAffairePourThereforeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AssureAccessAffairePourThereforeCompleted(this, new AssureAccessAffairePourThereforeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssureAccessAffairePourThereforeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.AssureAccessAffairePourThereforeAsync(credentials, tarifIdentifiant, null);
        }
        
        public void AssureAccessAffairePourThereforeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginAssureAccessAffairePourThereforeDelegate == null)) {
                this.onBeginAssureAccessAffairePourThereforeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAssureAccessAffairePourTherefore);
            }
            if ((this.onEndAssureAccessAffairePourThereforeDelegate == null)) {
                this.onEndAssureAccessAffairePourThereforeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAssureAccessAffairePourTherefore);
            }
            if ((this.onAssureAccessAffairePourThereforeCompletedDelegate == null)) {
                this.onAssureAccessAffairePourThereforeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssureAccessAffairePourThereforeCompleted);
            }
            // Must match the unpacking order in OnBeginAssureAccessAffairePourTherefore.
            base.InvokeAsync(this.onBeginAssureAccessAffairePourThereforeDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndAssureAccessAffairePourThereforeDelegate, this.onAssureAccessAffairePourThereforeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void operation. A failure can only be seen as an exception here, or as e.Error in the
        /// async form.
        /// </summary>
        public void AssureAccessAffairePourOffreElectronique(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            base.Channel.AssureAccessAffairePourOffreElectronique(credentials, tarifIdentifiant);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssureAccessAffairePourOffreElectronique(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssureAccessAffairePourOffreElectronique(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssureAccessAffairePourOffreElectronique(System.IAsyncResult result) {
            base.Channel.EndAssureAccessAffairePourOffreElectronique(result);
        }
        
        private System.IAsyncResult OnBeginAssureAccessAffairePourOffreElectronique(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginAssureAccessAffairePourOffreElectronique(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null for the same reason as the other void operations. The completed handler
        /// below builds an AsyncCompletedEventArgs without Results.
        /// </summary>
        private object[] OnEndAssureAccessAffairePourOffreElectronique(System.IAsyncResult result) {
            this.EndAssureAccessAffairePourOffreElectronique(result);
            return null;
        }
        
        /// <summary>
        /// No typed args are needed since the operation returns nothing.
        /// </summary>
        private void OnAssureAccessAffairePourOffreElectroniqueCompleted(object state) {
            if ((this.AssureAccessAffairePourOffreElectroniqueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AssureAccessAffairePourOffreElectroniqueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssureAccessAffairePourOffreElectroniqueAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.AssureAccessAffairePourOffreElectroniqueAsync(credentials, tarifIdentifiant, null);
        }
        
        public void AssureAccessAffairePourOffreElectroniqueAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginAssureAccessAffairePourOffreElectroniqueDelegate == null)) {
                this.onBeginAssureAccessAffairePourOffreElectroniqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAssureAccessAffairePourOffreElectronique);
            }
            if ((this.onEndAssureAccessAffairePourOffreElectroniqueDelegate == null)) {
                this.onEndAssureAccessAffairePourOffreElectroniqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAssureAccessAffairePourOffreElectronique);
            }
            if ((this.onAssureAccessAffairePourOffreElectroniqueCompletedDelegate == null)) {
                this.onAssureAccessAffairePourOffreElectroniqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssureAccessAffairePourOffreElectroniqueCompleted);
            }
            // Credentials first, then tarifIdentifiant, the order
            // OnBeginAssureAccessAffairePourOffreElectronique reads them in.
            base.InvokeAsync(this.onBeginAssureAccessAffairePourOffreElectroniqueDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndAssureAccessAffairePourOffreElectroniqueDelegate, this.onAssureAccessAffairePourOffreElectroniqueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Each call goes to the service. The client does not cache or compare the returned
        /// TarifBOWrapper with earlier calls.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.TarifBOWrapper InversionManuelleFlagAffaireDematerialisee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.InversionManuelleFlagAffaireDematerialisee(credentials, tarifIdentifiant);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInversionManuelleFlagAffaireDematerialisee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInversionManuelleFlagAffaireDematerialisee(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.TarifBOWrapper EndInversionManuelleFlagAffaireDematerialisee(System.IAsyncResult result) {
            return base.Channel.EndInversionManuelleFlagAffaireDematerialisee(result);
        }
        
        /// <summary>
        /// Same two-slot layout as the other tarif operations: index 0 is credentials, index 1 is
        /// tarifIdentifiant.
        /// </summary>
        private System.IAsyncResult OnBeginInversionManuelleFlagAffaireDematerialisee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginInversionManuelleFlagAffaireDematerialisee(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// The wrapper returned by the service is placed in Results[0] for
        /// InversionManuelleFlagAffaireDematerialiseeCompletedEventArgs.
        /// </summary>
        private object[] OnEndInversionManuelleFlagAffaireDematerialisee(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.TarifBOWrapper retVal = this.EndInversionManuelleFlagAffaireDematerialisee(result);
            return new object[] {
                    retVal};
        }
        
        private void OnInversionManuelleFlagAffaireDematerialiseeCompleted(object state) {
            if ((this.InversionManuelleFlagAffaireDematerialiseeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.InversionManuelleFlagAffaireDematerialiseeCompleted(this, new InversionManuelleFlagAffaireDematerialiseeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InversionManuelleFlagAffaireDematerialiseeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.InversionManuelleFlagAffaireDematerialiseeAsync(credentials, tarifIdentifiant, null);
        }
        
        public void InversionManuelleFlagAffaireDematerialiseeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            if ((this.onBeginInversionManuelleFlagAffaireDematerialiseeDelegate == null)) {
                this.onBeginInversionManuelleFlagAffaireDematerialiseeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginInversionManuelleFlagAffaireDematerialisee);
            }
            if ((this.onEndInversionManuelleFlagAffaireDematerialiseeDelegate == null)) {
                this.onEndInversionManuelleFlagAffaireDematerialiseeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndInversionManuelleFlagAffaireDematerialisee);
            }
            if ((this.onInversionManuelleFlagAffaireDematerialiseeCompletedDelegate == null)) {
                this.onInversionManuelleFlagAffaireDematerialiseeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInversionManuelleFlagAffaireDematerialiseeCompleted);
            }
            // Must follow the order read by OnBeginInversionManuelleFlagAffaireDematerialisee.
            base.InvokeAsync(this.onBeginInversionManuelleFlagAffaireDematerialiseeDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndInversionManuelleFlagAffaireDematerialiseeDelegate, this.onInversionManuelleFlagAffaireDematerialiseeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The ErreurEmailNotification is the normal return value of the operation. Communication
        /// faults still throw instead of being reported through it.
        /// </summary>
        public Pribenia.Telefi.Bo.Dematerialisation.ErreurEmailNotification EnvoiEmailNotificationApporteur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur) {
            return base.Channel.EnvoiEmailNotificationApporteur(credentials, mailNotificationApporteur);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoiEmailNotificationApporteur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoiEmailNotificationApporteur(credentials, mailNotificationApporteur, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Dematerialisation.ErreurEmailNotification EndEnvoiEmailNotificationApporteur(System.IAsyncResult result) {
            return base.Channel.EndEnvoiEmailNotificationApporteur(result);
        }
        
        /// <summary>
        /// Index 1 must hold an EmailNotificationApporteur, or the cast throws when the call
        /// starts.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoiEmailNotificationApporteur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur = ((Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur)(inValues[1]));
            return this.BeginEnvoiEmailNotificationApporteur(credentials, mailNotificationApporteur, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array consumed as Results[0] by
        /// EnvoiEmailNotificationApporteurCompletedEventArgs.
        /// </summary>
        private object[] OnEndEnvoiEmailNotificationApporteur(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Dematerialisation.ErreurEmailNotification retVal = this.EndEnvoiEmailNotificationApporteur(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber, the returned ErreurEmailNotification and any error are both
        /// discarded.
        /// </summary>
        private void OnEnvoiEmailNotificationApporteurCompleted(object state) {
            if ((this.EnvoiEmailNotificationApporteurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoiEmailNotificationApporteurCompleted(this, new EnvoiEmailNotificationApporteurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EnvoiEmailNotificationApporteurAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur) {
            this.EnvoiEmailNotificationApporteurAsync(credentials, mailNotificationApporteur, null);
        }
        
        public void EnvoiEmailNotificationApporteurAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur, object userState) {
            if ((this.onBeginEnvoiEmailNotificationApporteurDelegate == null)) {
                this.onBeginEnvoiEmailNotificationApporteurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEnvoiEmailNotificationApporteur);
            }
            if ((this.onEndEnvoiEmailNotificationApporteurDelegate == null)) {
                this.onEndEnvoiEmailNotificationApporteurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEnvoiEmailNotificationApporteur);
            }
            if ((this.onEnvoiEmailNotificationApporteurCompletedDelegate == null)) {
                this.onEnvoiEmailNotificationApporteurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoiEmailNotificationApporteurCompleted);
            }
            // Two-element order shared with OnBeginEnvoiEmailNotificationApporteur.
            base.InvokeAsync(this.onBeginEnvoiEmailNotificationApporteurDelegate, new object[] {
                        credentials,
                        mailNotificationApporteur}, this.onEndEnvoiEmailNotificationApporteurDelegate, this.onEnvoiEmailNotificationApporteurCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that blocks until the service returns the list of categories for the
        /// given tarif.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocCategorie> GetGestionDocCategories(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            return base.Channel.GetGestionDocCategories(credentials, tarifIdentifiant);
        }
    }
}
