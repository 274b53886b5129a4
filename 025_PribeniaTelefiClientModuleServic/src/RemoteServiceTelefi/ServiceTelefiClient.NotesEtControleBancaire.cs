namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    /// <remarks/>
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        private object[] OnEndGetListVendeursEKIPByCodeConcession(System.IAsyncResult result) {
            // End rethrows any fault from the call. InvokeAsync catches it and passes it to the
            // completed event as e.Error instead of letting it escape.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.VendeurEKIP> retVal = this.EndGetListVendeursEKIPByCodeConcession(result);
            // The single return value goes into a one-element array, which InvokeAsync passes on
            // as e.Results[0].
            return new object[] {
                    retVal};
        }
        
        private void OnGetListVendeursEKIPByCodeConcessionCompleted(object state) {
            // With no subscriber the outcome is dropped, and so is any error. Nothing else
            // observes the result of an asynchronous call.
            if ((this.GetListVendeursEKIPByCodeConcessionCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts through
                // the completion callback after the End delegate has run or thrown. e.Results is
                // the array from the OnEnd method, and e.Error holds any exception it raised.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListVendeursEKIPByCodeConcessionCompleted(this, new GetListVendeursEKIPByCodeConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetListVendeursEKIPByCodeConcessionAsync(string codeConcession) {
            // Passes a null userState, so e.UserState is null in the completed event. Concurrent
            // calls made through this overload cannot be told apart by it.
            this.GetListVendeursEKIPByCodeConcessionAsync(codeConcession, null);
        }
        
        /// <remarks/>
        public void GetListVendeursEKIPByCodeConcessionAsync(string codeConcession, object userState) {
            // The three delegates are created on first use and reused by every later call on this
            // instance. They bind instance methods, so they keep this client reachable for as long
            // as they are held.
            if ((this.onBeginGetListVendeursEKIPByCodeConcessionDelegate == null)) {
                this.onBeginGetListVendeursEKIPByCodeConcessionDelegate = new BeginOperationDelegate(this.OnBeginGetListVendeursEKIPByCodeConcession);
            }
            if ((this.onEndGetListVendeursEKIPByCodeConcessionDelegate == null)) {
                this.onEndGetListVendeursEKIPByCodeConcessionDelegate = new EndOperationDelegate(this.OnEndGetListVendeursEKIPByCodeConcession);
            }
            if ((this.onGetListVendeursEKIPByCodeConcessionCompletedDelegate == null)) {
                this.onGetListVendeursEKIPByCodeConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListVendeursEKIPByCodeConcessionCompleted);
            }
            // InvokeAsync runs the Begin delegate with the packed arguments and then the End
            // delegate when the channel completes. It then posts the completion callback to the
            // synchronization context that was current when InvokeAsync was called, so handlers
            // run on that context, for example the UI thread.
            this.InvokeAsync(this.onBeginGetListVendeursEKIPByCodeConcessionDelegate, new object[] {
                        codeConcession}, this.onEndGetListVendeursEKIPByCodeConcessionDelegate, this.onGetListVendeursEKIPByCodeConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// This is a synchronous call. It blocks the calling thread until the service answers, and
        /// faults surface here as exceptions.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.AgentSG> FindAgentsSG(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD) {
            return base.Channel.FindAgentsSG(credentials, valeur, champAD);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAgentsSG(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD, System.AsyncCallback callback, object asyncState) {
            // The Begin/End pair is hidden from default IntelliSense by EditorBrowsable Advanced.
            // A caller using it must pass the returned IAsyncResult to EndFindAgentsSG to get the
            // result or the exception.
            return base.Channel.BeginFindAgentsSG(credentials, valeur, champAD, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.AgentSG> EndFindAgentsSG(System.IAsyncResult result) {
            return base.Channel.EndFindAgentsSG(result);
        }
        
        private System.IAsyncResult OnBeginFindAgentsSG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string valeur = ((string)(inValues[1]));
            string champAD = ((string)(inValues[2]));
            // This goes through the public Begin method rather than the channel, so the
            // event-based path and direct Begin callers share one forwarding point.
            return this.BeginFindAgentsSG(credentials, valeur, champAD, callback, asyncState);
        }
        
        private object[] OnEndFindAgentsSG(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.AgentSG> retVal = this.EndFindAgentsSG(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAgentsSGCompleted(object state) {
            if ((this.FindAgentsSGCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAgentsSGCompleted(this, new FindAgentsSGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAgentsSGAsync(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD) {
            // Passes a null userState, so overlapping FindAgentsSG calls made this way cannot be
            // told apart in the completed event.
            this.FindAgentsSGAsync(credentials, valeur, champAD, null);
        }
        
        /// <remarks/>
        public void FindAgentsSGAsync(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD, object userState) {
            if ((this.onBeginFindAgentsSGDelegate == null)) {
                this.onBeginFindAgentsSGDelegate = new BeginOperationDelegate(this.OnBeginFindAgentsSG);
            }
            if ((this.onEndFindAgentsSGDelegate == null)) {
                this.onEndFindAgentsSGDelegate = new EndOperationDelegate(this.OnEndFindAgentsSG);
            }
            if ((this.onFindAgentsSGCompletedDelegate == null)) {
                this.onFindAgentsSGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAgentsSGCompleted);
            }
            // The argument order here fixes the slot indexes read back in OnBeginFindAgentsSG:
            // credentials 0, valeur 1, champAD 2.
            this.InvokeAsync(this.onBeginFindAgentsSGDelegate, new object[] {
                        credentials,
                        valeur,
                        champAD}, this.onEndFindAgentsSGDelegate, this.onFindAgentsSGCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The operation returns nothing, so success shows only as the absence of an exception.
        /// </summary>
        public void DeletePolitiquePrestationByCode(string idPolPresta) {
            base.Channel.DeletePolitiquePrestationByCode(idPolPresta);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePolitiquePrestationByCode(string idPolPresta, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePolitiquePrestationByCode(idPolPresta, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeletePolitiquePrestationByCode(System.IAsyncResult result) {
            // For this void operation, End is the only place a fault from the call can surface.
            base.Channel.EndDeletePolitiquePrestationByCode(result);
        }
        
        private System.IAsyncResult OnBeginDeletePolitiquePrestationByCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string idPolPresta = ((string)(inValues[0]));
            return this.BeginDeletePolitiquePrestationByCode(idPolPresta, callback, asyncState);
        }
        
        private object[] OnEndDeletePolitiquePrestationByCode(System.IAsyncResult result) {
            // End still has to be called. It completes the call and rethrows any fault, which
            // InvokeAsync then hands to the completed event as e.Error.
            this.EndDeletePolitiquePrestationByCode(result);
            // A void operation has no results to pass on, so it returns null. Its completion
            // handler builds plain AsyncCompletedEventArgs, which has no Results property, so
            // nothing reads this value.
            return null;
        }
        
        private void OnDeletePolitiquePrestationByCodeCompleted(object state) {
            if ((this.DeletePolitiquePrestationByCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation and user state are forwarded. Success shows as a null
                // e.Error.
                this.DeletePolitiquePrestationByCodeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeletePolitiquePrestationByCodeAsync(string idPolPresta) {
            this.DeletePolitiquePrestationByCodeAsync(idPolPresta, null);
        }
        
        /// <remarks/>
        public void DeletePolitiquePrestationByCodeAsync(string idPolPresta, object userState) {
            if ((this.onBeginDeletePolitiquePrestationByCodeDelegate == null)) {
                this.onBeginDeletePolitiquePrestationByCodeDelegate = new BeginOperationDelegate(this.OnBeginDeletePolitiquePrestationByCode);
            }
            if ((this.onEndDeletePolitiquePrestationByCodeDelegate == null)) {
                this.onEndDeletePolitiquePrestationByCodeDelegate = new EndOperationDelegate(this.OnEndDeletePolitiquePrestationByCode);
            }
            if ((this.onDeletePolitiquePrestationByCodeCompletedDelegate == null)) {
                this.onDeletePolitiquePrestationByCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePolitiquePrestationByCodeCompleted);
            }
            this.InvokeAsync(this.onBeginDeletePolitiquePrestationByCodeDelegate, new object[] {
                        idPolPresta}, this.onEndDeletePolitiquePrestationByCodeDelegate, this.onDeletePolitiquePrestationByCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is a synchronous call; it blocks until the list of notes arrives.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Note> FindNotesProjetByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idProjet) {
            return base.Channel.FindNotesProjetByIdTarif(credentials, idProjet);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindNotesProjetByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindNotesProjetByIdTarif(credentials, idProjet, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Note> EndFindNotesProjetByIdTarif(System.IAsyncResult result) {
            return base.Channel.EndFindNotesProjetByIdTarif(result);
        }
        
        private System.IAsyncResult OnBeginFindNotesProjetByIdTarif(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing must target exactly long. The slot is boxed from the long parameter of the
            // Async overload; a boxed int in this slot would throw InvalidCastException rather
            // than widen.
            long idProjet = ((long)(inValues[1]));
            return this.BeginFindNotesProjetByIdTarif(credentials, idProjet, callback, asyncState);
        }
        
        private object[] OnEndFindNotesProjetByIdTarif(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Note> retVal = this.EndFindNotesProjetByIdTarif(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindNotesProjetByIdTarifCompleted(object state) {
            if ((this.FindNotesProjetByIdTarifCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindNotesProjetByIdTarifCompleted(this, new FindNotesProjetByIdTarifCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindNotesProjetByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idProjet) {
            this.FindNotesProjetByIdTarifAsync(credentials, idProjet, null);
        }
        
        /// <remarks/>
        public void FindNotesProjetByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, object userState) {
            if ((this.onBeginFindNotesProjetByIdTarifDelegate == null)) {
                this.onBeginFindNotesProjetByIdTarifDelegate = new BeginOperationDelegate(this.OnBeginFindNotesProjetByIdTarif);
            }
            if ((this.onEndFindNotesProjetByIdTarifDelegate == null)) {
                this.onEndFindNotesProjetByIdTarifDelegate = new EndOperationDelegate(this.OnEndFindNotesProjetByIdTarif);
            }
            if ((this.onFindNotesProjetByIdTarifCompletedDelegate == null)) {
                this.onFindNotesProjetByIdTarifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindNotesProjetByIdTarifCompleted);
            }
            // credentials goes in slot 0 and idProjet in slot 1, boxed as long, which
            // OnBeginFindNotesProjetByIdTarif relies on when it unboxes.
            this.InvokeAsync(this.onBeginFindNotesProjetByIdTarifDelegate, new object[] {
                        credentials,
                        idProjet}, this.onEndFindNotesProjetByIdTarifDelegate, this.onFindNotesProjetByIdTarifCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The Note returned is the one the service sends back, not the instance passed in.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Note SaveNote(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note) {
            return base.Channel.SaveNote(credentials, note);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveNote(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveNote(credentials, note, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Note EndSaveNote(System.IAsyncResult result) {
            return base.Channel.EndSaveNote(result);
        }
        
        private System.IAsyncResult OnBeginSaveNote(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Note note = ((Pribenia.Telefi.Bo.Tarification.Note)(inValues[1]));
            return this.BeginSaveNote(credentials, note, callback, asyncState);
        }
        
        private object[] OnEndSaveNote(System.IAsyncResult result) {
            // The returned Note is wrapped as e.Results[0], separate from the note given to
            // SaveNoteAsync.
            Pribenia.Telefi.Bo.Tarification.Note retVal = this.EndSaveNote(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveNoteCompleted(object state) {
            if ((this.SaveNoteCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveNoteCompleted(this, new SaveNoteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveNoteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note) {
            this.SaveNoteAsync(credentials, note, null);
        }
        
        /// <remarks/>
        public void SaveNoteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note, object userState) {
            if ((this.onBeginSaveNoteDelegate == null)) {
                this.onBeginSaveNoteDelegate = new BeginOperationDelegate(this.OnBeginSaveNote);
            }
            if ((this.onEndSaveNoteDelegate == null)) {
                this.onEndSaveNoteDelegate = new EndOperationDelegate(this.OnEndSaveNote);
            }
            if ((this.onSaveNoteCompletedDelegate == null)) {
                this.onSaveNoteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveNoteCompleted);
            }
            this.InvokeAsync(this.onBeginSaveNoteDelegate, new object[] {
                        credentials,
                        note}, this.onEndSaveNoteDelegate, this.onSaveNoteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The channel assigns count through the out parameter. The async form carries the same
        /// value inside e.Results instead.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeTransfertAutomatiquePrevu(out long count, Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize) {
            return base.Channel.FindTarificationEnEtudeTransfertAutomatiquePrevu(out count, credentials, listCodeService, orderProperty, orderAsc, page, pageSize);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeTransfertAutomatiquePrevu(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeTransfertAutomatiquePrevu(credentials, listCodeService, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeTransfertAutomatiquePrevu(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeTransfertAutomatiquePrevu(out count, result);
        }
        
        private System.IAsyncResult OnBeginFindTarificationEnEtudeTransfertAutomatiquePrevu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slots 0 to 5 follow the order of the array built in
            // FindTarificationEnEtudeTransfertAutomatiquePrevuAsync. Keep both lists in step when
            // a parameter is added or moved.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[1]));
            string orderProperty = ((string)(inValues[2]));
            bool orderAsc = ((bool)(inValues[3]));
            // page and pageSize unbox as int, the type they were boxed from in the Async overload.
            // Changing either parameter type on one side only would make this cast throw
            // InvalidCastException at run time.
            int page = ((int)(inValues[4]));
            int pageSize = ((int)(inValues[5]));
            return this.BeginFindTarificationEnEtudeTransfertAutomatiquePrevu(credentials, listCodeService, orderProperty, orderAsc, page, pageSize, callback, asyncState);
        }
        
        private object[] OnEndFindTarificationEnEtudeTransfertAutomatiquePrevu(System.IAsyncResult result) {
            // GetDefaultValueForInitialization<long>() yields default(long), 0, only so the local
            // is assigned before the out call. The End call always overwrites it, and if End
            // throws the array is never built, so this 0 never reaches a handler.
            long count = this.GetDefaultValueForInitialization<long>();
            // End takes count as out before the IAsyncResult, following the order of the channel
            // contract.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeTransfertAutomatiquePrevu(out count, result);
            // The Results array carries count at index 0 and the list at index 1, the reverse of
            // the synchronous method, which returns the list and gives count through out. Whatever
            // reads e.Results for this operation must use the same indexes. Swapping the two
            // entries here would not fail to compile; it would hand readers the wrong values.
            return new object[] {
                    count,
                    retVal};
        }
        
        private void OnFindTarificationEnEtudeTransfertAutomatiquePrevuCompleted(object state) {
            if ((this.FindTarificationEnEtudeTransfertAutomatiquePrevuCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeTransfertAutomatiquePrevuCompleted(this, new FindTarificationEnEtudeTransfertAutomatiquePrevuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationEnEtudeTransfertAutomatiquePrevuAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize) {
            this.FindTarificationEnEtudeTransfertAutomatiquePrevuAsync(credentials, listCodeService, orderProperty, orderAsc, page, pageSize, null);
        }
        
        /// <remarks/>
        public void FindTarificationEnEtudeTransfertAutomatiquePrevuAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
            if ((this.onBeginFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate == null)) {
                this.onBeginFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeTransfertAutomatiquePrevu);
            }
            if ((this.onEndFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate == null)) {
                this.onEndFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnEtudeTransfertAutomatiquePrevu);
            }
            if ((this.onFindTarificationEnEtudeTransfertAutomatiquePrevuCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeTransfertAutomatiquePrevuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeTransfertAutomatiquePrevuCompleted);
            }
            // The six arguments are boxed in the order
            // OnBeginFindTarificationEnEtudeTransfertAutomatiquePrevu reads them back. There is no
            // out slot here, because count returns only through the End delegate's result array.
            this.InvokeAsync(this.onBeginFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate, new object[] {
                        credentials,
                        listCodeService,
                        orderProperty,
                        orderAsc,
                        page,
                        pageSize}, this.onEndFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate, this.onFindTarificationEnEtudeTransfertAutomatiquePrevuCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Every filter is sent as given, including null strings and null dates; how the service
        /// treats them is decided on its side.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAcceptationDRIS(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc) {
            return base.Channel.FindTarificationEnEtudeAcceptationDRIS(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnEtudeAcceptationDRIS(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindTarificationEnEtudeAcceptationDRIS(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAcceptationDRIS(System.IAsyncResult result) {
            return base.Channel.EndFindTarificationEnEtudeAcceptationDRIS(result);
        }
        
        private System.IAsyncResult OnBeginFindTarificationEnEtudeAcceptationDRIS(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slots 0 to 11 must mirror the order of the array built in
            // FindTarificationEnEtudeAcceptationDRISAsync. The casts check only types, so two
            // swapped string slots, statut and contractant for example, would pass without error
            // and send the filters in the wrong places.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            // Unboxing a null slot to Nullable<DateTime> gives a null date rather than throwing,
            // so either date bound can be left empty.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[8]));
            string codeGroupe = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            // orderAsc unboxes to bool. The Async overload boxes it from a bool parameter, so the
            // slot is never null here.
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginFindTarificationEnEtudeAcceptationDRIS(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, callback, asyncState);
        }
        
        private object[] OnEndFindTarificationEnEtudeAcceptationDRIS(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnEtudeAcceptationDRIS(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindTarificationEnEtudeAcceptationDRISCompleted(object state) {
            if ((this.FindTarificationEnEtudeAcceptationDRISCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnEtudeAcceptationDRISCompleted(this, new FindTarificationEnEtudeAcceptationDRISCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationEnEtudeAcceptationDRISAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc) {
            this.FindTarificationEnEtudeAcceptationDRISAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, orderProperty, orderAsc, null);
        }
        
        /// <remarks/>
        public void FindTarificationEnEtudeAcceptationDRISAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, object userState) {
            if ((this.onBeginFindTarificationEnEtudeAcceptationDRISDelegate == null)) {
                this.onBeginFindTarificationEnEtudeAcceptationDRISDelegate = new BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAcceptationDRIS);
            }
            if ((this.onEndFindTarificationEnEtudeAcceptationDRISDelegate == null)) {
                this.onEndFindTarificationEnEtudeAcceptationDRISDelegate = new EndOperationDelegate(this.OnEndFindTarificationEnEtudeAcceptationDRIS);
            }
            if ((this.onFindTarificationEnEtudeAcceptationDRISCompletedDelegate == null)) {
                this.onFindTarificationEnEtudeAcceptationDRISCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAcceptationDRISCompleted);
            }
            // The twelve arguments are boxed in the order
            // OnBeginFindTarificationEnEtudeAcceptationDRIS unpacks them. Inserting a parameter
            // means shifting every later index there.
            this.InvokeAsync(this.onBeginFindTarificationEnEtudeAcceptationDRISDelegate, new object[] {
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
                        orderAsc}, this.onEndFindTarificationEnEtudeAcceptationDRISDelegate, this.onFindTarificationEnEtudeAcceptationDRISCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The list of pairs is sent as it is, with no check here for order, duplicates or an empty
        /// list.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.RetourControleDonneesBancaires DemandeControleDonneesBancaires(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant) {
            return base.Channel.DemandeControleDonneesBancaires(credentials, listeCouplesIbanBic, codeAppelant);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDemandeControleDonneesBancaires(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDemandeControleDonneesBancaires(credentials, listeCouplesIbanBic, codeAppelant, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.RetourControleDonneesBancaires EndDemandeControleDonneesBancaires(System.IAsyncResult result) {
            return base.Channel.EndDemandeControleDonneesBancaires(result);
        }
        
        private System.IAsyncResult OnBeginDemandeControleDonneesBancaires(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // The Async overload only accepts a List of KeyValuePair<string, string>, so this cast
            // always matches what was boxed into slot 1.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic = ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)(inValues[1]));
            string codeAppelant = ((string)(inValues[2]));
            return this.BeginDemandeControleDonneesBancaires(credentials, listeCouplesIbanBic, codeAppelant, callback, asyncState);
        }
        
        private object[] OnEndDemandeControleDonneesBancaires(System.IAsyncResult result) {
            // The RetourControleDonneesBancaires result becomes e.Results[0] for the completed
            // event.
            Pribenia.Telefi.Bo.Tarification.RetourControleDonneesBancaires retVal = this.EndDemandeControleDonneesBancaires(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDemandeControleDonneesBancairesCompleted(object state) {
            if ((this.DemandeControleDonneesBancairesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.DemandeControleDonneesBancairesCompleted(this, new DemandeControleDonneesBancairesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DemandeControleDonneesBancairesAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant) {
            this.DemandeControleDonneesBancairesAsync(credentials, listeCouplesIbanBic, codeAppelant, null);
        }
        
        /// <remarks/>
        public void DemandeControleDonneesBancairesAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant, object userState) {
            if ((this.onBeginDemandeControleDonneesBancairesDelegate == null)) {
                this.onBeginDemandeControleDonneesBancairesDelegate = new BeginOperationDelegate(this.OnBeginDemandeControleDonneesBancaires);
            }
            if ((this.onEndDemandeControleDonneesBancairesDelegate == null)) {
                this.onEndDemandeControleDonneesBancairesDelegate = new EndOperationDelegate(this.OnEndDemandeControleDonneesBancaires);
            }
            if ((this.onDemandeControleDonneesBancairesCompletedDelegate == null)) {
                this.onDemandeControleDonneesBancairesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDemandeControleDonneesBancairesCompleted);
            }
            // credentials, the IBAN/BIC pair list and codeAppelant fill slots 0, 1 and 2 in that
            // order.
            this.InvokeAsync(this.onBeginDemandeControleDonneesBancairesDelegate, new object[] {
                        credentials,
                        listeCouplesIbanBic,
                        codeAppelant}, this.onEndDemandeControleDonneesBancairesDelegate, this.onDemandeControleDonneesBancairesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Only a synchronous form of this operation appears in this class. It blocks until the
        /// service answers.
        /// </summary>
        public System.Collections.Generic.List<string> ObtenirBicDepuisIban(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant) {
            return base.Channel.ObtenirBicDepuisIban(credentials, iban, codeAppelant);
        }
    }
}
