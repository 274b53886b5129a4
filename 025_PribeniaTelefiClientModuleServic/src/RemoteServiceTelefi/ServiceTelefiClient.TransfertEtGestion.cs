namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Hidden from IntelliSense at the Advanced level, so callers see
        /// GetGestionDocCategoriesAsync first. This Begin/End pair stays public for code that
        /// drives the IAsyncResult pattern itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGestionDocCategories(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
            // Goes straight to the channel and raises no event. On this path the callback passed
            // in is the only completion signal.
            return base.Channel.BeginGetGestionDocCategories(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocCategorie> EndGetGestionDocCategories(System.IAsyncResult result) {
            // Must receive the IAsyncResult returned by the matching Begin call. A fault from the
            // service is thrown here, not in Begin.
            return base.Channel.EndGetGestionDocCategories(result);
        }
        
        /// <summary>
        /// Adapter for ClientBase.InvokeAsync, which passes arguments as an untyped array. Index 0
        /// is credentials and index 1 is tarifIdentifiant, the order GetGestionDocCategoriesAsync
        /// uses to build the array. Changing one order without the other breaks these casts.
        /// </summary>
        private System.IAsyncResult OnBeginGetGestionDocCategories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // An explicit cast, so a wrong type in the array throws InvalidCastException at run
            // time, inside the begin step.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            return this.BeginGetGestionDocCategories(credentials, tarifIdentifiant, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the result in the array that InvokeAsync hands back as e.Results. The completed
        /// event args read the list from this array, so it holds exactly one element at index 0.
        /// </summary>
        private object[] OnEndGetGestionDocCategories(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocCategorie> retVal = this.EndGetGestionDocCategories(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback given to InvokeAsync. It is posted to the
        /// synchronization context captured when the Async method was called, so handlers run there
        /// (for example the UI thread).
        /// </summary>
        private void OnGetGestionDocCategoriesCompleted(object state) {
            // With no subscriber, the outcome of the call, including any error, is dropped without
            // notice.
            if ((this.GetGestionDocCategoriesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged. Results is the
                // one-element array built by OnEndGetGestionDocCategories.
                this.GetGestionDocCategoriesCompleted(this, new GetGestionDocCategoriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so handlers cannot use UserState to tell overlapping calls
        /// apart.
        /// </summary>
        public void GetGestionDocCategoriesAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
            this.GetGestionDocCategoriesAsync(credentials, tarifIdentifiant, null);
        }
        
        public void GetGestionDocCategoriesAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
            // Each of the three delegates is created on first use and then reused by every later
            // call to this operation on this client.
            if ((this.onBeginGetGestionDocCategoriesDelegate == null)) {
                this.onBeginGetGestionDocCategoriesDelegate = new BeginOperationDelegate(this.OnBeginGetGestionDocCategories);
            }
            if ((this.onEndGetGestionDocCategoriesDelegate == null)) {
                this.onEndGetGestionDocCategoriesDelegate = new EndOperationDelegate(this.OnEndGetGestionDocCategories);
            }
            if ((this.onGetGestionDocCategoriesCompletedDelegate == null)) {
                this.onGetGestionDocCategoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGestionDocCategoriesCompleted);
            }
            // This array's order defines inValues in OnBeginGetGestionDocCategories. The method
            // returns at once. The result arrives only through GetGestionDocCategoriesCompleted,
            // and exceptions raised while completing the call are delivered in e.Error instead of
            // being thrown to the caller.
            base.InvokeAsync(this.onBeginGetGestionDocCategoriesDelegate, new object[] {
                        credentials,
                        tarifIdentifiant}, this.onEndGetGestionDocCategoriesDelegate, this.onGetGestionDocCategoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Read the returned object, not
        /// pieceAttendue, to see what the service sent back.
        /// </summary>
        public Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue SavePieceAttendue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue) {
            return base.Channel.SavePieceAttendue(credentials, tarifIdentifiant, pieceAttendue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePieceAttendue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePieceAttendue(credentials, tarifIdentifiant, pieceAttendue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue EndSavePieceAttendue(System.IAsyncResult result) {
            return base.Channel.EndSavePieceAttendue(result);
        }
        
        /// <summary>
        /// Three slots: credentials at 0, tarifIdentifiant at 1 and pieceAttendue at 2, in the
        /// order SavePieceAttendueAsync builds them.
        /// </summary>
        private System.IAsyncResult OnBeginSavePieceAttendue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue = ((Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue)(inValues[2]));
            return this.BeginSavePieceAttendue(credentials, tarifIdentifiant, pieceAttendue, callback, asyncState);
        }
        
        /// <summary>
        /// The saved piece is the single element at index 0, where
        /// SavePieceAttendueCompletedEventArgs reads it.
        /// </summary>
        private object[] OnEndSavePieceAttendue(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue retVal = this.EndSavePieceAttendue(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSavePieceAttendueCompleted(object state) {
            // No subscriber means the saved piece and any error are both discarded.
            if ((this.SavePieceAttendueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SavePieceAttendueCompleted(this, new SavePieceAttendueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SavePieceAttendueAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue) {
            this.SavePieceAttendueAsync(credentials, tarifIdentifiant, pieceAttendue, null);
        }
        
        /// <summary>
        /// Lazy delegate setup and argument packing follow the same rules as
        /// GetGestionDocCategoriesAsync.
        /// </summary>
        public void SavePieceAttendueAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue, object userState) {
            if ((this.onBeginSavePieceAttendueDelegate == null)) {
                this.onBeginSavePieceAttendueDelegate = new BeginOperationDelegate(this.OnBeginSavePieceAttendue);
            }
            if ((this.onEndSavePieceAttendueDelegate == null)) {
                this.onEndSavePieceAttendueDelegate = new EndOperationDelegate(this.OnEndSavePieceAttendue);
            }
            if ((this.onSavePieceAttendueCompletedDelegate == null)) {
                this.onSavePieceAttendueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePieceAttendueCompleted);
            }
            // Argument order must match the indices read in OnBeginSavePieceAttendue.
            base.InvokeAsync(this.onBeginSavePieceAttendueDelegate, new object[] {
                        credentials,
                        tarifIdentifiant,
                        pieceAttendue}, this.onEndSavePieceAttendueDelegate, this.onSavePieceAttendueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// From this client, this is a plain void channel call with no return value to inspect.
        /// </summary>
        public void TransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            base.Channel.TransfertToAgenceOneWay(credentials, idTarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            // The callback still fires and EndTransfertToAgenceOneWay still has to be called, even
            // though nothing is returned.
            return base.Channel.BeginTransfertToAgenceOneWay(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTransfertToAgenceOneWay(System.IAsyncResult result) {
            base.Channel.EndTransfertToAgenceOneWay(result);
        }
        
        private System.IAsyncResult OnBeginTransfertToAgenceOneWay(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // This is an unboxing cast, so the slot must hold a boxed long. A boxed int would
            // throw InvalidCastException even when its value fits.
            long idTarification = ((long)(inValues[1]));
            return this.BeginTransfertToAgenceOneWay(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// End is still called so a service fault is raised and reported through e.Error. It
        /// returns null because a void operation has no results to pass on.
        /// </summary>
        private object[] OnEndTransfertToAgenceOneWay(System.IAsyncResult result) {
            this.EndTransfertToAgenceOneWay(result);
            return null;
        }
        
        private void OnTransfertToAgenceOneWayCompleted(object state) {
            if ((this.TransfertToAgenceOneWayCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs, because a void operation has no Results. Only
                // Error, Cancelled and UserState reach the handler.
                this.TransfertToAgenceOneWayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TransfertToAgenceOneWayAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.TransfertToAgenceOneWayAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// idTarification is boxed into the array here, which keeps the long type that
        /// OnBeginTransfertToAgenceOneWay unboxes.
        /// </summary>
        public void TransfertToAgenceOneWayAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginTransfertToAgenceOneWayDelegate == null)) {
                this.onBeginTransfertToAgenceOneWayDelegate = new BeginOperationDelegate(this.OnBeginTransfertToAgenceOneWay);
            }
            if ((this.onEndTransfertToAgenceOneWayDelegate == null)) {
                this.onEndTransfertToAgenceOneWayDelegate = new EndOperationDelegate(this.OnEndTransfertToAgenceOneWay);
            }
            if ((this.onTransfertToAgenceOneWayCompletedDelegate == null)) {
                this.onTransfertToAgenceOneWayCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransfertToAgenceOneWayCompleted);
            }
            base.InvokeAsync(this.onBeginTransfertToAgenceOneWayDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndTransfertToAgenceOneWayDelegate, this.onTransfertToAgenceOneWayCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns the RetourPreconisation for this idTarification. The
        /// value comes back as the service sent it.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation LectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.LectureRetourTransfertAgence(credentials, idTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLectureRetourTransfertAgence(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndLectureRetourTransfertAgence(System.IAsyncResult result) {
            return base.Channel.EndLectureRetourTransfertAgence(result);
        }
        
        private System.IAsyncResult OnBeginLectureRetourTransfertAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Same unboxing rule as in OnBeginTransfertToAgenceOneWay: the slot must hold a long.
            long idTarification = ((long)(inValues[1]));
            return this.BeginLectureRetourTransfertAgence(credentials, idTarification, callback, asyncState);
        }
        
        private object[] OnEndLectureRetourTransfertAgence(System.IAsyncResult result) {
            // A single result at index 0, read by LectureRetourTransfertAgenceCompletedEventArgs.
            Pribenia.Telefi.Bo.Tarification.RetourPreconisation retVal = this.EndLectureRetourTransfertAgence(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLectureRetourTransfertAgenceCompleted(object state) {
            if ((this.LectureRetourTransfertAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.LectureRetourTransfertAgenceCompleted(this, new LectureRetourTransfertAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LectureRetourTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.LectureRetourTransfertAgenceAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Argument order credentials, idTarification matches the indices read in
        /// OnBeginLectureRetourTransfertAgence.
        /// </summary>
        public void LectureRetourTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginLectureRetourTransfertAgenceDelegate == null)) {
                this.onBeginLectureRetourTransfertAgenceDelegate = new BeginOperationDelegate(this.OnBeginLectureRetourTransfertAgence);
            }
            if ((this.onEndLectureRetourTransfertAgenceDelegate == null)) {
                this.onEndLectureRetourTransfertAgenceDelegate = new EndOperationDelegate(this.OnEndLectureRetourTransfertAgence);
            }
            if ((this.onLectureRetourTransfertAgenceCompletedDelegate == null)) {
                this.onLectureRetourTransfertAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLectureRetourTransfertAgenceCompleted);
            }
            base.InvokeAsync(this.onBeginLectureRetourTransfertAgenceDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndLectureRetourTransfertAgenceDelegate, this.onLectureRetourTransfertAgenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The string from the service is returned untouched. This client neither parses nor checks
        /// it.
        /// </summary>
        public string TransfertToEkip(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.TransfertToEkip(credentials, idTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTransfertToEkip(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTransfertToEkip(credentials, idTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndTransfertToEkip(System.IAsyncResult result) {
            return base.Channel.EndTransfertToEkip(result);
        }
        
        private System.IAsyncResult OnBeginTransfertToEkip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginTransfertToEkip(credentials, idTarification, callback, asyncState);
        }
        
        private object[] OnEndTransfertToEkip(System.IAsyncResult result) {
            // A null string from the service is stored as is at index 0. The cast in
            // OnBeginTransfertToEkip and this array do not reject it.
            string retVal = this.EndTransfertToEkip(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTransfertToEkipCompleted(object state) {
            if ((this.TransfertToEkipCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.TransfertToEkipCompleted(this, new TransfertToEkipCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TransfertToEkipAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.TransfertToEkipAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Same pattern as the other Async methods. The string result reaches handlers through
        /// TransfertToEkipCompletedEventArgs.
        /// </summary>
        public void TransfertToEkipAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginTransfertToEkipDelegate == null)) {
                this.onBeginTransfertToEkipDelegate = new BeginOperationDelegate(this.OnBeginTransfertToEkip);
            }
            if ((this.onEndTransfertToEkipDelegate == null)) {
                this.onEndTransfertToEkipDelegate = new EndOperationDelegate(this.OnEndTransfertToEkip);
            }
            if ((this.onTransfertToEkipCompletedDelegate == null)) {
                this.onTransfertToEkipCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransfertToEkipCompleted);
            }
            base.InvokeAsync(this.onBeginTransfertToEkipDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndTransfertToEkipDelegate, this.onTransfertToEkipCompletedDelegate, userState);
        }
        
        /// <summary>
        /// codeAgence is sent as given. This client applies no null, empty or format check.
        /// </summary>
        public void ModifierAgenceProduction(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence) {
            base.Channel.ModifierAgenceProduction(credentials, idTarification, codeAgence);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierAgenceProduction(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifierAgenceProduction(credentials, idTarification, codeAgence, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierAgenceProduction(System.IAsyncResult result) {
            base.Channel.EndModifierAgenceProduction(result);
        }
        
        private System.IAsyncResult OnBeginModifierAgenceProduction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            // A null codeAgence passes this cast unchanged, because casting null to string always
            // succeeds.
            string codeAgence = ((string)(inValues[2]));
            return this.BeginModifierAgenceProduction(credentials, idTarification, codeAgence, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: End surfaces any fault, and null is returned because there are no
        /// results.
        /// </summary>
        private object[] OnEndModifierAgenceProduction(System.IAsyncResult result) {
            this.EndModifierAgenceProduction(result);
            return null;
        }
        
        private void OnModifierAgenceProductionCompleted(object state) {
            if ((this.ModifierAgenceProductionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are available to handlers of this void
                // operation.
                this.ModifierAgenceProductionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifierAgenceProductionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence) {
            this.ModifierAgenceProductionAsync(credentials, idTarification, codeAgence, null);
        }
        
        public void ModifierAgenceProductionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence, object userState) {
            if ((this.onBeginModifierAgenceProductionDelegate == null)) {
                this.onBeginModifierAgenceProductionDelegate = new BeginOperationDelegate(this.OnBeginModifierAgenceProduction);
            }
            if ((this.onEndModifierAgenceProductionDelegate == null)) {
                this.onEndModifierAgenceProductionDelegate = new EndOperationDelegate(this.OnEndModifierAgenceProduction);
            }
            if ((this.onModifierAgenceProductionCompletedDelegate == null)) {
                this.onModifierAgenceProductionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierAgenceProductionCompleted);
            }
            // Order credentials, idTarification, codeAgence matches indices 0 to 2 in
            // OnBeginModifierAgenceProduction.
            base.InvokeAsync(this.onBeginModifierAgenceProductionDelegate, new object[] {
                        credentials,
                        idTarification,
                        codeAgence}, this.onEndModifierAgenceProductionDelegate, this.onModifierAgenceProductionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The whole list goes out in one call. This client does not check it for null, empty or
        /// duplicate ids, and does not split it.
        /// </summary>
        public void ModifierAgenceProductionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence) {
            base.Channel.ModifierAgenceProductionList(credentials, listIdTarification, codeAgence);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierAgenceProductionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifierAgenceProductionList(credentials, listIdTarification, codeAgence, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierAgenceProductionList(System.IAsyncResult result) {
            base.Channel.EndModifierAgenceProductionList(result);
        }
        
        private System.IAsyncResult OnBeginModifierAgenceProductionList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // The cast keeps the caller's list reference rather than copying it.
            System.Collections.Generic.List<long> listIdTarification = ((System.Collections.Generic.List<long>)(inValues[1]));
            string codeAgence = ((string)(inValues[2]));
            return this.BeginModifierAgenceProductionList(credentials, listIdTarification, codeAgence, callback, asyncState);
        }
        
        private object[] OnEndModifierAgenceProductionList(System.IAsyncResult result) {
            // One completion covers the whole list. No per-id outcome is available on this side.
            this.EndModifierAgenceProductionList(result);
            return null;
        }
        
        private void OnModifierAgenceProductionListCompleted(object state) {
            if ((this.ModifierAgenceProductionListCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers learn only whether the batch call as a whole failed or was cancelled.
                this.ModifierAgenceProductionListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifierAgenceProductionListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence) {
            this.ModifierAgenceProductionListAsync(credentials, listIdTarification, codeAgence, null);
        }
        
        public void ModifierAgenceProductionListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence, object userState) {
            if ((this.onBeginModifierAgenceProductionListDelegate == null)) {
                this.onBeginModifierAgenceProductionListDelegate = new BeginOperationDelegate(this.OnBeginModifierAgenceProductionList);
            }
            if ((this.onEndModifierAgenceProductionListDelegate == null)) {
                this.onEndModifierAgenceProductionListDelegate = new EndOperationDelegate(this.OnEndModifierAgenceProductionList);
            }
            if ((this.onModifierAgenceProductionListCompletedDelegate == null)) {
                this.onModifierAgenceProductionListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierAgenceProductionListCompleted);
            }
            // Order credentials, listIdTarification, codeAgence matches indices 0 to 2 in
            // OnBeginModifierAgenceProductionList.
            base.InvokeAsync(this.onBeginModifierAgenceProductionListDelegate, new object[] {
                        credentials,
                        listIdTarification,
                        codeAgence}, this.onEndModifierAgenceProductionListDelegate, this.onModifierAgenceProductionListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// codeService is passed through unchecked, like codeAgence in ModifierAgenceProduction.
        /// </summary>
        public void ModifierServiceGestion(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService) {
            base.Channel.ModifierServiceGestion(credentials, idTarification, codeService);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierServiceGestion(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifierServiceGestion(credentials, idTarification, codeService, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierServiceGestion(System.IAsyncResult result) {
            base.Channel.EndModifierServiceGestion(result);
        }
        
        private System.IAsyncResult OnBeginModifierServiceGestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            // A null codeService passes the cast unchanged.
            string codeService = ((string)(inValues[2]));
            return this.BeginModifierServiceGestion(credentials, idTarification, codeService, callback, asyncState);
        }
        
        private object[] OnEndModifierServiceGestion(System.IAsyncResult result) {
            // End must still run so that a fault from the service reaches e.Error.
            this.EndModifierServiceGestion(result);
            return null;
        }
        
        private void OnModifierServiceGestionCompleted(object state) {
            if ((this.ModifierServiceGestionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModifierServiceGestionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifierServiceGestionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService) {
            this.ModifierServiceGestionAsync(credentials, idTarification, codeService, null);
        }
        
        public void ModifierServiceGestionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService, object userState) {
            if ((this.onBeginModifierServiceGestionDelegate == null)) {
                this.onBeginModifierServiceGestionDelegate = new BeginOperationDelegate(this.OnBeginModifierServiceGestion);
            }
            if ((this.onEndModifierServiceGestionDelegate == null)) {
                this.onEndModifierServiceGestionDelegate = new EndOperationDelegate(this.OnEndModifierServiceGestion);
            }
            if ((this.onModifierServiceGestionCompletedDelegate == null)) {
                this.onModifierServiceGestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierServiceGestionCompleted);
            }
            // Order credentials, idTarification, codeService matches indices 0 to 2 in
            // OnBeginModifierServiceGestion.
            base.InvokeAsync(this.onBeginModifierServiceGestionDelegate, new object[] {
                        credentials,
                        idTarification,
                        codeService}, this.onEndModifierServiceGestionDelegate, this.onModifierServiceGestionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// loginNouveauGestionnaire is sent as given. This client does not validate it.
        /// </summary>
        public void ModifierGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire) {
            base.Channel.ModifierGestionnaire(credentials, idTarification, loginNouveauGestionnaire);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifierGestionnaire(credentials, idTarification, loginNouveauGestionnaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierGestionnaire(System.IAsyncResult result) {
            base.Channel.EndModifierGestionnaire(result);
        }
        
        private System.IAsyncResult OnBeginModifierGestionnaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            // A null loginNouveauGestionnaire passes the cast unchanged.
            string loginNouveauGestionnaire = ((string)(inValues[2]));
            return this.BeginModifierGestionnaire(credentials, idTarification, loginNouveauGestionnaire, callback, asyncState);
        }
        
        private object[] OnEndModifierGestionnaire(System.IAsyncResult result) {
            // Void operation: End surfaces any fault, and there are no results to return.
            this.EndModifierGestionnaire(result);
            return null;
        }
        
        private void OnModifierGestionnaireCompleted(object state) {
            if ((this.ModifierGestionnaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModifierGestionnaireCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifierGestionnaireAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire) {
            this.ModifierGestionnaireAsync(credentials, idTarification, loginNouveauGestionnaire, null);
        }
        
        public void ModifierGestionnaireAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire, object userState) {
            if ((this.onBeginModifierGestionnaireDelegate == null)) {
                this.onBeginModifierGestionnaireDelegate = new BeginOperationDelegate(this.OnBeginModifierGestionnaire);
            }
            if ((this.onEndModifierGestionnaireDelegate == null)) {
                this.onEndModifierGestionnaireDelegate = new EndOperationDelegate(this.OnEndModifierGestionnaire);
            }
            if ((this.onModifierGestionnaireCompletedDelegate == null)) {
                this.onModifierGestionnaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierGestionnaireCompleted);
            }
            // Order credentials, idTarification, loginNouveauGestionnaire matches indices 0 to 2
            // in OnBeginModifierGestionnaire.
            base.InvokeAsync(this.onBeginModifierGestionnaireDelegate, new object[] {
                        credentials,
                        idTarification,
                        loginNouveauGestionnaire}, this.onEndModifierGestionnaireDelegate, this.onModifierGestionnaireCompletedDelegate, userState);
        }
        
        /// <summary>
        /// commentaire is sent as given. Length and content are not checked on this side.
        /// </summary>
        public void ModifierCommentaireAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire) {
            base.Channel.ModifierCommentaireAgence(credentials, idTarification, commentaire);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierCommentaireAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire, System.AsyncCallback callback, object asyncState) {
            // The callback receives the IAsyncResult that must later be passed to
            // EndModifierCommentaireAgence.
            return base.Channel.BeginModifierCommentaireAgence(credentials, idTarification, commentaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierCommentaireAgence(System.IAsyncResult result) {
            // Returns nothing, but a fault from the service is thrown here, so this call is still
            // needed after Begin.
            base.Channel.EndModifierCommentaireAgence(result);
        }
    }
}
