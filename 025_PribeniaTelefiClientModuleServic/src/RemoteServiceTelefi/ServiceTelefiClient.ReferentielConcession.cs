namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Each operation in this partial client comes in three forms: a blocking call, a Begin/End
        /// pair, and an Async method that reports through a Completed event. This On* helper feeds
        /// the event form. inValues is the one-element array built in
        /// GetConcessionLibelleByCodeConcessionAsync, so index 0 is the code.
        /// </summary>
        private System.IAsyncResult OnBeginGetConcessionLibelleByCodeConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeConcession = ((string)(inValues[0]));
            return this.BeginGetConcessionLibelleByCodeConcession(codeConcession, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array, which becomes e.Results with the
        /// value at index 0. An exception thrown by the End call is not raised here; ClientBase
        /// passes it on as e.Error.
        /// </summary>
        private object[] OnEndGetConcessionLibelleByCodeConcession(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle retVal = this.EndGetConcessionLibelleByCodeConcession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts this callback through the SynchronizationContext captured when the call
        /// started, so a call started on a UI thread has its handler run back on that thread. state
        /// is always the InvokeAsyncCompletedEventArgs built by ClientBase.InvokeAsync.
        /// </summary>
        private void OnGetConcessionLibelleByCodeConcessionCompleted(object state) {
            // With no subscriber, the outcome is dropped without notice, including any exception
            // carried in e.Error. Handlers must be attached before the Async method is called.
            if ((this.GetConcessionLibelleByCodeConcessionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are forwarded unchanged. When the call
                // failed, Error is set and Results is null.
                this.GetConcessionLibelleByCodeConcessionCompleted(this, new GetConcessionLibelleByCodeConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetConcessionLibelleByCodeConcessionAsync(string codeConcession) {
            // Passes a null userState. With several calls outstanding on the same client, handlers
            // then cannot tell the results apart by UserState.
            this.GetConcessionLibelleByCodeConcessionAsync(codeConcession, null);
        }
        
        /// <remarks/>
        public void GetConcessionLibelleByCodeConcessionAsync(string codeConcession, object userState) {
            // The three delegates are created once per client instance and reused by every later
            // call of this operation. The null checks are not synchronized, so concurrent first
            // calls may each build one. Since every such delegate wraps the same method, whichever
            // instance is stored behaves the same.
            if ((this.onBeginGetConcessionLibelleByCodeConcessionDelegate == null)) {
                this.onBeginGetConcessionLibelleByCodeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetConcessionLibelleByCodeConcession);
            }
            if ((this.onEndGetConcessionLibelleByCodeConcessionDelegate == null)) {
                this.onEndGetConcessionLibelleByCodeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetConcessionLibelleByCodeConcession);
            }
            if ((this.onGetConcessionLibelleByCodeConcessionCompletedDelegate == null)) {
                this.onGetConcessionLibelleByCodeConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConcessionLibelleByCodeConcessionCompleted);
            }
            // InvokeAsync returns at once. The result, or the failure, arrives only through
            // GetConcessionLibelleByCodeConcessionCompleted.
            base.InvokeAsync(this.onBeginGetConcessionLibelleByCodeConcessionDelegate, new object[] {
                        codeConcession}, this.onEndGetConcessionLibelleByCodeConcessionDelegate, this.onGetConcessionLibelleByCodeConcessionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> GetConcessionLibellesByCode(System.Collections.Generic.List<string> codesConcession) {
            // Blocks until the service replies. The list is handed to the channel as given; this
            // client does no filtering and no removal of duplicate codes.
            return base.Channel.GetConcessionLibellesByCode(codesConcession);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConcessionLibellesByCode(System.Collections.Generic.List<string> codesConcession, System.AsyncCallback callback, object asyncState) {
            // The Begin/End pairs are hidden from IntelliSense by EditorBrowsableState.Advanced.
            // Each End call must receive the IAsyncResult returned by its matching Begin, and a
            // fault from the service surfaces when End is called.
            return base.Channel.BeginGetConcessionLibellesByCode(codesConcession, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> EndGetConcessionLibellesByCode(System.IAsyncResult result) {
            return base.Channel.EndGetConcessionLibellesByCode(result);
        }
        
        private System.IAsyncResult OnBeginGetConcessionLibellesByCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast expects exactly a List<string> at index 0. A null list passes the cast
            // unchanged.
            System.Collections.Generic.List<string> codesConcession = ((System.Collections.Generic.List<string>)(inValues[0]));
            return this.BeginGetConcessionLibellesByCode(codesConcession, callback, asyncState);
        }
        
        private object[] OnEndGetConcessionLibellesByCode(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> retVal = this.EndGetConcessionLibellesByCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConcessionLibellesByCodeCompleted(object state) {
            if ((this.GetConcessionLibellesByCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConcessionLibellesByCodeCompleted(this, new GetConcessionLibellesByCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetConcessionLibellesByCodeAsync(System.Collections.Generic.List<string> codesConcession) {
            // Passes a null userState, with the same consequence for overlapping calls as the
            // other overloads without one.
            this.GetConcessionLibellesByCodeAsync(codesConcession, null);
        }
        
        /// <remarks/>
        public void GetConcessionLibellesByCodeAsync(System.Collections.Generic.List<string> codesConcession, object userState) {
            if ((this.onBeginGetConcessionLibellesByCodeDelegate == null)) {
                this.onBeginGetConcessionLibellesByCodeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetConcessionLibellesByCode);
            }
            if ((this.onEndGetConcessionLibellesByCodeDelegate == null)) {
                this.onEndGetConcessionLibellesByCodeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetConcessionLibellesByCode);
            }
            if ((this.onGetConcessionLibellesByCodeCompletedDelegate == null)) {
                this.onGetConcessionLibellesByCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConcessionLibellesByCodeCompleted);
            }
            // The array holds the caller's list reference, not a copy, so the list should not be
            // changed while the call is pending.
            base.InvokeAsync(this.onBeginGetConcessionLibellesByCodeDelegate, new object[] {
                        codesConcession}, this.onEndGetConcessionLibellesByCodeDelegate, this.onGetConcessionLibellesByCodeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pribenia.Telefi.Bo.ReseauCommercial.Fournisseur GetFournisseur(string CodeFournisseur) {
            return base.Channel.GetFournisseur(CodeFournisseur);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFournisseur(string CodeFournisseur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFournisseur(CodeFournisseur, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.Fournisseur EndGetFournisseur(System.IAsyncResult result) {
            return base.Channel.EndGetFournisseur(result);
        }
        
        private System.IAsyncResult OnBeginGetFournisseur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CodeFournisseur = ((string)(inValues[0]));
            // Forwards to the public Begin method rather than to the channel, so the Begin/End and
            // event forms share one path.
            return this.BeginGetFournisseur(CodeFournisseur, callback, asyncState);
        }
        
        private object[] OnEndGetFournisseur(System.IAsyncResult result) {
            // The supplier object, or null if the service returns none, ends up at e.Results[0].
            Pribenia.Telefi.Bo.ReseauCommercial.Fournisseur retVal = this.EndGetFournisseur(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFournisseurCompleted(object state) {
            // Same dispatch rule as the other Completed handlers: without a subscriber, results
            // and errors are discarded.
            if ((this.GetFournisseurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFournisseurCompleted(this, new GetFournisseurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFournisseurAsync(string CodeFournisseur) {
            this.GetFournisseurAsync(CodeFournisseur, null);
        }
        
        /// <remarks/>
        public void GetFournisseurAsync(string CodeFournisseur, object userState) {
            // Delegates are cached per instance as for every operation; disposing the client
            // discards them with it.
            if ((this.onBeginGetFournisseurDelegate == null)) {
                this.onBeginGetFournisseurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetFournisseur);
            }
            if ((this.onEndGetFournisseurDelegate == null)) {
                this.onEndGetFournisseurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetFournisseur);
            }
            if ((this.onGetFournisseurCompletedDelegate == null)) {
                this.onGetFournisseurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFournisseurCompleted);
            }
            base.InvokeAsync(this.onBeginGetFournisseurDelegate, new object[] {
                        CodeFournisseur}, this.onEndGetFournisseurDelegate, this.onGetFournisseurCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public string GetRaisonSocialeByCodeTiersEkip(string codeTiersEkip) {
            // Blocks until the service replies with the name as a plain string.
            return base.Channel.GetRaisonSocialeByCodeTiersEkip(codeTiersEkip);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRaisonSocialeByCodeTiersEkip(string codeTiersEkip, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRaisonSocialeByCodeTiersEkip(codeTiersEkip, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetRaisonSocialeByCodeTiersEkip(System.IAsyncResult result) {
            return base.Channel.EndGetRaisonSocialeByCodeTiersEkip(result);
        }
        
        private System.IAsyncResult OnBeginGetRaisonSocialeByCodeTiersEkip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only entry, matching the one-element array built in
            // GetRaisonSocialeByCodeTiersEkipAsync.
            string codeTiersEkip = ((string)(inValues[0]));
            return this.BeginGetRaisonSocialeByCodeTiersEkip(codeTiersEkip, callback, asyncState);
        }
        
        private object[] OnEndGetRaisonSocialeByCodeTiersEkip(System.IAsyncResult result) {
            // A string result still travels boxed in an object array, at index 0.
            string retVal = this.EndGetRaisonSocialeByCodeTiersEkip(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRaisonSocialeByCodeTiersEkipCompleted(object state) {
            // A missing subscriber discards this operation's outcome, as in the other handlers.
            if ((this.GetRaisonSocialeByCodeTiersEkipCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRaisonSocialeByCodeTiersEkipCompleted(this, new GetRaisonSocialeByCodeTiersEkipCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetRaisonSocialeByCodeTiersEkipAsync(string codeTiersEkip) {
            this.GetRaisonSocialeByCodeTiersEkipAsync(codeTiersEkip, null);
        }
        
        /// <remarks/>
        public void GetRaisonSocialeByCodeTiersEkipAsync(string codeTiersEkip, object userState) {
            if ((this.onBeginGetRaisonSocialeByCodeTiersEkipDelegate == null)) {
                this.onBeginGetRaisonSocialeByCodeTiersEkipDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetRaisonSocialeByCodeTiersEkip);
            }
            if ((this.onEndGetRaisonSocialeByCodeTiersEkipDelegate == null)) {
                this.onEndGetRaisonSocialeByCodeTiersEkipDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetRaisonSocialeByCodeTiersEkip);
            }
            if ((this.onGetRaisonSocialeByCodeTiersEkipCompletedDelegate == null)) {
                this.onGetRaisonSocialeByCodeTiersEkipCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRaisonSocialeByCodeTiersEkipCompleted);
            }
            // The single argument is wrapped in an array for InvokeAsync and unpacked again in
            // OnBeginGetRaisonSocialeByCodeTiersEkip.
            base.InvokeAsync(this.onBeginGetRaisonSocialeByCodeTiersEkipDelegate, new object[] {
                        codeTiersEkip}, this.onEndGetRaisonSocialeByCodeTiersEkipDelegate, this.onGetRaisonSocialeByCodeTiersEkipCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Concession> FindConcessionByLogin(out long count, string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize) {
            return base.Channel.FindConcessionByLogin(out count, login, codeConcession, raisonSociale, libelleCommune, codePostal, codeMarque, codeAgence, page, pageSize);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindConcessionByLogin(string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindConcessionByLogin(login, codeConcession, raisonSociale, libelleCommune, codePostal, codeMarque, codeAgence, page, pageSize, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Concession> EndFindConcessionByLogin(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindConcessionByLogin(out count, result);
        }
        
        /// <summary>
        /// Indices 0 to 8 mirror, position by position, the array built in
        /// FindConcessionByLoginAsync. If a parameter is added, removed or reordered there without
        /// the same change here, every later value lands in the wrong argument.
        /// </summary>
        private System.IAsyncResult OnBeginFindConcessionByLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string codeConcession = ((string)(inValues[1]));
            string raisonSociale = ((string)(inValues[2]));
            string libelleCommune = ((string)(inValues[3]));
            string codePostal = ((string)(inValues[4]));
            string codeMarque = ((string)(inValues[5]));
            string codeAgence = ((string)(inValues[6]));
            // page and pageSize arrive boxed as int. Unboxing with (int) throws
            // InvalidCastException if anything else was boxed, even a long, so both sides must
            // keep the same type.
            int page = ((int)(inValues[7]));
            int pageSize = ((int)(inValues[8]));
            return this.BeginFindConcessionByLogin(login, codeConcession, raisonSociale, libelleCommune, codePostal, codeMarque, codeAgence, page, pageSize, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the end of the paged search into the array that becomes e.Results: the count at
        /// index 0, then the list of concessions at index 1. Whatever reads e.Results for this
        /// operation depends on that order, so swapping the two entries breaks the completed
        /// event's consumers.
        /// </summary>
        private object[] OnEndFindConcessionByLogin(System.IAsyncResult result) {
            // GetDefaultValueForInitialization<long>() yields default(long), so count starts at 0.
            // The out argument on the next line overwrites it before it is packed.
            long count = this.GetDefaultValueForInitialization<long>();
            // count is taken from the out parameter before the array is built, so both entries
            // come from the same reply.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Concession> retVal = this.EndFindConcessionByLogin(out count, result);
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// For this operation e.Results carries two entries, count then the list, as packed by
        /// OnEndFindConcessionByLogin.
        /// </summary>
        private void OnFindConcessionByLoginCompleted(object state) {
            if ((this.FindConcessionByLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindConcessionByLoginCompleted(this, new FindConcessionByLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindConcessionByLoginAsync(string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize) {
            this.FindConcessionByLoginAsync(login, codeConcession, raisonSociale, libelleCommune, codePostal, codeMarque, codeAgence, page, pageSize, null);
        }
        
        /// <remarks/>
        public void FindConcessionByLoginAsync(string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize, object userState) {
            // Cached on first use like every other operation's delegates, so repeated searches do
            // not allocate new ones.
            if ((this.onBeginFindConcessionByLoginDelegate == null)) {
                this.onBeginFindConcessionByLoginDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindConcessionByLogin);
            }
            if ((this.onEndFindConcessionByLoginDelegate == null)) {
                this.onEndFindConcessionByLoginDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindConcessionByLogin);
            }
            if ((this.onFindConcessionByLoginCompletedDelegate == null)) {
                this.onFindConcessionByLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindConcessionByLoginCompleted);
            }
            // The element order here is the contract with OnBeginFindConcessionByLogin, which
            // reads by position. count is not sent; it only comes back, as the first entry of the
            // results.
            base.InvokeAsync(this.onBeginFindConcessionByLoginDelegate, new object[] {
                        login,
                        codeConcession,
                        raisonSociale,
                        libelleCommune,
                        codePostal,
                        codeMarque,
                        codeAgence,
                        page,
                        pageSize}, this.onEndFindConcessionByLoginDelegate, this.onFindConcessionByLoginCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> FindAllDepreciationMarche() {
            return base.Channel.FindAllDepreciationMarche();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllDepreciationMarche(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllDepreciationMarche(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> EndFindAllDepreciationMarche(System.IAsyncResult result) {
            return base.Channel.EndFindAllDepreciationMarche(result);
        }
        
        /// <summary>
        /// inValues is null for this operation, so it must stay unread here.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllDepreciationMarche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllDepreciationMarche(callback, asyncState);
        }
        
        /// <summary>
        /// The list arrives at e.Results[0]; whether it can be empty or null depends on the service
        /// reply.
        /// </summary>
        private object[] OnEndFindAllDepreciationMarche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> retVal = this.EndFindAllDepreciationMarche(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context; it is dropped entirely if no handler is
        /// attached.
        /// </summary>
        private void OnFindAllDepreciationMarcheCompleted(object state) {
            if ((this.FindAllDepreciationMarcheCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllDepreciationMarcheCompleted(this, new FindAllDepreciationMarcheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllDepreciationMarcheAsync() {
            this.FindAllDepreciationMarcheAsync(null);
        }
        
        /// <remarks/>
        public void FindAllDepreciationMarcheAsync(object userState) {
            if ((this.onBeginFindAllDepreciationMarcheDelegate == null)) {
                this.onBeginFindAllDepreciationMarcheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllDepreciationMarche);
            }
            if ((this.onEndFindAllDepreciationMarcheDelegate == null)) {
                this.onEndFindAllDepreciationMarcheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllDepreciationMarche);
            }
            if ((this.onFindAllDepreciationMarcheCompletedDelegate == null)) {
                this.onFindAllDepreciationMarcheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllDepreciationMarcheCompleted);
            }
            // Passes null for inValues because the operation takes no parameters.
            // OnBeginFindAllDepreciationMarche never reads inValues, so the null is never
            // dereferenced.
            base.InvokeAsync(this.onBeginFindAllDepreciationMarcheDelegate, null, this.onEndFindAllDepreciationMarcheDelegate, this.onFindAllDepreciationMarcheCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> FindAllDepreciationMarcheMarque() {
            return base.Channel.FindAllDepreciationMarcheMarque();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllDepreciationMarcheMarque(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllDepreciationMarcheMarque(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> EndFindAllDepreciationMarcheMarque(System.IAsyncResult result) {
            return base.Channel.EndFindAllDepreciationMarcheMarque(result);
        }
        
        /// <summary>
        /// inValues is null for this parameterless operation, so it must stay unread.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllDepreciationMarcheMarque(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllDepreciationMarcheMarque(callback, asyncState);
        }
        
        private object[] OnEndFindAllDepreciationMarcheMarque(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> retVal = this.EndFindAllDepreciationMarcheMarque(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch rule as the other Completed handlers.
        /// </summary>
        private void OnFindAllDepreciationMarcheMarqueCompleted(object state) {
            if ((this.FindAllDepreciationMarcheMarqueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllDepreciationMarcheMarqueCompleted(this, new FindAllDepreciationMarcheMarqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllDepreciationMarcheMarqueAsync() {
            this.FindAllDepreciationMarcheMarqueAsync(null);
        }
        
        /// <remarks/>
        public void FindAllDepreciationMarcheMarqueAsync(object userState) {
            if ((this.onBeginFindAllDepreciationMarcheMarqueDelegate == null)) {
                this.onBeginFindAllDepreciationMarcheMarqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllDepreciationMarcheMarque);
            }
            if ((this.onEndFindAllDepreciationMarcheMarqueDelegate == null)) {
                this.onEndFindAllDepreciationMarcheMarqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllDepreciationMarcheMarque);
            }
            if ((this.onFindAllDepreciationMarcheMarqueCompletedDelegate == null)) {
                this.onFindAllDepreciationMarcheMarqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllDepreciationMarcheMarqueCompleted);
            }
            // null inValues, matching the parameterless operation;
            // OnBeginFindAllDepreciationMarcheMarque ignores the argument.
            base.InvokeAsync(this.onBeginFindAllDepreciationMarcheMarqueDelegate, null, this.onEndFindAllDepreciationMarcheMarqueDelegate, this.onFindAllDepreciationMarcheMarqueCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.GarantieConstructeur> FindAllGarantieConstructeur() {
            return base.Channel.FindAllGarantieConstructeur();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllGarantieConstructeur(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllGarantieConstructeur(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.GarantieConstructeur> EndFindAllGarantieConstructeur(System.IAsyncResult result) {
            return base.Channel.EndFindAllGarantieConstructeur(result);
        }
        
        /// <summary>
        /// inValues is null here, as for every parameterless operation in this client.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllGarantieConstructeur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllGarantieConstructeur(callback, asyncState);
        }
        
        private object[] OnEndFindAllGarantieConstructeur(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.GarantieConstructeur> retVal = this.EndFindAllGarantieConstructeur(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch rule: without a subscriber the outcome is lost.
        /// </summary>
        private void OnFindAllGarantieConstructeurCompleted(object state) {
            if ((this.FindAllGarantieConstructeurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllGarantieConstructeurCompleted(this, new FindAllGarantieConstructeurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllGarantieConstructeurAsync() {
            this.FindAllGarantieConstructeurAsync(null);
        }
        
        /// <remarks/>
        public void FindAllGarantieConstructeurAsync(object userState) {
            if ((this.onBeginFindAllGarantieConstructeurDelegate == null)) {
                this.onBeginFindAllGarantieConstructeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllGarantieConstructeur);
            }
            if ((this.onEndFindAllGarantieConstructeurDelegate == null)) {
                this.onEndFindAllGarantieConstructeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllGarantieConstructeur);
            }
            if ((this.onFindAllGarantieConstructeurCompletedDelegate == null)) {
                this.onFindAllGarantieConstructeurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllGarantieConstructeurCompleted);
            }
            // null inValues because FindAllGarantieConstructeur takes no parameters.
            base.InvokeAsync(this.onBeginFindAllGarantieConstructeurDelegate, null, this.onEndFindAllGarantieConstructeurDelegate, this.onFindAllGarantieConstructeurCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Groupe> FindAllGroupe() {
            return base.Channel.FindAllGroupe();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllGroupe(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllGroupe(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Groupe> EndFindAllGroupe(System.IAsyncResult result) {
            return base.Channel.EndFindAllGroupe(result);
        }
        
        /// <summary>
        /// inValues is null and must stay unread.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllGroupe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllGroupe(callback, asyncState);
        }
        
        private object[] OnEndFindAllGroupe(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Groupe> retVal = this.EndFindAllGroupe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch rule as the other Completed handlers.
        /// </summary>
        private void OnFindAllGroupeCompleted(object state) {
            if ((this.FindAllGroupeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllGroupeCompleted(this, new FindAllGroupeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllGroupeAsync() {
            this.FindAllGroupeAsync(null);
        }
        
        /// <remarks/>
        public void FindAllGroupeAsync(object userState) {
            if ((this.onBeginFindAllGroupeDelegate == null)) {
                this.onBeginFindAllGroupeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllGroupe);
            }
            if ((this.onEndFindAllGroupeDelegate == null)) {
                this.onEndFindAllGroupeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllGroupe);
            }
            if ((this.onFindAllGroupeCompletedDelegate == null)) {
                this.onFindAllGroupeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllGroupeCompleted);
            }
            // null inValues because FindAllGroupe takes no parameters.
            base.InvokeAsync(this.onBeginFindAllGroupeDelegate, null, this.onEndFindAllGroupeDelegate, this.onFindAllGroupeCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> FindAllCategorieAffaire() {
            return base.Channel.FindAllCategorieAffaire();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCategorieAffaire(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCategorieAffaire(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> EndFindAllCategorieAffaire(System.IAsyncResult result) {
            return base.Channel.EndFindAllCategorieAffaire(result);
        }
        
        /// <summary>
        /// inValues is null and must stay unread.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCategorieAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllCategorieAffaire(callback, asyncState);
        }
        
        private object[] OnEndFindAllCategorieAffaire(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> retVal = this.EndFindAllCategorieAffaire(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch rule as the other Completed handlers.
        /// </summary>
        private void OnFindAllCategorieAffaireCompleted(object state) {
            if ((this.FindAllCategorieAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCategorieAffaireCompleted(this, new FindAllCategorieAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllCategorieAffaireAsync() {
            this.FindAllCategorieAffaireAsync(null);
        }
        
        /// <remarks/>
        public void FindAllCategorieAffaireAsync(object userState) {
            if ((this.onBeginFindAllCategorieAffaireDelegate == null)) {
                this.onBeginFindAllCategorieAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllCategorieAffaire);
            }
            if ((this.onEndFindAllCategorieAffaireDelegate == null)) {
                this.onEndFindAllCategorieAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllCategorieAffaire);
            }
            if ((this.onFindAllCategorieAffaireCompletedDelegate == null)) {
                this.onFindAllCategorieAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCategorieAffaireCompleted);
            }
            // null inValues because FindAllCategorieAffaire takes no parameters.
            base.InvokeAsync(this.onBeginFindAllCategorieAffaireDelegate, null, this.onEndFindAllCategorieAffaireDelegate, this.onFindAllCategorieAffaireCompletedDelegate, userState);
        }
    }
}
