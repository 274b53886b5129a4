namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Event-based entry point: the call returns at once and the outcome arrives on the
        /// matching Completed event. userState is handed back unchanged, so the caller can tell
        /// overlapping calls apart.
        /// </summary>
        public void ModeTestFindTarificationTransfereeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, object userState) {
            // The three delegates are built on first use and kept on the client, so every later
            // call of this operation reuses the same instances.
            if ((this.onBeginModeTestFindTarificationTransfereeConcessionDelegate == null)) {
                this.onBeginModeTestFindTarificationTransfereeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestFindTarificationTransfereeConcession);
            }
            if ((this.onEndModeTestFindTarificationTransfereeConcessionDelegate == null)) {
                this.onEndModeTestFindTarificationTransfereeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestFindTarificationTransfereeConcession);
            }
            if ((this.onModeTestFindTarificationTransfereeConcessionCompletedDelegate == null)) {
                this.onModeTestFindTarificationTransfereeConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestFindTarificationTransfereeConcessionCompleted);
            }
            // The argument array is positional, and the begin handler reads it back by index. Its
            // order (dates, then idTarification, then affaireIntegreeParWeb) must stay in step
            // with that handler. It differs from the multi-site operations, where
            // affaireIntegreeParWeb comes before the dates.
            base.InvokeAsync(this.onBeginModeTestFindTarificationTransfereeConcessionDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        affaireIntegreeParWeb,
                        orderProperty,
                        orderAsc}, this.onEndModeTestFindTarificationTransfereeConcessionDelegate, this.onModeTestFindTarificationTransfereeConcessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call. It blocks the calling thread until the service replies, and any fault
        /// or communication error is thrown here instead of being reported through an event.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            return base.Channel.ModeTestFindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        /// <summary>
        /// The Advanced browsable state hides this from IntelliSense. This Begin/End pair is what
        /// the event-based wrapper below drives through InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModeTestFindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by the matching Begin call. The reply, or the
        /// exception raised by the service call, surfaces here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result) {
            return base.Channel.EndModeTestFindTarificationEnCoursExterneMultiSite(result);
        }
        
        /// <summary>
        /// Adapter that InvokeAsync calls with the object[] built in
        /// ModeTestFindTarificationEnCoursExterneMultiSiteAsync. Each cast assumes the element at
        /// that index has exactly this type. A mismatch throws InvalidCastException, and
        /// InvokeAsync reports it as Error on the Completed event.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestFindTarificationEnCoursExterneMultiSite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            // statut, contractant, codeConcession and gestionnaireCode are all strings. A
            // reordering between the two sides would not fail a cast; the filters would just be
            // swapped silently.
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            System.Collections.Generic.List<string> lstCodeService = ((System.Collections.Generic.List<string>)(inValues[5]));
            // Unboxing a null element into a Nullable yields null, so an unset filter stays unset
            // through the round trip.
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[7]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[8]));
            string idTarification = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            // A plain bool cast is enough here: the element is always a boxed bool because the
            // Async method takes orderAsc as non-nullable.
            bool orderAsc = ((bool)(inValues[11]));
            // callback and asyncState come from InvokeAsync and must be passed through untouched,
            // or the end and completed steps will not run for this call.
            return this.BeginModeTestFindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the Begin call has completed. An exception from End is caught by InvokeAsync
        /// and handed to the Completed event as Error, so it is not thrown to the caller.
        /// </summary>
        private object[] OnEndModeTestFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndModeTestFindTarificationEnCoursExterneMultiSite(result);
            // Single-element array: the completed event args receive it as Results, with the typed
            // result at index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked through the SendOrPostCallback. InvokeAsync posts it to the synchronization
        /// context captured when the Async method was called, so handlers run there, for example on
        /// the UI thread.
        /// </summary>
        private void OnModeTestFindTarificationEnCoursExterneMultiSiteCompleted(object state) {
            // With no subscriber the result, including any Error, is dropped silently. Subscribe
            // before calling the Async method.
            if ((this.ModeTestFindTarificationEnCoursExterneMultiSiteCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. It carries
                // Results from the end handler plus Error, Cancelled and UserState.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModeTestFindTarificationEnCoursExterneMultiSiteCompleted(this, new ModeTestFindTarificationEnCoursExterneMultiSiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload passing a null userState. Without it, concurrent calls of this
        /// operation cannot be told apart in the Completed handler.
        /// </summary>
        public void ModeTestFindTarificationEnCoursExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            this.ModeTestFindTarificationEnCoursExterneMultiSiteAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        public void ModeTestFindTarificationEnCoursExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            // Same lazy caching as above: one begin, end and completed delegate per client
            // instance for this operation.
            if ((this.onBeginModeTestFindTarificationEnCoursExterneMultiSiteDelegate == null)) {
                this.onBeginModeTestFindTarificationEnCoursExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestFindTarificationEnCoursExterneMultiSite);
            }
            if ((this.onEndModeTestFindTarificationEnCoursExterneMultiSiteDelegate == null)) {
                this.onEndModeTestFindTarificationEnCoursExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestFindTarificationEnCoursExterneMultiSite);
            }
            if ((this.onModeTestFindTarificationEnCoursExterneMultiSiteCompletedDelegate == null)) {
                this.onModeTestFindTarificationEnCoursExterneMultiSiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestFindTarificationEnCoursExterneMultiSiteCompleted);
            }
            // Order must match the indices read in
            // OnBeginModeTestFindTarificationEnCoursExterneMultiSite, from 0 for credentials
            // through 11 for orderAsc. Adding or moving a parameter means updating both places.
            base.InvokeAsync(this.onBeginModeTestFindTarificationEnCoursExterneMultiSiteDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        lstCodeService,
                        affaireIntegreeParWeb,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndModeTestFindTarificationEnCoursExterneMultiSiteDelegate, this.onModeTestFindTarificationEnCoursExterneMultiSiteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous counterpart of the transferred multi-site lookup. It has the same twelve
        /// parameters in the same order as the in-progress variant and blocks until the reply
        /// arrives.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            return base.Channel.ModeTestFindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModeTestFindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result) {
            return base.Channel.EndModeTestFindTarificationTransfereeExterneMultiSite(result);
        }
        
        /// <summary>
        /// Indices 0 to 11 mirror the array built in
        /// ModeTestFindTarificationTransfereeExterneMultiSiteAsync. Changing one side alone either
        /// fails a cast or silently swaps same-typed filters.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestFindTarificationTransfereeExterneMultiSite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            System.Collections.Generic.List<string> lstCodeService = ((System.Collections.Generic.List<string>)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[7]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[8]));
            string idTarification = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginModeTestFindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// The single result sits at index 0 for the completed event args.
        /// </summary>
        private object[] OnEndModeTestFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndModeTestFindTarificationTransfereeExterneMultiSite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context captured by InvokeAsync. Without a subscriber the
        /// outcome is lost.
        /// </summary>
        private void OnModeTestFindTarificationTransfereeExterneMultiSiteCompleted(object state) {
            if ((this.ModeTestFindTarificationTransfereeExterneMultiSiteCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModeTestFindTarificationTransfereeExterneMultiSiteCompleted(this, new ModeTestFindTarificationTransfereeExterneMultiSiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModeTestFindTarificationTransfereeExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            this.ModeTestFindTarificationTransfereeExterneMultiSiteAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Results and errors arrive only through
        /// ModeTestFindTarificationTransfereeExterneMultiSiteCompleted. This method itself never
        /// throws for a service failure.
        /// </summary>
        public void ModeTestFindTarificationTransfereeExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            if ((this.onBeginModeTestFindTarificationTransfereeExterneMultiSiteDelegate == null)) {
                this.onBeginModeTestFindTarificationTransfereeExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestFindTarificationTransfereeExterneMultiSite);
            }
            if ((this.onEndModeTestFindTarificationTransfereeExterneMultiSiteDelegate == null)) {
                this.onEndModeTestFindTarificationTransfereeExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestFindTarificationTransfereeExterneMultiSite);
            }
            if ((this.onModeTestFindTarificationTransfereeExterneMultiSiteCompletedDelegate == null)) {
                this.onModeTestFindTarificationTransfereeExterneMultiSiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestFindTarificationTransfereeExterneMultiSiteCompleted);
            }
            // Keep this order identical to the index reads in
            // OnBeginModeTestFindTarificationTransfereeExterneMultiSite.
            base.InvokeAsync(this.onBeginModeTestFindTarificationTransfereeExterneMultiSiteDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        lstCodeService,
                        affaireIntegreeParWeb,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndModeTestFindTarificationTransfereeExterneMultiSiteDelegate, this.onModeTestFindTarificationTransfereeExterneMultiSiteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous search that blocks until the service replies. Faults are thrown here.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.BienRechercheResultat RechercherBien(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche) {
            return base.Channel.RechercherBien(credentials, critereRecherche);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRechercherBien(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRechercherBien(credentials, critereRecherche, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.BienRechercheResultat EndRechercherBien(System.IAsyncResult result) {
            return base.Channel.EndRechercherBien(result);
        }
        
        /// <summary>
        /// Two-element array: index 0 is credentials and index 1 is the search criteria, as packed
        /// in RechercherBienAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRechercherBien(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche = ((Pribenia.Telefi.Bo.Biens.BienRechercheCritere)(inValues[1]));
            return this.BeginRechercherBien(credentials, critereRecherche, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the search result so RechercherBienCompletedEventArgs can read it as Results[0].
        /// </summary>
        private object[] OnEndRechercherBien(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.BienRechercheResultat retVal = this.EndRechercherBien(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back through the captured synchronization context. Without a subscriber the
        /// search result is discarded.
        /// </summary>
        private void OnRechercherBienCompleted(object state) {
            if ((this.RechercherBienCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.RechercherBienCompleted(this, new RechercherBienCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RechercherBienAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche) {
            this.RechercherBienAsync(credentials, critereRecherche, null);
        }
        
        /// <summary>
        /// Credentials come first and the criteria second. OnBeginRechercherBien unpacks them by
        /// those positions.
        /// </summary>
        public void RechercherBienAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche, object userState) {
            if ((this.onBeginRechercherBienDelegate == null)) {
                this.onBeginRechercherBienDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginRechercherBien);
            }
            if ((this.onEndRechercherBienDelegate == null)) {
                this.onEndRechercherBienDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndRechercherBien);
            }
            if ((this.onRechercherBienCompletedDelegate == null)) {
                this.onRechercherBienCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRechercherBienCompleted);
            }
            base.InvokeAsync(this.onBeginRechercherBienDelegate, new object[] {
                        credentials,
                        critereRecherche}, this.onEndRechercherBienDelegate, this.onRechercherBienCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous lookup that blocks the calling thread. Any fault surfaces as an exception
        /// here.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.InformationModeleBienResultat GetInformationModele(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche) {
            return base.Channel.GetInformationModele(credentials, critereRecherche);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInformationModele(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInformationModele(credentials, critereRecherche, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.InformationModeleBienResultat EndGetInformationModele(System.IAsyncResult result) {
            return base.Channel.EndGetInformationModele(result);
        }
        
        /// <summary>
        /// Index 0 is credentials and index 1 is the criteria, matching the array in
        /// GetInformationModeleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetInformationModele(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche = ((Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere)(inValues[1]));
            return this.BeginGetInformationModele(credentials, critereRecherche, callback, asyncState);
        }
        
        private object[] OnEndGetInformationModele(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.InformationModeleBienResultat retVal = this.EndGetInformationModele(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Results carries the single value returned by OnEndGetInformationModele.
        /// </summary>
        private void OnGetInformationModeleCompleted(object state) {
            if ((this.GetInformationModeleCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInformationModeleCompleted(this, new GetInformationModeleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInformationModeleAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche) {
            this.GetInformationModeleAsync(credentials, critereRecherche, null);
        }
        
        /// <summary>
        /// The delegates are created once per client and reused. The call completes only through
        /// GetInformationModeleCompleted.
        /// </summary>
        public void GetInformationModeleAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, object userState) {
            if ((this.onBeginGetInformationModeleDelegate == null)) {
                this.onBeginGetInformationModeleDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetInformationModele);
            }
            if ((this.onEndGetInformationModeleDelegate == null)) {
                this.onEndGetInformationModeleDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetInformationModele);
            }
            if ((this.onGetInformationModeleCompletedDelegate == null)) {
                this.onGetInformationModeleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInformationModeleCompleted);
            }
            base.InvokeAsync(this.onBeginGetInformationModeleDelegate, new object[] {
                        credentials,
                        critereRecherche}, this.onEndGetInformationModeleDelegate, this.onGetInformationModeleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the searches above, this operation takes no credentials, only the criteria.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.Modele FindModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche) {
            return base.Channel.FindModeleByCritereRecherche(critereRecherche);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindModeleByCritereRecherche(critereRecherche, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.Modele EndFindModeleByCritereRecherche(System.IAsyncResult result) {
            return base.Channel.EndFindModeleByCritereRecherche(result);
        }
        
        /// <summary>
        /// The array holds just the criteria at index 0, since no credentials are sent.
        /// </summary>
        private System.IAsyncResult OnBeginFindModeleByCritereRecherche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche = ((Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere)(inValues[0]));
            return this.BeginFindModeleByCritereRecherche(critereRecherche, callback, asyncState);
        }
        
        private object[] OnEndFindModeleByCritereRecherche(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.Modele retVal = this.EndFindModeleByCritereRecherche(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber the found model, or the error, is dropped.
        /// </summary>
        private void OnFindModeleByCritereRechercheCompleted(object state) {
            if ((this.FindModeleByCritereRechercheCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindModeleByCritereRechercheCompleted(this, new FindModeleByCritereRechercheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindModeleByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche) {
            this.FindModeleByCritereRechercheAsync(critereRecherche, null);
        }
        
        /// <summary>
        /// One-element array. It must stay in step with the index 0 read in
        /// OnBeginFindModeleByCritereRecherche.
        /// </summary>
        public void FindModeleByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, object userState) {
            if ((this.onBeginFindModeleByCritereRechercheDelegate == null)) {
                this.onBeginFindModeleByCritereRechercheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindModeleByCritereRecherche);
            }
            if ((this.onEndFindModeleByCritereRechercheDelegate == null)) {
                this.onEndFindModeleByCritereRechercheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindModeleByCritereRecherche);
            }
            if ((this.onFindModeleByCritereRechercheCompletedDelegate == null)) {
                this.onFindModeleByCritereRechercheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindModeleByCritereRechercheCompleted);
            }
            base.InvokeAsync(this.onBeginFindModeleByCritereRechercheDelegate, new object[] {
                        critereRecherche}, this.onEndFindModeleByCritereRechercheDelegate, this.onFindModeleByCritereRechercheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the search criteria, without credentials. It blocks until the service returns
        /// the list of models.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.ModelesSIV FindModelesByImmatriculation(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien) {
            return base.Channel.FindModelesByImmatriculation(critereBien);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindModelesByImmatriculation(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindModelesByImmatriculation(critereBien, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.ModelesSIV EndFindModelesByImmatriculation(System.IAsyncResult result) {
            return base.Channel.EndFindModelesByImmatriculation(result);
        }
        
        /// <summary>
        /// The criteria sit at index 0, as packed in FindModelesByImmatriculationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindModelesByImmatriculation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien = ((Pribenia.Telefi.Bo.Biens.BienRechercheCritere)(inValues[0]));
            return this.BeginFindModelesByImmatriculation(critereBien, callback, asyncState);
        }
        
        private object[] OnEndFindModelesByImmatriculation(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.ModelesSIV retVal = this.EndFindModelesByImmatriculation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context captured at call time. With no subscriber the result
        /// is lost.
        /// </summary>
        private void OnFindModelesByImmatriculationCompleted(object state) {
            if ((this.FindModelesByImmatriculationCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindModelesByImmatriculationCompleted(this, new FindModelesByImmatriculationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindModelesByImmatriculationAsync(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien) {
            this.FindModelesByImmatriculationAsync(critereBien, null);
        }
        
        /// <summary>
        /// The outcome arrives only through FindModelesByImmatriculationCompleted.
        /// </summary>
        public void FindModelesByImmatriculationAsync(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien, object userState) {
            if ((this.onBeginFindModelesByImmatriculationDelegate == null)) {
                this.onBeginFindModelesByImmatriculationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindModelesByImmatriculation);
            }
            if ((this.onEndFindModelesByImmatriculationDelegate == null)) {
                this.onEndFindModelesByImmatriculationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindModelesByImmatriculation);
            }
            if ((this.onFindModelesByImmatriculationCompletedDelegate == null)) {
                this.onFindModelesByImmatriculationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindModelesByImmatriculationCompleted);
            }
            base.InvokeAsync(this.onBeginFindModelesByImmatriculationDelegate, new object[] {
                        critereBien}, this.onEndFindModelesByImmatriculationDelegate, this.onFindModelesByImmatriculationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a list of string pairs and returns nothing. A failure is reported only as a thrown
        /// exception.
        /// </summary>
        public void ReinitialisationMotDePasse(System.Collections.Generic.List<System.Tuple<string, string>> listeCompte) {
            base.Channel.ReinitialisationMotDePasse(listeCompte);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReinitialisationMotDePasse(System.Collections.Generic.List<System.Tuple<string, string>> listeCompte, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReinitialisationMotDePasse(listeCompte, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReinitialisationMotDePasse(System.IAsyncResult result) {
            base.Channel.EndReinitialisationMotDePasse(result);
        }
        
        /// <summary>
        /// The list of pairs is at index 0 of the array built by the Async wrapper.
        /// </summary>
        private System.IAsyncResult OnBeginReinitialisationMotDePasse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Tuple<string, string>> listeCompte = ((System.Collections.Generic.List<System.Tuple<string, string>>)(inValues[0]));
            return this.BeginReinitialisationMotDePasse(listeCompte, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so null is handed back as Results. The completed handler
        /// never reads Results for this operation.
        /// </summary>
        private object[] OnEndReinitialisationMotDePasse(System.IAsyncResult result) {
            this.EndReinitialisationMotDePasse(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because there is no result to expose. Only Error,
        /// Cancelled and UserState are passed on.
        /// </summary>
        private void OnReinitialisationMotDePasseCompleted(object state) {
            if ((this.ReinitialisationMotDePasseCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // A failure of the call shows up only in Error. Handlers should check it, since
                // there is no result to inspect.
                this.ReinitialisationMotDePasseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// From the caller's view this is fire-and-forget: failures surface only through
        /// ReinitialisationMotDePasseCompleted. Without a subscriber they go unnoticed.
        /// </summary>
        public void ReinitialisationMotDePasseAsync(System.Collections.Generic.List<System.Tuple<string, string>> listeCompte) {
            this.ReinitialisationMotDePasseAsync(listeCompte, null);
        }
    }
}
