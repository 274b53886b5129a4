#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        public void FindTarificationEnCoursAgencePagineeSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationEnCoursAgencePagineeSirenDelegate == null)) {
                this.onBeginFindTarificationEnCoursAgencePagineeSirenDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnCoursAgencePagineeSiren);
            }
            if ((this.onEndFindTarificationEnCoursAgencePagineeSirenDelegate == null)) {
                this.onEndFindTarificationEnCoursAgencePagineeSirenDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnCoursAgencePagineeSiren);
            }
            if ((this.onFindTarificationEnCoursAgencePagineeSirenCompletedDelegate == null)) {
                this.onFindTarificationEnCoursAgencePagineeSirenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursAgencePagineeSirenCompleted);
            }

            // The positions in this array are the inValues seen by the handler held in
            // onBeginFindTarificationEnCoursAgencePagineeSirenDelegate. siren is at 3,
            // gestionnaireCode at 5, the two dates at 6 and 7, and pageSize at 12, for 13 entries
            // in all.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursAgencePagineeSirenDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        siren,
                        codeConcession,
                        gestionnaireCode,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnCoursAgencePagineeSirenDelegate, this.onFindTarificationEnCoursAgencePagineeSirenCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the calling thread until the service replies or faults. The total is returned
        /// through the out argument count, next to the page of results.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnEtudeAgencePaginee(out count, credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, page, pageSize);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced keeps this out of ordinary member lists, leaving the
        /// synchronous method and the Async overloads as the listed entry points.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAgencePaginee(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }

        /// <summary>
        /// Takes the IAsyncResult from the matching Begin call. count is assigned only when this
        /// returns normally.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgencePaginee(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAgencePaginee(out count, result);
        }
        
        /// <summary>
        /// Unpacks the array built in FindTarificationEnEtudeAgencePagineeAsync by position: 14
        /// entries, credentials at 0 through pageSize at 13. The indices must stay in step with
        /// that array. A string moved into another string slot is cast without error and reaches
        /// the service as the wrong filter.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAgencePaginee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            // A null in a Nullable<DateTime> slot unboxes to an empty nullable rather than
            // throwing, so an omitted date reaches the service as null.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            string idTarification = ((string)(inValues[6]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[7]));
            string codeGroupe = ((string)(inValues[8]));
            System.Collections.Generic.List<string> provenanceCodesInclus = ((System.Collections.Generic.List<string>)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            // Unboxing to bool or int throws if the slot holds null or another type. These slots
            // are always filled from non-nullable parameters, so only a reordered array would
            // trigger it.
            bool orderAsc = ((bool)(inValues[11]));
            int page = ((int)(inValues[12]));
            int pageSize = ((int)(inValues[13]));
            return this.BeginFindTarificationEnEtudeAgencePaginee(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// The order of this array becomes the order of Results in the completed event arguments:
        /// count at index 0, the list at index 1.
        /// </summary>
        private object[] OnEndFindTarificationEnEtudeAgencePaginee(System.IAsyncResult result) {
            // Starts at the default for long, which is 0. On a normal return the End call's out
            // argument always replaces it. If End throws, no array is built.
            long count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAgencePaginee(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Posted through the SendOrPostCallback handed to InvokeAsync once the call ends. With no
        /// subscriber to the event, the result and any error are dropped without notice.
        /// </summary>
        private void OnFindTarificationEnEtudeAgencePagineeCompleted(object state) {
            if ((this.FindTarificationEnEtudeAgencePagineeCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by ClientBase. Its Results
                // are the array returned by OnEndFindTarificationEnEtudeAgencePaginee, and Error
                // is set instead when the call failed.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAgencePagineeCompleted(this, new FindTarificationEnEtudeAgencePagineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null user state. Completions of concurrent calls made through this overload
        /// cannot be told apart by UserState.
        /// </summary>
        public void FindTarificationEnEtudeAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnEtudeAgencePagineeAsync(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, page, pageSize, null);
        }
        
        public void FindTarificationEnEtudeAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same instances.
            if ((this.onBeginFindTarificationEnEtudeAgencePagineeDelegate == null)) {
                this.onBeginFindTarificationEnEtudeAgencePagineeDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAgencePaginee);
            }
            if ((this.onEndFindTarificationEnEtudeAgencePagineeDelegate == null)) {
                this.onEndFindTarificationEnEtudeAgencePagineeDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnEtudeAgencePaginee);
            }
            if ((this.onFindTarificationEnEtudeAgencePagineeCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeAgencePagineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAgencePagineeCompleted);
            }
            // The array order defines the indices read in
            // OnBeginFindTarificationEnEtudeAgencePaginee. orderAsc, page and pageSize are boxed
            // here and unboxed there to the same types.
            base.InvokeAsync(this.onBeginFindTarificationEnEtudeAgencePagineeDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        listCodeService,
                        codeGroupe,
                        provenanceCodesInclus,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnEtudeAgencePagineeDelegate, this.onFindTarificationEnEtudeAgencePagineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same blocking behaviour as the non-Siren variant. This signature takes siren and has no
        /// provenanceCodesInclus, so the two are not interchangeable.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgencePagineeSiren(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnEtudeAgencePagineeSiren(out count, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, page, pageSize);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAgencePagineeSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAgencePagineeSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgencePagineeSiren(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAgencePagineeSiren(out count, result);
        }
        
        /// <summary>
        /// Unpacks the array built in FindTarificationEnEtudeAgencePagineeSirenAsync by position.
        /// Next to the non-Siren variant, siren at 3 pushes codeConcession to 4 and codeGroupe to
        /// 9. That variant's provenanceCodesInclus is absent here, so orderProperty is back at 10
        /// and both arrays hold 14 entries. A parameter added or moved must be mirrored in both the
        /// Async method and here.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAgencePagineeSiren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            string codeGroupe = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            bool orderAsc = ((bool)(inValues[11]));
            int page = ((int)(inValues[12]));
            int pageSize = ((int)(inValues[13]));
            return this.BeginFindTarificationEnEtudeAgencePagineeSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Same layout as the non-Siren variant: count at index 0 and the list at index 1 of
        /// Results.
        /// </summary>
        private object[] OnEndFindTarificationEnEtudeAgencePagineeSiren(System.IAsyncResult result) {
            long count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAgencePagineeSiren(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the outcome of the call is silently dropped.
        /// </summary>
        private void OnFindTarificationEnEtudeAgencePagineeSirenCompleted(object state) {
            if ((this.FindTarificationEnEtudeAgencePagineeSirenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAgencePagineeSirenCompleted(this, new FindTarificationEnEtudeAgencePagineeSirenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null user state to the full overload.
        /// </summary>
        public void FindTarificationEnEtudeAgencePagineeSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnEtudeAgencePagineeSirenAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, page, pageSize, null);
        }
        
        public void FindTarificationEnEtudeAgencePagineeSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            // Delegates are built once and then reused by every later call.
            if ((this.onBeginFindTarificationEnEtudeAgencePagineeSirenDelegate == null)) {
                this.onBeginFindTarificationEnEtudeAgencePagineeSirenDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAgencePagineeSiren);
            }
            if ((this.onEndFindTarificationEnEtudeAgencePagineeSirenDelegate == null)) {
                this.onEndFindTarificationEnEtudeAgencePagineeSirenDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnEtudeAgencePagineeSiren);
            }
            if ((this.onFindTarificationEnEtudeAgencePagineeSirenCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeAgencePagineeSirenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAgencePagineeSirenCompleted);
            }
            // The order must match the index casts in
            // OnBeginFindTarificationEnEtudeAgencePagineeSiren, with siren at 3 and pageSize at
            // 13.
            base.InvokeAsync(this.onBeginFindTarificationEnEtudeAgencePagineeSirenDelegate, new object[] {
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
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnEtudeAgencePagineeSirenDelegate, this.onFindTarificationEnEtudeAgencePagineeSirenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpaged query, so every matching row comes back in one list and no count is returned.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursConcession(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnCoursConcession(result);
        }
        
        /// <summary>
        /// Nine entries: credentials at 0 through orderAsc at 8, with affaireIntegreeParWeb at 6.
        /// The order must match the array built in FindTarificationEnCoursConcessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            // A null slot unboxes to an empty Nullable<bool>, so the service receives null rather
            // than false when no value was given.
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            // Unboxes without a null check. The slot is always filled from the non-nullable
            // orderAsc parameter.
            bool orderAsc = ((bool)(inValues[8]));
            return this.BeginFindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Single-entry array because this query is unpaged: the list sits at index 0 of Results,
        /// with no count before it.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursConcession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursConcession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The outcome is lost when no handler is attached to
        /// FindTarificationEnCoursConcessionCompleted.
        /// </summary>
        private void OnFindTarificationEnCoursConcessionCompleted(object state) {
            if ((this.FindTarificationEnCoursConcessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursConcessionCompleted(this, new FindTarificationEnCoursConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void FindTarificationEnCoursConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc) {
            this.FindTarificationEnCoursConcessionAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, null);
        }
        
        public void FindTarificationEnCoursConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, object userState) {
            // Delegates are created lazily and reused across calls.
            if ((this.onBeginFindTarificationEnCoursConcessionDelegate == null)) {
                this.onBeginFindTarificationEnCoursConcessionDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnCoursConcession);
            }
            if ((this.onEndFindTarificationEnCoursConcessionDelegate == null)) {
                this.onEndFindTarificationEnCoursConcessionDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnCoursConcession);
            }
            if ((this.onFindTarificationEnCoursConcessionCompletedDelegate == null)) {
                this.onFindTarificationEnCoursConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursConcessionCompleted);
            }
            // The order matches the nine casts in OnBeginFindTarificationEnCoursConcession.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursConcessionDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        affaireIntegreeParWeb,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationEnCoursConcessionDelegate, this.onFindTarificationEnCoursConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Paged form of FindTarificationEnCoursConcession with the same filters. count is returned
        /// through the out argument.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursConcessionPaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnCoursConcessionPaginee(out count, credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursConcessionPaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnCoursConcessionPaginee(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursConcessionPaginee(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnCoursConcessionPaginee(out count, result);
        }
        
        /// <summary>
        /// Same first nine slots as the unpaged variant, plus page at 9 and pageSize at 10, for 11
        /// entries.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursConcessionPaginee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            bool orderAsc = ((bool)(inValues[8]));
            int page = ((int)(inValues[9]));
            int pageSize = ((int)(inValues[10]));
            return this.BeginFindTarificationEnCoursConcessionPaginee(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// count goes at index 0 and the list at index 1, unlike the unpaged variant where the list
        /// is at 0.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursConcessionPaginee(System.IAsyncResult result) {
            // Replaced by the out argument of the End call before it is stored.
            long count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursConcessionPaginee(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Dropped silently when nothing subscribes to the event.
        /// </summary>
        private void OnFindTarificationEnCoursConcessionPagineeCompleted(object state) {
            if ((this.FindTarificationEnCoursConcessionPagineeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursConcessionPagineeCompleted(this, new FindTarificationEnCoursConcessionPagineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void FindTarificationEnCoursConcessionPagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnCoursConcessionPagineeAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, page, pageSize, null);
        }
        
        public void FindTarificationEnCoursConcessionPagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            // Delegates are cached in fields after the first call.
            if ((this.onBeginFindTarificationEnCoursConcessionPagineeDelegate == null)) {
                this.onBeginFindTarificationEnCoursConcessionPagineeDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnCoursConcessionPaginee);
            }
            if ((this.onEndFindTarificationEnCoursConcessionPagineeDelegate == null)) {
                this.onEndFindTarificationEnCoursConcessionPagineeDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnCoursConcessionPaginee);
            }
            if ((this.onFindTarificationEnCoursConcessionPagineeCompletedDelegate == null)) {
                this.onFindTarificationEnCoursConcessionPagineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursConcessionPagineeCompleted);
            }
            // Eleven entries whose order must match the casts in
            // OnBeginFindTarificationEnCoursConcessionPaginee.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursConcessionPagineeDelegate, new object[] {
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
                        pageSize}, this.onEndFindTarificationEnCoursConcessionPagineeDelegate, this.onFindTarificationEnCoursConcessionPagineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same parameter list as FindTarificationEnCoursConcession, and equally unpaged.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeConcession(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationTransfereeConcession(result);
        }
        
        /// <summary>
        /// Same nine-slot layout as OnBeginFindTarificationEnCoursConcession, with
        /// affaireIntegreeParWeb at 6 and orderAsc at 8.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationTransfereeConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            bool orderAsc = ((bool)(inValues[8]));
            return this.BeginFindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Single-entry array: the list sits at index 0 of Results.
        /// </summary>
        private object[] OnEndFindTarificationTransfereeConcession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationTransfereeConcession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The outcome is discarded if no handler is attached.
        /// </summary>
        private void OnFindTarificationTransfereeConcessionCompleted(object state) {
            if ((this.FindTarificationTransfereeConcessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationTransfereeConcessionCompleted(this, new FindTarificationTransfereeConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null user state to the overload that takes one.
        /// </summary>
        public void FindTarificationTransfereeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc) {
            this.FindTarificationTransfereeConcessionAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, null);
        }
    }
}

#pragma warning restore 1591
