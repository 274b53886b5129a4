/*
 * Client-side calls to the remote pricing service for agency tariff searches, in several forms:
 * plain, by SIREN, "en étude", and paginated "en cours". Each operation comes in three styles that
 * share the same channel: a blocking call, a Begin/End pair, and an event-based Async form. The
 * event-based form packs its arguments into an object array and passes it to
 * ClientBase.InvokeAsync together with three cached delegates. ClientBase then runs the OnBegin
 * unpacker, the OnEnd repacker and the OnCompleted handler in that order. The handler raises the
 * matching Completed event with the results, any error, the cancel flag and the caller's user
 * state.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Convenience overload that forwards every filter and sort argument unchanged and passes
        /// null as the user state. Completions from several calls that all came through this
        /// overload cannot be told apart by UserState.
        /// </summary>
        public void FindTarificationAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc) {
            this.FindTarificationAgenceAsync(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Starts the agency tariff search without blocking the caller. The result arrives later
        /// through a completion callback, not as a return value, so callers must read it from the
        /// completed event.
        /// </summary>
        public void FindTarificationAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, object userState) {
            // The begin, end and completion delegates are built on first use and kept in fields of
            // this client instance. Later calls reuse the same delegate objects instead of
            // allocating new ones each time.
            if ((this.onBeginFindTarificationAgenceDelegate == null)) {
                this.onBeginFindTarificationAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationAgence);
            }
            // The end delegate turns the IAsyncResult into the object array that the completed
            // event args will expose as Results.
            if ((this.onEndFindTarificationAgenceDelegate == null)) {
                this.onEndFindTarificationAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationAgence);
            }
            // A SendOrPostCallback is used because ClientBase posts completion through the
            // synchronization context it captured when the call started. On a UI thread, the
            // handler therefore runs back on that thread.
            if ((this.onFindTarificationAgenceCompletedDelegate == null)) {
                this.onFindTarificationAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationAgenceCompleted);
            }
            // The order of this array is a contract with OnBeginFindTarificationAgence, which
            // reads the values back by position. The ten values sit at indexes 0 to 9, with
            // orderAsc last as a boxed bool. Inserting or reordering an element here without the
            // same change in the unpacker would cast the wrong value or throw
            // InvalidCastException.
            this.InvokeAsync(this.onBeginFindTarificationAgenceDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        listCodeService,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationAgenceDelegate, this.onFindTarificationAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking SIREN-filtered search: the call goes straight to the channel and waits for the
        /// reply. Any communication or fault exception from the channel reaches the caller
        /// directly.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc);
        }
        
        /// <summary>
        /// The Advanced EditorBrowsable state hides this Begin method from default IntelliSense
        /// listings while keeping it public. It forwards to the channel with the caller's callback
        /// and state, and it must be paired with EndFindTarificationAgenceSiren on the returned
        /// IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call and returns the tariff list. Any exception from the remote call
        /// surfaces here rather than in Begin.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationAgenceSiren(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationAgenceSiren(result);
        }
        
        /// <summary>
        /// Rebuilds typed arguments from the array packed by FindTarificationAgenceSirenAsync. Here
        /// siren sits at index 3, which pushes codeConcession to 4 and orderAsc to 10, one place
        /// later than in the plain agency search.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationAgenceSiren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            // A null nullable date was boxed as a null reference, and casting null back to
            // DateTime? yields a DateTime? without a value. An open-ended date range therefore
            // survives the round trip through the array.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            string orderProperty = ((string)(inValues[9]));
            // Unboxing to bool needs a real boxed bool at index 10. A null or a value of another
            // type there throws before any request is sent.
            bool orderAsc = ((bool)(inValues[10]));
            return this.BeginFindTarificationAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array, so the completed event args see
        /// the tariff list at Results[0]. If EndFindTarificationAgenceSiren throws, ClientBase
        /// records the exception as the event's Error.
        /// </summary>
        private object[] OnEndFindTarificationAgenceSiren(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationAgenceSiren(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once the operation finishes. It casts the
        /// state to InvokeAsyncCompletedEventArgs and forwards Results, Error, Cancelled and
        /// UserState into the typed event args.
        /// </summary>
        private void OnFindTarificationAgenceSirenCompleted(object state) {
            // If nobody has subscribed to the Completed event, the outcome is dropped here, and
            // that includes any error. Subscribe before calling the Async method if the result or
            // a failure matters.
            if ((this.FindTarificationAgenceSirenCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationAgenceSirenCompleted(this, new FindTarificationAgenceSirenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all eleven search arguments and sets the user state to null.
        /// </summary>
        public void FindTarificationAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc) {
            this.FindTarificationAgenceSirenAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Event-based SIREN search. It follows the same lazy-delegate and InvokeAsync sequence as
        /// the plain agency search, but packs eleven values instead of ten.
        /// </summary>
        public void FindTarificationAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, object userState) {
            // Creating these three delegates once per client instance keeps repeated searches from
            // allocating fresh delegates on every call.
            if ((this.onBeginFindTarificationAgenceSirenDelegate == null)) {
                this.onBeginFindTarificationAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationAgenceSiren);
            }
            if ((this.onEndFindTarificationAgenceSirenDelegate == null)) {
                this.onEndFindTarificationAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationAgenceSiren);
            }
            if ((this.onFindTarificationAgenceSirenCompletedDelegate == null)) {
                this.onFindTarificationAgenceSirenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationAgenceSirenCompleted);
            }
            // Element positions must match OnBeginFindTarificationAgenceSiren exactly: credentials
            // at 0, siren at 3, orderAsc at 10. The completion delegate and userState ride
            // alongside the array rather than inside it.
            this.InvokeAsync(this.onBeginFindTarificationAgenceSirenDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        siren,
                        codeConcession,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        listCodeService,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationAgenceSirenDelegate, this.onFindTarificationAgenceSirenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking search over tariffs "en étude". Compared with the plain agency search, it adds
        /// codeGroupe and the provenanceCodesInclus list before the sort arguments and returns the
        /// same TarifList element type.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationEnEtudeAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc);
        }
        
        /// <summary>
        /// Begin half of the "en étude" search. Its arguments match the blocking call, plus the
        /// callback and the async state that come back on the IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginFindTarificationEnEtudeAgence and yields the list, rethrowing any
        /// failure from the remote call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgence(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAgence(result);
        }
        
        /// <summary>
        /// Unpacks twelve values. codeGroupe sits at 8 and provenanceCodesInclus at 9, so
        /// orderProperty and orderAsc move to 10 and 11.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            string idTarification = ((string)(inValues[6]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[7]));
            string codeGroupe = ((string)(inValues[8]));
            // A null list passes through the cast unchanged, so a caller that sends no provenance
            // codes reaches the channel with null rather than an empty list.
            System.Collections.Generic.List<string> provenanceCodesInclus = ((System.Collections.Generic.List<string>)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            // Index 11 must hold a boxed bool; this is the last slot of the twelve-element array
            // built in FindTarificationEnEtudeAgenceAsync.
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginFindTarificationEnEtudeAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// The list becomes Results[0] for FindTarificationEnEtudeAgenceCompletedEventArgs.
        /// </summary>
        private object[] OnEndFindTarificationEnEtudeAgence(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts ClientBase's generic completion arguments into the typed event for this
        /// operation. It raises the event only when a handler is attached.
        /// </summary>
        private void OnFindTarificationEnEtudeAgenceCompleted(object state) {
            if ((this.FindTarificationEnEtudeAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAgenceCompleted(this, new FindTarificationEnEtudeAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; it delegates with null so that both entry points share one
        /// code path.
        /// </summary>
        public void FindTarificationEnEtudeAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc) {
            this.FindTarificationEnEtudeAgenceAsync(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Event-based "en étude" search. The three cached delegates tie this call to its unpacker,
        /// its repacker and its completion handler.
        /// </summary>
        public void FindTarificationEnEtudeAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, object userState) {
            if ((this.onBeginFindTarificationEnEtudeAgenceDelegate == null)) {
                this.onBeginFindTarificationEnEtudeAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAgence);
            }
            if ((this.onEndFindTarificationEnEtudeAgenceDelegate == null)) {
                this.onEndFindTarificationEnEtudeAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnEtudeAgence);
            }
            if ((this.onFindTarificationEnEtudeAgenceCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAgenceCompleted);
            }
            // Twelve elements, in the order that OnBeginFindTarificationEnEtudeAgence expects: the
            // two list arguments sit at 7 and 9, and codeGroupe sits between them at 8.
            this.InvokeAsync(this.onBeginFindTarificationEnEtudeAgenceDelegate, new object[] {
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
                        orderAsc}, this.onEndFindTarificationEnEtudeAgenceDelegate, this.onFindTarificationEnEtudeAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking SIREN variant of the "en étude" search. Unlike the non-SIREN form, it takes no
        /// provenanceCodesInclus, so its argument list has the same length of twelve but a
        /// different shape.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationEnEtudeAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc);
        }
        
        /// <summary>
        /// Begin half; hidden from default IntelliSense by the Advanced editor-browsable state,
        /// like the other Begin and End methods here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the SIREN "en étude" call and returns its tariff list.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgenceSiren(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAgenceSiren(result);
        }
        
        /// <summary>
        /// Twelve positions: siren at 3, codeConcession at 4, listCodeService at 8, codeGroupe at 9
        /// and orderAsc at 11. These differ from the non-SIREN "en étude" layout, so the two
        /// unpackers cannot be swapped.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAgenceSiren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            // codeGroupe is read from index 9 here, whereas the non-SIREN variant reads it from 8
            // because it has no siren slot.
            string codeGroupe = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginFindTarificationEnEtudeAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a one-element results array holding only the list, with no count.
        /// </summary>
        private object[] OnEndFindTarificationEnEtudeAgenceSiren(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAgenceSiren(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationEnEtudeAgenceSirenCompleted on the captured context. Errors stay
        /// in e.Error and are not thrown to the handler.
        /// </summary>
        private void OnFindTarificationEnEtudeAgenceSirenCompleted(object state) {
            if ((this.FindTarificationEnEtudeAgenceSirenCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAgenceSirenCompleted(this, new FindTarificationEnEtudeAgenceSirenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload for the SIREN "en étude" search.
        /// </summary>
        public void FindTarificationEnEtudeAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc) {
            this.FindTarificationEnEtudeAgenceSirenAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, null);
        }
        
        /// <summary>
        /// Event-based SIREN "en étude" search: it creates the delegates lazily, then hands the
        /// packed arguments to InvokeAsync.
        /// </summary>
        public void FindTarificationEnEtudeAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, object userState) {
            if ((this.onBeginFindTarificationEnEtudeAgenceSirenDelegate == null)) {
                this.onBeginFindTarificationEnEtudeAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAgenceSiren);
            }
            if ((this.onEndFindTarificationEnEtudeAgenceSirenDelegate == null)) {
                this.onEndFindTarificationEnEtudeAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnEtudeAgenceSiren);
            }
            if ((this.onFindTarificationEnEtudeAgenceSirenCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeAgenceSirenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAgenceSirenCompleted);
            }
            // The packing order must mirror OnBeginFindTarificationEnEtudeAgenceSiren. For
            // example, moving codeGroupe before listCodeService would make index 8 a string and
            // break the List<string> cast there.
            this.InvokeAsync(this.onBeginFindTarificationEnEtudeAgenceSirenDelegate, new object[] {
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
                        orderAsc}, this.onEndFindTarificationEnEtudeAgenceSirenDelegate, this.onFindTarificationEnEtudeAgenceSirenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paginated search of tariffs "en cours". The list holds one page, while count
        /// comes back through an out parameter from the channel. It adds gestionnaireCode and the
        /// page and pageSize integers, and drops listCodeService.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnCoursAgencePaginee(out count, credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Begin takes no count, because count is an output. It comes back only from the End call
        /// together with the list.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnCoursAgencePaginee(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the page and writes count in one call. Both values come from the same reply, so
        /// they stay consistent with each other.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgencePaginee(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnCoursAgencePaginee(out count, result);
        }
        
        /// <summary>
        /// Unpacks twelve values. gestionnaireCode sits at 4, and page and pageSize are the last
        /// two slots, at 10 and 11.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursAgencePaginee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            string orderProperty = ((string)(inValues[8]));
            bool orderAsc = ((bool)(inValues[9]));
            // page and pageSize are unboxed as int. A boxed long or null in these slots would
            // throw InvalidCastException or NullReferenceException before the call starts.
            int page = ((int)(inValues[10]));
            int pageSize = ((int)(inValues[11]));
            return this.BeginFindTarificationEnCoursAgencePaginee(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Collects both outputs of the paginated End call into the array that ClientBase hands to
        /// the completed event.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursAgencePaginee(System.IAsyncResult result) {
            // Starts count at the default for long, which is zero. The End call then overwrites it
            // with the value from the reply.
            long count = this.GetDefaultValueForInitialization<long>();
            // count is filled by the out argument, and the page of tariffs is the return value.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursAgencePaginee(out count, result);
            // The results array puts count at index 0 and the list at index 1. The paginated
            // completed event args receive it in this order as e.Results.
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Raises the paginated completed event. The typed args carry the two-element results array
        /// along with the error, the cancel flag and the user state.
        /// </summary>
        private void OnFindTarificationEnCoursAgencePagineeCompleted(object state) {
            if ((this.FindTarificationEnCoursAgencePagineeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursAgencePagineeCompleted(this, new FindTarificationEnCoursAgencePagineeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void FindTarificationEnCoursAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnCoursAgencePagineeAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, null);
        }
        
        /// <summary>
        /// Event-based paginated search. Callers read both the page and the total from the
        /// completed event, because no out parameter exists on this path.
        /// </summary>
        public void FindTarificationEnCoursAgencePagineeAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationEnCoursAgencePagineeDelegate == null)) {
                this.onBeginFindTarificationEnCoursAgencePagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnCoursAgencePaginee);
            }
            if ((this.onEndFindTarificationEnCoursAgencePagineeDelegate == null)) {
                this.onEndFindTarificationEnCoursAgencePagineeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnCoursAgencePaginee);
            }
            if ((this.onFindTarificationEnCoursAgencePagineeCompletedDelegate == null)) {
                this.onFindTarificationEnCoursAgencePagineeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursAgencePagineeCompleted);
            }
            // Twelve elements, with page and pageSize boxed as ints at 10 and 11.
            // OnBeginFindTarificationEnCoursAgencePaginee reads them back from those slots.
            this.InvokeAsync(this.onBeginFindTarificationEnCoursAgencePagineeDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnCoursAgencePagineeDelegate, this.onFindTarificationEnCoursAgencePagineeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paginated search filtered by SIREN. It has thirteen inputs plus the out count,
        /// and siren sits before codeConcession as in the other SIREN variants.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgencePagineeSiren(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnCoursAgencePagineeSiren(out count, credentials, statut, contractant, siren, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <summary>
        /// Begin half of the paginated SIREN search. It sends all thirteen inputs and returns
        /// before the reply arrives.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursAgencePagineeSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnCoursAgencePagineeSiren(credentials, statut, contractant, siren, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the paginated SIREN call, returning the page and setting count from the same
        /// reply.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgencePagineeSiren(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnCoursAgencePagineeSiren(out count, result);
        }
        
        /// <summary>
        /// Thirteen positions, 0 to 12. siren at 3 shifts every later field by one compared with
        /// the non-SIREN paginated unpacker, so pageSize ends at 12.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursAgencePagineeSiren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            string gestionnaireCode = ((string)(inValues[5]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[7]));
            string idTarification = ((string)(inValues[8]));
            string orderProperty = ((string)(inValues[9]));
            bool orderAsc = ((bool)(inValues[10]));
            // For example, a call with page 2 and pageSize 50 arrives here as boxed ints at 11 and
            // 12 and is passed on unchanged. No bounds check happens in this method.
            int page = ((int)(inValues[11]));
            int pageSize = ((int)(inValues[12]));
            return this.BeginFindTarificationEnCoursAgencePagineeSiren(credentials, statut, contractant, siren, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the non-SIREN paginated repacker: count first, list second.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursAgencePagineeSiren(System.IAsyncResult result) {
            // Zero until EndFindTarificationEnCoursAgencePagineeSiren assigns it. If that call
            // throws, this array is never built and the exception becomes the event's Error.
            long count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursAgencePagineeSiren(out count, result);
            // Index 0 holds the boxed long count and index 1 holds the list. Swapping them would
            // change what the completed event args see at each index.
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Raises the paginated SIREN completed event on the captured context, and only when a
        /// handler is attached.
        /// </summary>
        private void OnFindTarificationEnCoursAgencePagineeSirenCompleted(object state) {
            if ((this.FindTarificationEnCoursAgencePagineeSirenCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursAgencePagineeSirenCompleted(this, new FindTarificationEnCoursAgencePagineeSirenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards all thirteen search arguments and sets the user state
        /// to null.
        /// </summary>
        public void FindTarificationEnCoursAgencePagineeSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnCoursAgencePagineeSirenAsync(credentials, statut, contractant, siren, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, page, pageSize, null);
        }
    }
}
