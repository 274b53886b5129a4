namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Event-based form: returns at once, and the outcome is delivered through the completion
        /// callback built from OnFindMotifQSByCodeCompleted. The three delegates are created on
        /// first use and kept in fields, so later calls reuse the same instances.
        /// </summary>
        public void FindMotifQSByCodeAsync(string code, object userState) {
            if ((this.onBeginFindMotifQSByCodeDelegate == null)) {
                this.onBeginFindMotifQSByCodeDelegate = new BeginOperationDelegate(this.OnBeginFindMotifQSByCode);
            }
            if ((this.onEndFindMotifQSByCodeDelegate == null)) {
                this.onEndFindMotifQSByCodeDelegate = new EndOperationDelegate(this.OnEndFindMotifQSByCode);
            }
            if ((this.onFindMotifQSByCodeCompletedDelegate == null)) {
                this.onFindMotifQSByCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindMotifQSByCodeCompleted);
            }
            // This array is what the begin delegate receives as inValues. Its single slot holds
            // code, so the begin side must read index 0.
            base.InvokeAsync(this.onBeginFindMotifQSByCodeDelegate, new object[] {
                        code}, this.onEndFindMotifQSByCodeDelegate, this.onFindMotifQSByCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. Page, pageSize, sortExpression and sortDirection are forwarded without
        /// any check here, so zero, negative or unknown values reach the service as given.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.FicheProduit> FindFicheProduitOrderBy(out long count, string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection) {
            // ClientBase creates base.Channel on first access. Once the channel has faulted, every
            // later call through this client throws until a new client instance is built. The out
            // value count comes back from the same reply as the returned list.
            return base.Channel.FindFicheProduitOrderBy(out count, codePrestation, codeProduitFinancier, codeSocieteGestion, codeMarche, codeMarqueBien, codeGroupe, codeRegroupement, page, pageSize, sortExpression, sortDirection);
        }
        
        /// <summary>
        /// Begin half of the asynchronous programming model pair; the attribute hides it from
        /// IntelliSense. The IAsyncResult returned here must be passed to
        /// EndFindFicheProduitOrderBy to obtain both the list and count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindFicheProduitOrderBy(string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindFicheProduitOrderBy(codePrestation, codeProduitFinancier, codeSocieteGestion, codeMarche, codeMarqueBien, codeGroupe, codeRegroupement, page, pageSize, sortExpression, sortDirection, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.FicheProduit> EndFindFicheProduitOrderBy(out long count, System.IAsyncResult result) {
            return base.Channel.EndFindFicheProduitOrderBy(out count, result);
        }
        
        /// <summary>
        /// Unpacks the array built in FindFicheProduitOrderByAsync. Indexes 0 to 10 must stay in
        /// step with that array's element order. If the two drift apart, the seven strings can
        /// shift silently into the wrong parameters, because a string cast never fails on a
        /// different string. Only the int and enum slots would throw.
        /// </summary>
        private System.IAsyncResult OnBeginFindFicheProduitOrderBy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codePrestation = ((string)(inValues[0]));
            string codeProduitFinancier = ((string)(inValues[1]));
            string codeSocieteGestion = ((string)(inValues[2]));
            string codeMarche = ((string)(inValues[3]));
            string codeMarqueBien = ((string)(inValues[4]));
            string codeGroupe = ((string)(inValues[5]));
            string codeRegroupement = ((string)(inValues[6]));
            // Unboxing: the slot must hold a boxed int, as it does for page and pageSize. Any
            // other type throws InvalidCastException, and null throws NullReferenceException.
            int page = ((int)(inValues[7]));
            int pageSize = ((int)(inValues[8]));
            string sortExpression = ((string)(inValues[9]));
            // Unboxing again: the slot must hold an ESortDirection or a boxed value of its exact
            // underlying integral type, or the cast throws.
            Pribenia.Telefi.Bo.ESortDirection sortDirection = ((Pribenia.Telefi.Bo.ESortDirection)(inValues[10]));
            return this.BeginFindFicheProduitOrderBy(codePrestation, codeProduitFinancier, codeSocieteGestion, codeMarche, codeMarqueBien, codeGroupe, codeRegroupement, page, pageSize, sortExpression, sortDirection, callback, asyncState);
        }
        
        private object[] OnEndFindFicheProduitOrderBy(System.IAsyncResult result) {
            // default(long), that is 0. EndFindFicheProduitOrderBy overwrites it through the out
            // parameter before it is read. If the End call throws, this method exits without
            // returning anything.
            long count = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.FicheProduit> retVal = this.EndFindFicheProduitOrderBy(out count, result);
            // Order is count first, then the list. This array becomes e.Results in
            // OnFindFicheProduitOrderByCompleted, so anything indexing e.Results depends on count
            // at 0 and the list at 1. Swapping them breaks the casts on the consuming side.
            return new object[] {
                    count,
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback handed to InvokeAsync. ClientBase posts it to the
        /// synchronization context captured when the call started, so handlers run on the caller's
        /// context, such as the UI thread in a desktop client. With no subscriber attached, the
        /// outcome is dropped, including any error.
        /// </summary>
        private void OnFindFicheProduitOrderByCompleted(object state) {
            if ((this.FindFicheProduitOrderByCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by ClientBase. When the
                // call failed, Error holds the exception. Cancelled and UserState pass through
                // unchanged.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindFicheProduitOrderByCompleted(this, new FindFicheProduitOrderByCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState, so handlers see UserState as null.
        /// </summary>
        public void FindFicheProduitOrderByAsync(string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection) {
            this.FindFicheProduitOrderByAsync(codePrestation, codeProduitFinancier, codeSocieteGestion, codeMarche, codeMarqueBien, codeGroupe, codeRegroupement, page, pageSize, sortExpression, sortDirection, null);
        }
        
        /// <summary>
        /// Event-based form: returns at once and raises FindFicheProduitOrderByCompleted later. The
        /// three delegate fields are built on first use and reused by every later call on this
        /// client.
        /// </summary>
        public void FindFicheProduitOrderByAsync(string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection, object userState) {
            if ((this.onBeginFindFicheProduitOrderByDelegate == null)) {
                this.onBeginFindFicheProduitOrderByDelegate = new BeginOperationDelegate(this.OnBeginFindFicheProduitOrderBy);
            }
            if ((this.onEndFindFicheProduitOrderByDelegate == null)) {
                this.onEndFindFicheProduitOrderByDelegate = new EndOperationDelegate(this.OnEndFindFicheProduitOrderBy);
            }
            if ((this.onFindFicheProduitOrderByCompletedDelegate == null)) {
                this.onFindFicheProduitOrderByCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindFicheProduitOrderByCompleted);
            }
            // Element order here sets the indexes read back in OnBeginFindFicheProduitOrderBy: the
            // seven codes at 0 to 6, page at 7, pageSize at 8, sortExpression at 9 and
            // sortDirection at 10. The int and enum values are boxed into the array.
            base.InvokeAsync(this.onBeginFindFicheProduitOrderByDelegate, new object[] {
                        codePrestation,
                        codeProduitFinancier,
                        codeSocieteGestion,
                        codeMarche,
                        codeMarqueBien,
                        codeGroupe,
                        codeRegroupement,
                        page,
                        pageSize,
                        sortExpression,
                        sortDirection}, this.onEndFindFicheProduitOrderByDelegate, this.onFindFicheProduitOrderByCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. All three arguments are strings, so swapping codePostal and codeInsee at
        /// a call site still compiles and is passed on as given.
        /// </summary>
        public Pribenia.Telefi.Bo.Localisation.Ville GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville) {
            return base.Channel.GetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, ville);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, ville, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the remote call surface here. Pass only the IAsyncResult returned by
        /// BeginGetVilleByCodePostalAndCodeInsee.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Localisation.Ville EndGetVilleByCodePostalAndCodeInsee(System.IAsyncResult result) {
            return base.Channel.EndGetVilleByCodePostalAndCodeInsee(result);
        }
        
        /// <summary>
        /// Indexes 0, 1 and 2 mirror the array built in GetVilleByCodePostalAndCodeInseeAsync:
        /// codePostal, codeInsee, then ville.
        /// </summary>
        private System.IAsyncResult OnBeginGetVilleByCodePostalAndCodeInsee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codePostal = ((string)(inValues[0]));
            string codeInsee = ((string)(inValues[1]));
            string ville = ((string)(inValues[2]));
            return this.BeginGetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, ville, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element array: the Ville result sits at index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetVilleByCodePostalAndCodeInsee(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Localisation.Ville retVal = this.EndGetVilleByCodePostalAndCodeInsee(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no GetVilleByCodePostalAndCodeInseeCompleted subscriber, the result or error is
        /// discarded.
        /// </summary>
        private void OnGetVilleByCodePostalAndCodeInseeCompleted(object state) {
            if ((this.GetVilleByCodePostalAndCodeInseeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVilleByCodePostalAndCodeInseeCompleted(this, new GetVilleByCodePostalAndCodeInseeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVilleByCodePostalAndCodeInseeAsync(string codePostal, string codeInsee, string ville) {
            this.GetVilleByCodePostalAndCodeInseeAsync(codePostal, codeInsee, ville, null);
        }
        
        public void GetVilleByCodePostalAndCodeInseeAsync(string codePostal, string codeInsee, string ville, object userState) {
            if ((this.onBeginGetVilleByCodePostalAndCodeInseeDelegate == null)) {
                this.onBeginGetVilleByCodePostalAndCodeInseeDelegate = new BeginOperationDelegate(this.OnBeginGetVilleByCodePostalAndCodeInsee);
            }
            if ((this.onEndGetVilleByCodePostalAndCodeInseeDelegate == null)) {
                this.onEndGetVilleByCodePostalAndCodeInseeDelegate = new EndOperationDelegate(this.OnEndGetVilleByCodePostalAndCodeInsee);
            }
            if ((this.onGetVilleByCodePostalAndCodeInseeCompletedDelegate == null)) {
                this.onGetVilleByCodePostalAndCodeInseeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVilleByCodePostalAndCodeInseeCompleted);
            }
            // Element order must match the reads in OnBeginGetVilleByCodePostalAndCodeInsee.
            base.InvokeAsync(this.onBeginGetVilleByCodePostalAndCodeInseeDelegate, new object[] {
                        codePostal,
                        codeInsee,
                        ville}, this.onEndGetVilleByCodePostalAndCodeInseeDelegate, this.onGetVilleByCodePostalAndCodeInseeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Both this method and GetPays take langIso first. The second argument differs: codePays
        /// here, codeInsee in GetPays. Passing one where the other is expected still compiles.
        /// </summary>
        public Pribenia.Telefi.Bo.Localisation.Pays FindPaysByCodePays(string langIso, string codePays) {
            return base.Channel.FindPaysByCodePays(langIso, codePays);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPaysByCodePays(string langIso, string codePays, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPaysByCodePays(langIso, codePays, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the remote call surface here. Pass only the IAsyncResult returned by
        /// BeginFindPaysByCodePays.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Localisation.Pays EndFindPaysByCodePays(System.IAsyncResult result) {
            return base.Channel.EndFindPaysByCodePays(result);
        }
        
        /// <summary>
        /// Index 0 is langIso and index 1 is codePays, as built in FindPaysByCodePaysAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindPaysByCodePays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            string codePays = ((string)(inValues[1]));
            return this.BeginFindPaysByCodePays(langIso, codePays, callback, asyncState);
        }
        
        private object[] OnEndFindPaysByCodePays(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Localisation.Pays retVal = this.EndFindPaysByCodePays(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted to the caller's synchronization context like the other completion handlers. With
        /// no FindPaysByCodePaysCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnFindPaysByCodePaysCompleted(object state) {
            if ((this.FindPaysByCodePaysCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPaysByCodePaysCompleted(this, new FindPaysByCodePaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindPaysByCodePaysAsync(string langIso, string codePays) {
            this.FindPaysByCodePaysAsync(langIso, codePays, null);
        }
        
        public void FindPaysByCodePaysAsync(string langIso, string codePays, object userState) {
            if ((this.onBeginFindPaysByCodePaysDelegate == null)) {
                this.onBeginFindPaysByCodePaysDelegate = new BeginOperationDelegate(this.OnBeginFindPaysByCodePays);
            }
            if ((this.onEndFindPaysByCodePaysDelegate == null)) {
                this.onEndFindPaysByCodePaysDelegate = new EndOperationDelegate(this.OnEndFindPaysByCodePays);
            }
            if ((this.onFindPaysByCodePaysCompletedDelegate == null)) {
                this.onFindPaysByCodePaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPaysByCodePaysCompleted);
            }
            // Order langIso then codePays; OnBeginFindPaysByCodePays reads them at 0 and 1.
            base.InvokeAsync(this.onBeginFindPaysByCodePaysDelegate, new object[] {
                        langIso,
                        codePays}, this.onEndFindPaysByCodePaysDelegate, this.onFindPaysByCodePaysCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> FindallBeStatut() {
            return base.Channel.FindallBeStatut();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindallBeStatut(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindallBeStatut(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> EndFindallBeStatut(System.IAsyncResult result) {
            return base.Channel.EndFindallBeStatut(result);
        }
        
        /// <summary>
        /// Here inValues is always null, because FindallBeStatutAsync passes null to InvokeAsync.
        /// Indexing it would throw.
        /// </summary>
        private System.IAsyncResult OnBeginFindallBeStatut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindallBeStatut(callback, asyncState);
        }
        
        /// <summary>
        /// Result at index 0 of e.Results for FindallBeStatutCompletedEventArgs.
        /// </summary>
        private object[] OnEndFindallBeStatut(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> retVal = this.EndFindallBeStatut(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no FindallBeStatutCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnFindallBeStatutCompleted(object state) {
            if ((this.FindallBeStatutCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindallBeStatutCompleted(this, new FindallBeStatutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindallBeStatutAsync() {
            this.FindallBeStatutAsync(null);
        }
        
        public void FindallBeStatutAsync(object userState) {
            if ((this.onBeginFindallBeStatutDelegate == null)) {
                this.onBeginFindallBeStatutDelegate = new BeginOperationDelegate(this.OnBeginFindallBeStatut);
            }
            if ((this.onEndFindallBeStatutDelegate == null)) {
                this.onEndFindallBeStatutDelegate = new EndOperationDelegate(this.OnEndFindallBeStatut);
            }
            if ((this.onFindallBeStatutCompletedDelegate == null)) {
                this.onFindallBeStatutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindallBeStatutCompleted);
            }
            // No arguments, so null is passed instead of an empty array. OnBeginFindallBeStatut
            // never reads inValues, so nothing indexes into it.
            base.InvokeAsync(this.onBeginFindallBeStatutDelegate, null, this.onEndFindallBeStatutDelegate, this.onFindallBeStatutCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> FindallBeSource() {
            return base.Channel.FindallBeSource();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindallBeSource(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindallBeSource(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> EndFindallBeSource(System.IAsyncResult result) {
            return base.Channel.EndFindallBeSource(result);
        }
        
        /// <summary>
        /// Same as OnBeginFindallBeStatut: inValues is null and must not be read.
        /// </summary>
        private System.IAsyncResult OnBeginFindallBeSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindallBeSource(callback, asyncState);
        }
        
        /// <summary>
        /// Result at index 0 of e.Results for FindallBeSourceCompletedEventArgs.
        /// </summary>
        private object[] OnEndFindallBeSource(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> retVal = this.EndFindallBeSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no FindallBeSourceCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnFindallBeSourceCompleted(object state) {
            if ((this.FindallBeSourceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindallBeSourceCompleted(this, new FindallBeSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindallBeSourceAsync() {
            this.FindallBeSourceAsync(null);
        }
        
        public void FindallBeSourceAsync(object userState) {
            if ((this.onBeginFindallBeSourceDelegate == null)) {
                this.onBeginFindallBeSourceDelegate = new BeginOperationDelegate(this.OnBeginFindallBeSource);
            }
            if ((this.onEndFindallBeSourceDelegate == null)) {
                this.onEndFindallBeSourceDelegate = new EndOperationDelegate(this.OnEndFindallBeSource);
            }
            if ((this.onFindallBeSourceCompletedDelegate == null)) {
                this.onFindallBeSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindallBeSourceCompleted);
            }
            // Null argument array, matching OnBeginFindallBeSource, which ignores it.
            base.InvokeAsync(this.onBeginFindallBeSourceDelegate, null, this.onEndFindallBeSourceDelegate, this.onFindallBeSourceCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.Localisation.Pays GetPays(string langIso, string codeInsee) {
            return base.Channel.GetPays(langIso, codeInsee);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPays(string langIso, string codeInsee, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPays(langIso, codeInsee, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Localisation.Pays EndGetPays(System.IAsyncResult result) {
            return base.Channel.EndGetPays(result);
        }
        
        /// <summary>
        /// Index 0 is langIso and index 1 is codeInsee, as built in GetPaysAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            string codeInsee = ((string)(inValues[1]));
            return this.BeginGetPays(langIso, codeInsee, callback, asyncState);
        }
        
        private object[] OnEndGetPays(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Localisation.Pays retVal = this.EndGetPays(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no GetPaysCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnGetPaysCompleted(object state) {
            if ((this.GetPaysCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPaysCompleted(this, new GetPaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPaysAsync(string langIso, string codeInsee) {
            this.GetPaysAsync(langIso, codeInsee, null);
        }
        
        public void GetPaysAsync(string langIso, string codeInsee, object userState) {
            if ((this.onBeginGetPaysDelegate == null)) {
                this.onBeginGetPaysDelegate = new BeginOperationDelegate(this.OnBeginGetPays);
            }
            if ((this.onEndGetPaysDelegate == null)) {
                this.onEndGetPaysDelegate = new EndOperationDelegate(this.OnEndGetPays);
            }
            if ((this.onGetPaysCompletedDelegate == null)) {
                this.onGetPaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPaysCompleted);
            }
            // Same two-slot layout as FindPaysByCodePaysAsync, but the second slot carries
            // codeInsee.
            base.InvokeAsync(this.onBeginGetPaysDelegate, new object[] {
                        langIso,
                        codeInsee}, this.onEndGetPaysDelegate, this.onGetPaysCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> FindPanonceauByConcession(string codeConcession) {
            return base.Channel.FindPanonceauByConcession(codeConcession);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPanonceauByConcession(string codeConcession, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPanonceauByConcession(codeConcession, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> EndFindPanonceauByConcession(System.IAsyncResult result) {
            return base.Channel.EndFindPanonceauByConcession(result);
        }
        
        /// <summary>
        /// The one slot holds codeConcession, as built in FindPanonceauByConcessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindPanonceauByConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeConcession = ((string)(inValues[0]));
            return this.BeginFindPanonceauByConcession(codeConcession, callback, asyncState);
        }
        
        private object[] OnEndFindPanonceauByConcession(System.IAsyncResult result) {
            // List result at index 0 of e.Results.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> retVal = this.EndFindPanonceauByConcession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no FindPanonceauByConcessionCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnFindPanonceauByConcessionCompleted(object state) {
            if ((this.FindPanonceauByConcessionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPanonceauByConcessionCompleted(this, new FindPanonceauByConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindPanonceauByConcessionAsync(string codeConcession) {
            this.FindPanonceauByConcessionAsync(codeConcession, null);
        }
        
        public void FindPanonceauByConcessionAsync(string codeConcession, object userState) {
            if ((this.onBeginFindPanonceauByConcessionDelegate == null)) {
                this.onBeginFindPanonceauByConcessionDelegate = new BeginOperationDelegate(this.OnBeginFindPanonceauByConcession);
            }
            if ((this.onEndFindPanonceauByConcessionDelegate == null)) {
                this.onEndFindPanonceauByConcessionDelegate = new EndOperationDelegate(this.OnEndFindPanonceauByConcession);
            }
            if ((this.onFindPanonceauByConcessionCompletedDelegate == null)) {
                this.onFindPanonceauByConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPanonceauByConcessionCompleted);
            }
            base.InvokeAsync(this.onBeginFindPanonceauByConcessionDelegate, new object[] {
                        codeConcession}, this.onEndFindPanonceauByConcessionDelegate, this.onFindPanonceauByConcessionCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> FindPanonceauByConcessionMarche(string codeConcession, string codeMarche) {
            return base.Channel.FindPanonceauByConcessionMarche(codeConcession, codeMarche);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPanonceauByConcessionMarche(string codeConcession, string codeMarche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPanonceauByConcessionMarche(codeConcession, codeMarche, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> EndFindPanonceauByConcessionMarche(System.IAsyncResult result) {
            return base.Channel.EndFindPanonceauByConcessionMarche(result);
        }
        
        /// <summary>
        /// Index 0 is codeConcession and index 1 is codeMarche. Keep in step with the array in
        /// FindPanonceauByConcessionMarcheAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindPanonceauByConcessionMarche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeConcession = ((string)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            return this.BeginFindPanonceauByConcessionMarche(codeConcession, codeMarche, callback, asyncState);
        }
        
        private object[] OnEndFindPanonceauByConcessionMarche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> retVal = this.EndFindPanonceauByConcessionMarche(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no FindPanonceauByConcessionMarcheCompleted subscriber, the result or error is
        /// discarded.
        /// </summary>
        private void OnFindPanonceauByConcessionMarcheCompleted(object state) {
            if ((this.FindPanonceauByConcessionMarcheCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPanonceauByConcessionMarcheCompleted(this, new FindPanonceauByConcessionMarcheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindPanonceauByConcessionMarcheAsync(string codeConcession, string codeMarche) {
            this.FindPanonceauByConcessionMarcheAsync(codeConcession, codeMarche, null);
        }
        
        public void FindPanonceauByConcessionMarcheAsync(string codeConcession, string codeMarche, object userState) {
            if ((this.onBeginFindPanonceauByConcessionMarcheDelegate == null)) {
                this.onBeginFindPanonceauByConcessionMarcheDelegate = new BeginOperationDelegate(this.OnBeginFindPanonceauByConcessionMarche);
            }
            if ((this.onEndFindPanonceauByConcessionMarcheDelegate == null)) {
                this.onEndFindPanonceauByConcessionMarcheDelegate = new EndOperationDelegate(this.OnEndFindPanonceauByConcessionMarche);
            }
            if ((this.onFindPanonceauByConcessionMarcheCompletedDelegate == null)) {
                this.onFindPanonceauByConcessionMarcheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPanonceauByConcessionMarcheCompleted);
            }
            // Order codeConcession then codeMarche. Both are strings, so a swap here would not
            // fail a cast in OnBeginFindPanonceauByConcessionMarche.
            base.InvokeAsync(this.onBeginFindPanonceauByConcessionMarcheDelegate, new object[] {
                        codeConcession,
                        codeMarche}, this.onEndFindPanonceauByConcessionMarcheDelegate, this.onFindPanonceauByConcessionMarcheCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.ReseauCommercial.Concession GetConcession(string CodeConcession) {
            return base.Channel.GetConcession(CodeConcession);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConcession(string CodeConcession, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConcession(CodeConcession, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the remote call surface here. Pass only the IAsyncResult returned by
        /// BeginGetConcession.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.Concession EndGetConcession(System.IAsyncResult result) {
            return base.Channel.EndGetConcession(result);
        }
        
        /// <summary>
        /// The one slot holds the concession code, as built in GetConcessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CodeConcession = ((string)(inValues[0]));
            return this.BeginGetConcession(CodeConcession, callback, asyncState);
        }
        
        /// <summary>
        /// Concession result at index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetConcession(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.ReseauCommercial.Concession retVal = this.EndGetConcession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no GetConcessionCompleted subscriber, the result or error is discarded.
        /// </summary>
        private void OnGetConcessionCompleted(object state) {
            if ((this.GetConcessionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConcessionCompleted(this, new GetConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConcessionAsync(string CodeConcession) {
            this.GetConcessionAsync(CodeConcession, null);
        }
        
        public void GetConcessionAsync(string CodeConcession, object userState) {
            if ((this.onBeginGetConcessionDelegate == null)) {
                this.onBeginGetConcessionDelegate = new BeginOperationDelegate(this.OnBeginGetConcession);
            }
            if ((this.onEndGetConcessionDelegate == null)) {
                this.onEndGetConcessionDelegate = new EndOperationDelegate(this.OnEndGetConcession);
            }
            if ((this.onGetConcessionCompletedDelegate == null)) {
                this.onGetConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConcessionCompleted);
            }
            base.InvokeAsync(this.onBeginGetConcessionDelegate, new object[] {
                        CodeConcession}, this.onEndGetConcessionDelegate, this.onGetConcessionCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle GetConcessionLibelleByCodeConcession(string codeConcession) {
            return base.Channel.GetConcessionLibelleByCodeConcession(codeConcession);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConcessionLibelleByCodeConcession(string codeConcession, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConcessionLibelleByCodeConcession(codeConcession, callback, asyncState);
        }
        
        /// <summary>
        /// Errors from the remote call surface here. Pass only the IAsyncResult returned by
        /// BeginGetConcessionLibelleByCodeConcession.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle EndGetConcessionLibelleByCodeConcession(System.IAsyncResult result) {
            return base.Channel.EndGetConcessionLibelleByCodeConcession(result);
        }
    }
}
