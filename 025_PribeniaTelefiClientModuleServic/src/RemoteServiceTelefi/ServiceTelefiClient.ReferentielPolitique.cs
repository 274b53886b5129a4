namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>, Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi {
        /// <summary>
        /// Blocks the calling thread until the service replies, and faults raised remotely surface
        /// as exceptions from this call. All arguments go through unchanged with no checks here.
        /// Null codes, or a zero or negative ageBien, reach the service as they are.
        /// </summary>
        public Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire FindCategorieAffaire(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien) {
            return base.Channel.FindCategorieAffaire(marcheCode, societeGestionCode, produitFinancementCode, typeUsageCode, ageBien);
        }
        
        /// <summary>
        /// Begin half of the asynchronous pattern, hidden from IntelliSense by the attribute. The
        /// IAsyncResult returned here is what EndFindCategorieAffaire must later be given to
        /// collect the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindCategorieAffaire(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindCategorieAffaire(marcheCode, societeGestionCode, produitFinancementCode, typeUsageCode, ageBien, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult produced by BeginFindCategorieAffaire. It waits if the call has
        /// not finished yet and rethrows any error the call raised, so callers of the Begin/End
        /// pair must handle exceptions here rather than in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire EndFindCategorieAffaire(System.IAsyncResult result) {
            return base.Channel.EndFindCategorieAffaire(result);
        }
        
        /// <summary>
        /// Unpacks the positional argument array built by FindCategorieAffaireAsync. The index
        /// order must match that array exactly: 0 marcheCode, 1 societeGestionCode, 2
        /// produitFinancementCode, 3 typeUsageCode, 4 ageBien. If two string slots are swapped
        /// there, values silently reach the wrong parameters. If a string and an int are swapped,
        /// the cast here throws InvalidCastException instead.
        /// </summary>
        private System.IAsyncResult OnBeginFindCategorieAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string marcheCode = ((string)(inValues[0]));
            string societeGestionCode = ((string)(inValues[1]));
            // This is an unbox, not a conversion, so slot 2 must hold a boxed int. A boxed long or
            // short placed there throws rather than being widened or narrowed.
            int produitFinancementCode = ((int)(inValues[2]));
            string typeUsageCode = ((string)(inValues[3]));
            int ageBien = ((int)(inValues[4]));
            return this.BeginFindCategorieAffaire(marcheCode, societeGestionCode, produitFinancementCode, typeUsageCode, ageBien, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array returned here becomes e.Results in the completion callback, so the
        /// service result travels at index 0. An exception thrown by EndFindCategorieAffaire does
        /// not reach the caller of FindCategorieAffaireAsync. ClientBase catches it and reports it
        /// through e.Error instead.
        /// </summary>
        private object[] OnEndFindCategorieAffaire(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire retVal = this.EndFindCategorieAffaire(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts to the synchronization context
        /// captured when the call started. In a UI application, handlers therefore run on the
        /// thread that called FindCategorieAffaireAsync. When nobody has subscribed, both the
        /// result and any error are dropped without being observed.
        /// </summary>
        private void OnFindCategorieAffaireCompleted(object state) {
            if ((this.FindCategorieAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Rewraps the generic completion args into the operation-specific args type so
                // subscribers get a typed result. Results, Error, Cancelled and UserState are
                // passed through unchanged.
                this.FindCategorieAffaireCompleted(this, new FindCategorieAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null userState, so handlers cannot tell overlapping calls apart through
        /// e.UserState. When several requests may be in flight at once, use the overload that takes
        /// a userState.
        /// </summary>
        public void FindCategorieAffaireAsync(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien) {
            this.FindCategorieAffaireAsync(marcheCode, societeGestionCode, produitFinancementCode, typeUsageCode, ageBien, null);
        }
        
        public void FindCategorieAffaireAsync(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien, object userState) {
            // The begin, end and completion delegates are created on first use and kept in fields.
            // Later calls on the same client instance reuse them instead of allocating three new
            // delegates per request.
            if ((this.onBeginFindCategorieAffaireDelegate == null)) {
                this.onBeginFindCategorieAffaireDelegate = new BeginOperationDelegate(this.OnBeginFindCategorieAffaire);
            }
            if ((this.onEndFindCategorieAffaireDelegate == null)) {
                this.onEndFindCategorieAffaireDelegate = new EndOperationDelegate(this.OnEndFindCategorieAffaire);
            }
            if ((this.onFindCategorieAffaireCompletedDelegate == null)) {
                this.onFindCategorieAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindCategorieAffaireCompleted);
            }
            // The order of this array is the only contract with OnBeginFindCategorieAffaire, which
            // reads it back by index. When adding, removing or reordering parameters, change both
            // places together.
            base.InvokeAsync(this.onBeginFindCategorieAffaireDelegate, new object[] {
                        marcheCode,
                        societeGestionCode,
                        produitFinancementCode,
                        typeUsageCode,
                        ageBien}, this.onEndFindCategorieAffaireDelegate, this.onFindCategorieAffaireCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the whole list from the service on every call; this client caches nothing.
        /// Callers that need the same reference data repeatedly should keep the returned list.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> FindAllSocietesGestion() {
            return base.Channel.FindAllSocietesGestion();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSocietesGestion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSocietesGestion(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> EndFindAllSocietesGestion(System.IAsyncResult result) {
            return base.Channel.EndFindAllSocietesGestion(result);
        }
        
        /// <summary>
        /// inValues is null for this operation, because FindAllSocietesGestionAsync passes no
        /// argument array. It must not be indexed.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSocietesGestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllSocietesGestion(callback, asyncState);
        }
        
        private object[] OnEndFindAllSocietesGestion(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> retVal = this.EndFindAllSocietesGestion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch as the other completion handlers: it runs on the captured synchronization
        /// context, and with no subscriber the list and any error are discarded.
        /// </summary>
        private void OnFindAllSocietesGestionCompleted(object state) {
            if ((this.FindAllSocietesGestionCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllSocietesGestionCompleted(this, new FindAllSocietesGestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null userState, so concurrent calls cannot be told apart in the handler.
        /// </summary>
        public void FindAllSocietesGestionAsync() {
            this.FindAllSocietesGestionAsync(null);
        }
        
        public void FindAllSocietesGestionAsync(object userState) {
            if ((this.onBeginFindAllSocietesGestionDelegate == null)) {
                this.onBeginFindAllSocietesGestionDelegate = new BeginOperationDelegate(this.OnBeginFindAllSocietesGestion);
            }
            if ((this.onEndFindAllSocietesGestionDelegate == null)) {
                this.onEndFindAllSocietesGestionDelegate = new EndOperationDelegate(this.OnEndFindAllSocietesGestion);
            }
            if ((this.onFindAllSocietesGestionCompletedDelegate == null)) {
                this.onFindAllSocietesGestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSocietesGestionCompleted);
            }
            // null stands in for the argument array because the operation takes no parameters, and
            // OnBeginFindAllSocietesGestion never reads it.
            base.InvokeAsync(this.onBeginFindAllSocietesGestionDelegate, null, this.onEndFindAllSocietesGestionDelegate, this.onFindAllSocietesGestionCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> FindAllPeriodicite() {
            return base.Channel.FindAllPeriodicite();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllPeriodicite(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllPeriodicite(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> EndFindAllPeriodicite(System.IAsyncResult result) {
            return base.Channel.EndFindAllPeriodicite(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllPeriodiciteAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllPeriodicite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllPeriodicite(callback, asyncState);
        }
        
        private object[] OnEndFindAllPeriodicite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> retVal = this.EndFindAllPeriodicite(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllPeriodiciteCompleted(object state) {
            if ((this.FindAllPeriodiciteCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllPeriodiciteCompleted(this, new FindAllPeriodiciteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllPeriodiciteAsync() {
            this.FindAllPeriodiciteAsync(null);
        }
        
        public void FindAllPeriodiciteAsync(object userState) {
            if ((this.onBeginFindAllPeriodiciteDelegate == null)) {
                this.onBeginFindAllPeriodiciteDelegate = new BeginOperationDelegate(this.OnBeginFindAllPeriodicite);
            }
            if ((this.onEndFindAllPeriodiciteDelegate == null)) {
                this.onEndFindAllPeriodiciteDelegate = new EndOperationDelegate(this.OnEndFindAllPeriodicite);
            }
            if ((this.onFindAllPeriodiciteCompletedDelegate == null)) {
                this.onFindAllPeriodiciteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllPeriodiciteCompleted);
            }
            // No parameters, so no argument array; the completion delegate receives a one-element
            // Results array with the list at index 0.
            base.InvokeAsync(this.onBeginFindAllPeriodiciteDelegate, null, this.onEndFindAllPeriodiciteDelegate, this.onFindAllPeriodiciteCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> FindAllMarches() {
            return base.Channel.FindAllMarches();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMarches(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllMarches(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> EndFindAllMarches(System.IAsyncResult result) {
            return base.Channel.EndFindAllMarches(result);
        }
        
        /// <summary>
        /// inValues is null for this parameterless operation and is not read.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllMarches(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllMarches(callback, asyncState);
        }
        
        private object[] OnEndFindAllMarches(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> retVal = this.EndFindAllMarches(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllMarchesCompleted(object state) {
            if ((this.FindAllMarchesCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMarchesCompleted(this, new FindAllMarchesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllMarchesAsync() {
            this.FindAllMarchesAsync(null);
        }
        
        public void FindAllMarchesAsync(object userState) {
            if ((this.onBeginFindAllMarchesDelegate == null)) {
                this.onBeginFindAllMarchesDelegate = new BeginOperationDelegate(this.OnBeginFindAllMarches);
            }
            if ((this.onEndFindAllMarchesDelegate == null)) {
                this.onEndFindAllMarchesDelegate = new EndOperationDelegate(this.OnEndFindAllMarches);
            }
            if ((this.onFindAllMarchesCompletedDelegate == null)) {
                this.onFindAllMarchesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMarchesCompleted);
            }
            // The same null-array convention applies as for the other parameterless lookups;
            // changing it requires OnBeginFindAllMarches to start reading inValues.
            base.InvokeAsync(this.onBeginFindAllMarchesDelegate, null, this.onEndFindAllMarchesDelegate, this.onFindAllMarchesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> FindAllCanal() {
            return base.Channel.FindAllCanal();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCanal(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCanal(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> EndFindAllCanal(System.IAsyncResult result) {
            return base.Channel.EndFindAllCanal(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllCanalAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCanal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllCanal(callback, asyncState);
        }
        
        private object[] OnEndFindAllCanal(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> retVal = this.EndFindAllCanal(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllCanalCompleted(object state) {
            if ((this.FindAllCanalCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCanalCompleted(this, new FindAllCanalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllCanalAsync() {
            this.FindAllCanalAsync(null);
        }
        
        public void FindAllCanalAsync(object userState) {
            if ((this.onBeginFindAllCanalDelegate == null)) {
                this.onBeginFindAllCanalDelegate = new BeginOperationDelegate(this.OnBeginFindAllCanal);
            }
            if ((this.onEndFindAllCanalDelegate == null)) {
                this.onEndFindAllCanalDelegate = new EndOperationDelegate(this.OnEndFindAllCanal);
            }
            if ((this.onFindAllCanalCompletedDelegate == null)) {
                this.onFindAllCanalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCanalCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllCanalDelegate, null, this.onEndFindAllCanalDelegate, this.onFindAllCanalCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> FindAllOrigine() {
            return base.Channel.FindAllOrigine();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllOrigine(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllOrigine(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> EndFindAllOrigine(System.IAsyncResult result) {
            return base.Channel.EndFindAllOrigine(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllOrigineAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllOrigine(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllOrigine(callback, asyncState);
        }
        
        private object[] OnEndFindAllOrigine(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> retVal = this.EndFindAllOrigine(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllOrigineCompleted(object state) {
            if ((this.FindAllOrigineCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllOrigineCompleted(this, new FindAllOrigineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllOrigineAsync() {
            this.FindAllOrigineAsync(null);
        }
        
        public void FindAllOrigineAsync(object userState) {
            if ((this.onBeginFindAllOrigineDelegate == null)) {
                this.onBeginFindAllOrigineDelegate = new BeginOperationDelegate(this.OnBeginFindAllOrigine);
            }
            if ((this.onEndFindAllOrigineDelegate == null)) {
                this.onEndFindAllOrigineDelegate = new EndOperationDelegate(this.OnEndFindAllOrigine);
            }
            if ((this.onFindAllOrigineCompletedDelegate == null)) {
                this.onFindAllOrigineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllOrigineCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllOrigineDelegate, null, this.onEndFindAllOrigineDelegate, this.onFindAllOrigineCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> FindAllCampagne() {
            return base.Channel.FindAllCampagne();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCampagne(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCampagne(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> EndFindAllCampagne(System.IAsyncResult result) {
            return base.Channel.EndFindAllCampagne(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllCampagneAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCampagne(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllCampagne(callback, asyncState);
        }
        
        private object[] OnEndFindAllCampagne(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> retVal = this.EndFindAllCampagne(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllCampagneCompleted(object state) {
            if ((this.FindAllCampagneCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCampagneCompleted(this, new FindAllCampagneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllCampagneAsync() {
            this.FindAllCampagneAsync(null);
        }
        
        public void FindAllCampagneAsync(object userState) {
            if ((this.onBeginFindAllCampagneDelegate == null)) {
                this.onBeginFindAllCampagneDelegate = new BeginOperationDelegate(this.OnBeginFindAllCampagne);
            }
            if ((this.onEndFindAllCampagneDelegate == null)) {
                this.onEndFindAllCampagneDelegate = new EndOperationDelegate(this.OnEndFindAllCampagne);
            }
            if ((this.onFindAllCampagneCompletedDelegate == null)) {
                this.onFindAllCampagneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCampagneCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllCampagneDelegate, null, this.onEndFindAllCampagneDelegate, this.onFindAllCampagneCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> FindAllDescriptifCampagne() {
            return base.Channel.FindAllDescriptifCampagne();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllDescriptifCampagne(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllDescriptifCampagne(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> EndFindAllDescriptifCampagne(System.IAsyncResult result) {
            return base.Channel.EndFindAllDescriptifCampagne(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllDescriptifCampagneAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllDescriptifCampagne(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllDescriptifCampagne(callback, asyncState);
        }
        
        private object[] OnEndFindAllDescriptifCampagne(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> retVal = this.EndFindAllDescriptifCampagne(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllDescriptifCampagneCompleted(object state) {
            if ((this.FindAllDescriptifCampagneCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllDescriptifCampagneCompleted(this, new FindAllDescriptifCampagneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllDescriptifCampagneAsync() {
            this.FindAllDescriptifCampagneAsync(null);
        }
        
        public void FindAllDescriptifCampagneAsync(object userState) {
            if ((this.onBeginFindAllDescriptifCampagneDelegate == null)) {
                this.onBeginFindAllDescriptifCampagneDelegate = new BeginOperationDelegate(this.OnBeginFindAllDescriptifCampagne);
            }
            if ((this.onEndFindAllDescriptifCampagneDelegate == null)) {
                this.onEndFindAllDescriptifCampagneDelegate = new EndOperationDelegate(this.OnEndFindAllDescriptifCampagne);
            }
            if ((this.onFindAllDescriptifCampagneCompletedDelegate == null)) {
                this.onFindAllDescriptifCampagneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllDescriptifCampagneCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllDescriptifCampagneDelegate, null, this.onEndFindAllDescriptifCampagneDelegate, this.onFindAllDescriptifCampagneCompletedDelegate, userState);
        }
        
        /// <summary>
        /// langIso is passed on unchecked. How a null or unrecognised language code is treated is
        /// decided by the service, not here.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> FindAllTypeEngagementReprise(string langIso) {
            return base.Channel.FindAllTypeEngagementReprise(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeEngagementReprise(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTypeEngagementReprise(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> EndFindAllTypeEngagementReprise(System.IAsyncResult result) {
            return base.Channel.EndFindAllTypeEngagementReprise(result);
        }
        
        private System.IAsyncResult OnBeginFindAllTypeEngagementReprise(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the one-slot array built by FindAllTypeEngagementRepriseAsync, where index 0
            // is langIso. Adding a parameter means extending both that array and this unpacking in
            // the same order.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeEngagementReprise(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTypeEngagementReprise(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> retVal = this.EndFindAllTypeEngagementReprise(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllTypeEngagementRepriseCompleted(object state) {
            if ((this.FindAllTypeEngagementRepriseCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeEngagementRepriseCompleted(this, new FindAllTypeEngagementRepriseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null userState, so overlapping requests for different languages cannot be
        /// distinguished in the handler by e.UserState. Use the overload that takes a userState for
        /// that.
        /// </summary>
        public void FindAllTypeEngagementRepriseAsync(string langIso) {
            this.FindAllTypeEngagementRepriseAsync(langIso, null);
        }
        
        public void FindAllTypeEngagementRepriseAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeEngagementRepriseDelegate == null)) {
                this.onBeginFindAllTypeEngagementRepriseDelegate = new BeginOperationDelegate(this.OnBeginFindAllTypeEngagementReprise);
            }
            if ((this.onEndFindAllTypeEngagementRepriseDelegate == null)) {
                this.onEndFindAllTypeEngagementRepriseDelegate = new EndOperationDelegate(this.OnEndFindAllTypeEngagementReprise);
            }
            if ((this.onFindAllTypeEngagementRepriseCompletedDelegate == null)) {
                this.onFindAllTypeEngagementRepriseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeEngagementRepriseCompleted);
            }
            // Index 0 must stay langIso, because OnBeginFindAllTypeEngagementReprise reads it from
            // there.
            base.InvokeAsync(this.onBeginFindAllTypeEngagementRepriseDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeEngagementRepriseDelegate, this.onFindAllTypeEngagementRepriseCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> FindAllMarques() {
            return base.Channel.FindAllMarques();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMarques(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllMarques(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> EndFindAllMarques(System.IAsyncResult result) {
            return base.Channel.EndFindAllMarques(result);
        }
        
        /// <summary>
        /// inValues is null here, passed from FindAllMarquesAsync, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllMarques(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllMarques(callback, asyncState);
        }
        
        private object[] OnEndFindAllMarques(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> retVal = this.EndFindAllMarques(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllMarquesCompleted(object state) {
            if ((this.FindAllMarquesCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMarquesCompleted(this, new FindAllMarquesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllMarquesAsync() {
            this.FindAllMarquesAsync(null);
        }
        
        public void FindAllMarquesAsync(object userState) {
            if ((this.onBeginFindAllMarquesDelegate == null)) {
                this.onBeginFindAllMarquesDelegate = new BeginOperationDelegate(this.OnBeginFindAllMarques);
            }
            if ((this.onEndFindAllMarquesDelegate == null)) {
                this.onEndFindAllMarquesDelegate = new EndOperationDelegate(this.OnEndFindAllMarques);
            }
            if ((this.onFindAllMarquesCompletedDelegate == null)) {
                this.onFindAllMarquesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMarquesCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllMarquesDelegate, null, this.onEndFindAllMarquesDelegate, this.onFindAllMarquesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// langIso is forwarded unchecked, as in FindAllTypeEngagementReprise. Validation, if any,
        /// happens on the service side.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> FindAllMarqueCommerciale(string langIso) {
            return base.Channel.FindAllMarqueCommerciale(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMarqueCommerciale(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllMarqueCommerciale(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> EndFindAllMarqueCommerciale(System.IAsyncResult result) {
            return base.Channel.EndFindAllMarqueCommerciale(result);
        }
        
        private System.IAsyncResult OnBeginFindAllMarqueCommerciale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is langIso, placed there by the argument array that
            // FindAllMarqueCommercialeAsync(string, object) hands to InvokeAsync. Both sides must
            // agree on that position.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllMarqueCommerciale(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The result is wrapped in a one-element array so that it arrives as e.Results at index 0.
        /// An exception from EndFindAllMarqueCommerciale is reported through e.Error, not thrown to
        /// the caller.
        /// </summary>
        private object[] OnEndFindAllMarqueCommerciale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> retVal = this.EndFindAllMarqueCommerciale(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscriber attached, both the returned list and any error from the call are
        /// discarded.
        /// </summary>
        private void OnFindAllMarqueCommercialeCompleted(object state) {
            if ((this.FindAllMarqueCommercialeCompleted != null)) {
                System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMarqueCommercialeCompleted(this, new FindAllMarqueCommercialeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards a null userState to the two-argument overload, which builds the argument array
        /// and starts the call.
        /// </summary>
        public void FindAllMarqueCommercialeAsync(string langIso) {
            this.FindAllMarqueCommercialeAsync(langIso, null);
        }
    }
}
