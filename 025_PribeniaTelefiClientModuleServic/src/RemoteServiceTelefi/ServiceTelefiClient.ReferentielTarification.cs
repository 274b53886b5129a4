/*
 * Forwards tariff reference-data queries to the remote IServiceTelefi contract through the channel
 * held by its WCF ClientBase base class. Each operation is exposed three ways: a blocking call, a
 * Begin/End pair passed straight to the channel, and an event-based XxxAsync method. The XxxAsync
 * method creates three delegates on first use, caches them in fields, and hands its arguments to
 * ClientBase.InvokeAsync as an object array. The private OnBegin method unpacks that array by
 * position and calls Begin, OnEnd wraps End's result in a one-element array, and OnCompleted turns
 * the completion state into typed event args and raises the matching Completed event.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {

    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Starts the call with a null userState, so a handler of the completion event cannot use
        /// UserState to tell this call apart from other calls of the same operation.
        /// </summary>
        public void FindNatureByMarcheAsync(string langIso, string codeMarche) {
            this.FindNatureByMarcheAsync(langIso, codeMarche, null);
        }
        
        /// <summary>
        /// langIso goes at index 0 and codeMarche at index 1 of the argument array, and the begin
        /// handler has to read them back at those same positions.
        /// </summary>
        public void FindNatureByMarcheAsync(string langIso, string codeMarche, object userState) {
            // Each of the three delegates is built only when its field is still null and is then
            // kept, so later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginFindNatureByMarcheDelegate == null)) {
                this.onBeginFindNatureByMarcheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindNatureByMarche);
            }
            if ((this.onEndFindNatureByMarcheDelegate == null)) {
                this.onEndFindNatureByMarcheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindNatureByMarche);
            }
            // The completion callback is a SendOrPostCallback because ClientBase posts it through
            // the synchronization context captured when InvokeAsync starts, so on a UI thread the
            // Completed handler runs back on that thread.
            if ((this.onFindNatureByMarcheCompletedDelegate == null)) {
                this.onFindNatureByMarcheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindNatureByMarcheCompleted);
            }
            // InvokeAsync returns at once; the begin delegate starts the remote call, the end
            // delegate collects its result, and the completion delegate receives the outcome with
            // userState attached.
            base.InvokeAsync(this.onBeginFindNatureByMarcheDelegate, new object[] {
                        langIso,
                        codeMarche}, this.onEndFindNatureByMarcheDelegate, this.onFindNatureByMarcheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits on the channel until the list arrives, and any
        /// exception raised by the channel reaches the caller directly instead of travelling
        /// through an event.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> FindAllEcoTaxe(string langIso) {
            return base.Channel.FindAllEcoTaxe(langIso);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced keeps this out of ordinary IntelliSense listings. callback
        /// and asyncState go to the channel unchanged, and the IAsyncResult returned here must
        /// later be passed to EndFindAllEcoTaxe to get the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllEcoTaxe(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllEcoTaxe(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult produced by BeginFindAllEcoTaxe; a failure of the remote call is
        /// thrown from here, not from the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> EndFindAllEcoTaxe(System.IAsyncResult result) {
            return base.Channel.EndFindAllEcoTaxe(result);
        }
        
        /// <summary>
        /// Begin handler that InvokeAsync calls with the array built in FindAllEcoTaxeAsync, so
        /// index 0 holds langIso. A null langIso casts to null and is forwarded as is.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllEcoTaxe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllEcoTaxe(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase expects the results of an operation as an object array, so the list is placed
        /// alone in slot 0; that array is what e.Results carries to OnFindAllEcoTaxeCompleted. If
        /// End throws, ClientBase catches the exception and reports it as the completion error
        /// instead.
        /// </summary>
        private object[] OnEndFindAllEcoTaxe(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> retVal = this.EndFindAllEcoTaxe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the posted context once the call finishes. With no subscriber on
        /// FindAllEcoTaxeCompleted, the result and any error are dropped without notice.
        /// </summary>
        private void OnFindAllEcoTaxeCompleted(object state) {
            if ((this.FindAllEcoTaxeCompleted != null)) {
                // A SendOrPostCallback receives its state as a plain object, so it is cast back to
                // the InvokeAsyncCompletedEventArgs that ClientBase built for this call.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed args, which is
                // how a handler sees the list together with the userState it passed to
                // FindAllEcoTaxeAsync.
                this.FindAllEcoTaxeCompleted(this, new FindAllEcoTaxeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload for callers that need no state; forwards with a null userState.
        /// </summary>
        public void FindAllEcoTaxeAsync(string langIso) {
            this.FindAllEcoTaxeAsync(langIso, null);
        }
        
        /// <summary>
        /// Follows the same lazy three-delegate setup as every other XxxAsync method here, each
        /// delegate pointing at this operation's own OnBegin, OnEnd and OnCompleted members.
        /// </summary>
        public void FindAllEcoTaxeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllEcoTaxeDelegate == null)) {
                this.onBeginFindAllEcoTaxeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllEcoTaxe);
            }
            if ((this.onEndFindAllEcoTaxeDelegate == null)) {
                this.onEndFindAllEcoTaxeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllEcoTaxe);
            }
            if ((this.onFindAllEcoTaxeCompletedDelegate == null)) {
                this.onFindAllEcoTaxeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllEcoTaxeCompleted);
            }
            // Only langIso is packed, matching the single read at index 0 in
            // OnBeginFindAllEcoTaxe.
            base.InvokeAsync(this.onBeginFindAllEcoTaxeDelegate, new object[] {
                        langIso}, this.onEndFindAllEcoTaxeDelegate, this.onFindAllEcoTaxeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking search: login and the criteria object are handed to the channel as given, and
        /// the matching list is returned once the service replies.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> FindEcotaxeByCritereRecherche(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche) {
            return base.Channel.FindEcotaxeByCritereRecherche(login, critereRecherche);
        }
        
        /// <summary>
        /// Advanced-only Begin half; pair it with EndFindEcotaxeByCritereRecherche using the
        /// IAsyncResult it returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindEcotaxeByCritereRecherche(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindEcotaxeByCritereRecherche(login, critereRecherche, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> EndFindEcotaxeByCritereRecherche(System.IAsyncResult result) {
            return base.Channel.EndFindEcotaxeByCritereRecherche(result);
        }
        
        /// <summary>
        /// Two positional reads, login from index 0 and the criteria from index 1. Swapping the
        /// order in FindEcotaxeByCritereRechercheAsync would make the second cast throw
        /// InvalidCastException, since a string is not an EcotaxeRechercheCritere; a null criteria
        /// casts to null and is forwarded.
        /// </summary>
        private System.IAsyncResult OnBeginFindEcotaxeByCritereRecherche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche = ((Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere)(inValues[1]));
            return this.BeginFindEcotaxeByCritereRecherche(login, critereRecherche, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in slot 0 so the completion handler finds it in e.Results.
        /// </summary>
        private object[] OnEndFindEcotaxeByCritereRecherche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> retVal = this.EndFindEcotaxeByCritereRecherche(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindEcotaxeByCritereRechercheCompleted only when a handler is attached; otherwise
        /// the outcome of the search is discarded.
        /// </summary>
        private void OnFindEcotaxeByCritereRechercheCompleted(object state) {
            if ((this.FindEcotaxeByCritereRechercheCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindEcotaxeByCritereRechercheCompleted(this, new FindEcotaxeByCritereRechercheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindEcotaxeByCritereRechercheAsync(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche) {
            this.FindEcotaxeByCritereRechercheAsync(login, critereRecherche, null);
        }
        
        /// <summary>
        /// Delegates are cached on the first call and reused afterwards, as in the other XxxAsync
        /// methods.
        /// </summary>
        public void FindEcotaxeByCritereRechercheAsync(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche, object userState) {
            if ((this.onBeginFindEcotaxeByCritereRechercheDelegate == null)) {
                this.onBeginFindEcotaxeByCritereRechercheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindEcotaxeByCritereRecherche);
            }
            if ((this.onEndFindEcotaxeByCritereRechercheDelegate == null)) {
                this.onEndFindEcotaxeByCritereRechercheDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindEcotaxeByCritereRecherche);
            }
            if ((this.onFindEcotaxeByCritereRechercheCompletedDelegate == null)) {
                this.onFindEcotaxeByCritereRechercheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindEcotaxeByCritereRechercheCompleted);
            }
            // The array order, login then critereRecherche, is exactly what
            // OnBeginFindEcotaxeByCritereRecherche relies on when it unpacks by index.
            base.InvokeAsync(this.onBeginFindEcotaxeByCritereRechercheDelegate, new object[] {
                        login,
                        critereRecherche}, this.onEndFindEcotaxeByCritereRechercheDelegate, this.onFindEcotaxeByCritereRechercheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the list-returning lookups, this returns a single EcoTaxe for a language code and
        /// a tariff date.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.EcoTaxe FindPrimeCasse(string langIso, System.DateTime dateTarification) {
            return base.Channel.FindPrimeCasse(langIso, dateTarification);
        }
        
        /// <summary>
        /// Advanced-only Begin half taking the same langIso and date; end it with
        /// EndFindPrimeCasse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPrimeCasse(string langIso, System.DateTime dateTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPrimeCasse(langIso, dateTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.EcoTaxe EndFindPrimeCasse(System.IAsyncResult result) {
            return base.Channel.EndFindPrimeCasse(result);
        }
        
        /// <summary>
        /// dateTarification travels boxed in the object array; the cast at index 1 unboxes it, and
        /// unboxing needs a boxed DateTime there, so any other value type in that slot would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginFindPrimeCasse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            System.DateTime dateTarification = ((System.DateTime)(inValues[1]));
            return this.BeginFindPrimeCasse(langIso, dateTarification, callback, asyncState);
        }
        
        /// <summary>
        /// The single EcoTaxe, not a list, is what goes into slot 0 of the results array for this
        /// operation.
        /// </summary>
        private object[] OnEndFindPrimeCasse(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.EcoTaxe retVal = this.EndFindPrimeCasse(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindPrimeCasseCompleted when subscribed, wrapping the results array, error,
        /// cancel flag and caller state in FindPrimeCasseCompletedEventArgs.
        /// </summary>
        private void OnFindPrimeCasseCompleted(object state) {
            if ((this.FindPrimeCasseCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPrimeCasseCompleted(this, new FindPrimeCasseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindPrimeCasseAsync(string langIso, System.DateTime dateTarification) {
            this.FindPrimeCasseAsync(langIso, dateTarification, null);
        }
        
        /// <summary>
        /// Same cached-delegate setup as the other XxxAsync methods, pointing at the FindPrimeCasse
        /// handlers.
        /// </summary>
        public void FindPrimeCasseAsync(string langIso, System.DateTime dateTarification, object userState) {
            if ((this.onBeginFindPrimeCasseDelegate == null)) {
                this.onBeginFindPrimeCasseDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindPrimeCasse);
            }
            if ((this.onEndFindPrimeCasseDelegate == null)) {
                this.onEndFindPrimeCasseDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindPrimeCasse);
            }
            if ((this.onFindPrimeCasseCompletedDelegate == null)) {
                this.onFindPrimeCasseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPrimeCasseCompleted);
            }
            // The DateTime is boxed here as it enters the object array, which is why
            // OnBeginFindPrimeCasse unboxes it with a cast.
            base.InvokeAsync(this.onBeginFindPrimeCasseDelegate, new object[] {
                        langIso,
                        dateTarification}, this.onEndFindPrimeCasseDelegate, this.onFindPrimeCasseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the financing types for a language code; exceptions from the channel
        /// reach the caller directly.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> FindAllTypeFinancement(string langIso) {
            return base.Channel.FindAllTypeFinancement(langIso);
        }
        
        /// <summary>
        /// Advanced-only Begin half; its IAsyncResult must be passed to EndFindAllTypeFinancement.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeFinancement(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTypeFinancement(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> EndFindAllTypeFinancement(System.IAsyncResult result) {
            return base.Channel.EndFindAllTypeFinancement(result);
        }
        
        /// <summary>
        /// index 0 holds langIso, the only value FindAllTypeFinancementAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTypeFinancement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeFinancement(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The list goes into slot 0, where the completion args will look for it.
        /// </summary>
        private object[] OnEndFindAllTypeFinancement(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> retVal = this.EndFindAllTypeFinancement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber on FindAllTypeFinancementCompleted the list and any error are lost.
        /// </summary>
        private void OnFindAllTypeFinancementCompleted(object state) {
            if ((this.FindAllTypeFinancementCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeFinancementCompleted(this, new FindAllTypeFinancementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllTypeFinancementAsync(string langIso) {
            this.FindAllTypeFinancementAsync(langIso, null);
        }
        
        /// <summary>
        /// Builds the three delegates only on the first call and reuses them afterwards.
        /// </summary>
        public void FindAllTypeFinancementAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeFinancementDelegate == null)) {
                this.onBeginFindAllTypeFinancementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTypeFinancement);
            }
            if ((this.onEndFindAllTypeFinancementDelegate == null)) {
                this.onEndFindAllTypeFinancementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTypeFinancement);
            }
            if ((this.onFindAllTypeFinancementCompletedDelegate == null)) {
                this.onFindAllTypeFinancementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeFinancementCompleted);
            }
            // The one-element array must stay in step with the single read in
            // OnBeginFindAllTypeFinancement.
            base.InvokeAsync(this.onBeginFindAllTypeFinancementDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeFinancementDelegate, this.onFindAllTypeFinancementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only parameter here is codeTerritorialite rather than a language code; it is passed
        /// to the channel unchanged.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Taxe> FindAllTaxe(string codeTerritorialite) {
            return base.Channel.FindAllTaxe(codeTerritorialite);
        }
        
        /// <summary>
        /// Advanced-only Begin half taking codeTerritorialite; end it with EndFindAllTaxe.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTaxe(string codeTerritorialite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTaxe(codeTerritorialite, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Taxe> EndFindAllTaxe(System.IAsyncResult result) {
            return base.Channel.EndFindAllTaxe(result);
        }
        
        /// <summary>
        /// Index 0 holds codeTerritorialite, as packed by FindAllTaxeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTaxe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeTerritorialite = ((string)(inValues[0]));
            return this.BeginFindAllTaxe(codeTerritorialite, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the tax list in slot 0 of the results array.
        /// </summary>
        private object[] OnEndFindAllTaxe(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Taxe> retVal = this.EndFindAllTaxe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllTaxeCompleted only when a handler is attached.
        /// </summary>
        private void OnFindAllTaxeCompleted(object state) {
            if ((this.FindAllTaxeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTaxeCompleted(this, new FindAllTaxeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllTaxeAsync(string codeTerritorialite) {
            this.FindAllTaxeAsync(codeTerritorialite, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other XxxAsync methods.
        /// </summary>
        public void FindAllTaxeAsync(string codeTerritorialite, object userState) {
            if ((this.onBeginFindAllTaxeDelegate == null)) {
                this.onBeginFindAllTaxeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTaxe);
            }
            if ((this.onEndFindAllTaxeDelegate == null)) {
                this.onEndFindAllTaxeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTaxe);
            }
            if ((this.onFindAllTaxeCompletedDelegate == null)) {
                this.onFindAllTaxeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTaxeCompleted);
            }
            // codeTerritorialite is the sole array entry, read back at index 0 by
            // OnBeginFindAllTaxe.
            base.InvokeAsync(this.onBeginFindAllTaxeDelegate, new object[] {
                        codeTerritorialite}, this.onEndFindAllTaxeDelegate, this.onFindAllTaxeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of commercial products for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> FindAllProduitCommercial(string langIso) {
            return base.Channel.FindAllProduitCommercial(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllProduitCommercial(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllProduitCommercial(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> EndFindAllProduitCommercial(System.IAsyncResult result) {
            return base.Channel.EndFindAllProduitCommercial(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0 of the array packed by FindAllProduitCommercialAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllProduitCommercial(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllProduitCommercial(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The product list goes into slot 0 for the completion args.
        /// </summary>
        private object[] OnEndFindAllProduitCommercial(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> retVal = this.EndFindAllProduitCommercial(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a handler on FindAllProduitCommercialCompleted the result is discarded.
        /// </summary>
        private void OnFindAllProduitCommercialCompleted(object state) {
            if ((this.FindAllProduitCommercialCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllProduitCommercialCompleted(this, new FindAllProduitCommercialCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllProduitCommercialAsync(string langIso) {
            this.FindAllProduitCommercialAsync(langIso, null);
        }
        
        public void FindAllProduitCommercialAsync(string langIso, object userState) {
            if ((this.onBeginFindAllProduitCommercialDelegate == null)) {
                this.onBeginFindAllProduitCommercialDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllProduitCommercial);
            }
            if ((this.onEndFindAllProduitCommercialDelegate == null)) {
                this.onEndFindAllProduitCommercialDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllProduitCommercial);
            }
            if ((this.onFindAllProduitCommercialCompletedDelegate == null)) {
                this.onFindAllProduitCommercialCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllProduitCommercialCompleted);
            }
            // The single langIso entry matches the one index read in
            // OnBeginFindAllProduitCommercial.
            base.InvokeAsync(this.onBeginFindAllProduitCommercialDelegate, new object[] {
                        langIso}, this.onEndFindAllProduitCommercialDelegate, this.onFindAllProduitCommercialCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of financial products for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> FindAllProduitFinancier(string langIso) {
            return base.Channel.FindAllProduitFinancier(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllProduitFinancier(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllProduitFinancier(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> EndFindAllProduitFinancier(System.IAsyncResult result) {
            return base.Channel.EndFindAllProduitFinancier(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0, the only slot FindAllProduitFinancierAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllProduitFinancier(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllProduitFinancier(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in slot 0 so e.Results carries it to the completion handler.
        /// </summary>
        private object[] OnEndFindAllProduitFinancier(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> retVal = this.EndFindAllProduitFinancier(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllProduitFinancierCompleted only when subscribed.
        /// </summary>
        private void OnFindAllProduitFinancierCompleted(object state) {
            if ((this.FindAllProduitFinancierCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllProduitFinancierCompleted(this, new FindAllProduitFinancierCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllProduitFinancierAsync(string langIso) {
            this.FindAllProduitFinancierAsync(langIso, null);
        }
        
        public void FindAllProduitFinancierAsync(string langIso, object userState) {
            if ((this.onBeginFindAllProduitFinancierDelegate == null)) {
                this.onBeginFindAllProduitFinancierDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllProduitFinancier);
            }
            if ((this.onEndFindAllProduitFinancierDelegate == null)) {
                this.onEndFindAllProduitFinancierDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllProduitFinancier);
            }
            if ((this.onFindAllProduitFinancierCompletedDelegate == null)) {
                this.onFindAllProduitFinancierCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllProduitFinancierCompleted);
            }
            // Array with langIso alone, matching OnBeginFindAllProduitFinancier.
            base.InvokeAsync(this.onBeginFindAllProduitFinancierDelegate, new object[] {
                        langIso}, this.onEndFindAllProduitFinancierDelegate, this.onFindAllProduitFinancierCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of financing products for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> FindAllProduitFinancement(string langIso) {
            return base.Channel.FindAllProduitFinancement(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllProduitFinancement(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllProduitFinancement(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> EndFindAllProduitFinancement(System.IAsyncResult result) {
            return base.Channel.EndFindAllProduitFinancement(result);
        }
        
        /// <summary>
        /// Reads langIso back from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllProduitFinancement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllProduitFinancement(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The list is placed in slot 0 of the results array.
        /// </summary>
        private object[] OnEndFindAllProduitFinancement(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> retVal = this.EndFindAllProduitFinancement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber the financing-product list and any error are dropped.
        /// </summary>
        private void OnFindAllProduitFinancementCompleted(object state) {
            if ((this.FindAllProduitFinancementCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllProduitFinancementCompleted(this, new FindAllProduitFinancementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllProduitFinancementAsync(string langIso) {
            this.FindAllProduitFinancementAsync(langIso, null);
        }
        
        public void FindAllProduitFinancementAsync(string langIso, object userState) {
            if ((this.onBeginFindAllProduitFinancementDelegate == null)) {
                this.onBeginFindAllProduitFinancementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllProduitFinancement);
            }
            if ((this.onEndFindAllProduitFinancementDelegate == null)) {
                this.onEndFindAllProduitFinancementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllProduitFinancement);
            }
            if ((this.onFindAllProduitFinancementCompletedDelegate == null)) {
                this.onFindAllProduitFinancementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllProduitFinancementCompleted);
            }
            // langIso is the only entry, read at index 0 by OnBeginFindAllProduitFinancement.
            base.InvokeAsync(this.onBeginFindAllProduitFinancementDelegate, new object[] {
                        langIso}, this.onEndFindAllProduitFinancementDelegate, this.onFindAllProduitFinancementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of tariff types for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeTarification> FindAllTypeTarification(string langIso) {
            return base.Channel.FindAllTypeTarification(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeTarification(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTypeTarification(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeTarification> EndFindAllTypeTarification(System.IAsyncResult result) {
            return base.Channel.EndFindAllTypeTarification(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0 of the array built in FindAllTypeTarificationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTypeTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeTarification(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the tariff-type list in slot 0.
        /// </summary>
        private object[] OnEndFindAllTypeTarification(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeTarification> retVal = this.EndFindAllTypeTarification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllTypeTarificationCompleted only when a handler is attached.
        /// </summary>
        private void OnFindAllTypeTarificationCompleted(object state) {
            if ((this.FindAllTypeTarificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeTarificationCompleted(this, new FindAllTypeTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllTypeTarificationAsync(string langIso) {
            this.FindAllTypeTarificationAsync(langIso, null);
        }
        
        public void FindAllTypeTarificationAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeTarificationDelegate == null)) {
                this.onBeginFindAllTypeTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTypeTarification);
            }
            if ((this.onEndFindAllTypeTarificationDelegate == null)) {
                this.onEndFindAllTypeTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTypeTarification);
            }
            if ((this.onFindAllTypeTarificationCompletedDelegate == null)) {
                this.onFindAllTypeTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeTarificationCompleted);
            }
            // Single-entry array matching the single read in OnBeginFindAllTypeTarification.
            base.InvokeAsync(this.onBeginFindAllTypeTarificationDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeTarificationDelegate, this.onFindAllTypeTarificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of contribution origins for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> FindAllOrigineApport(string langIso) {
            return base.Channel.FindAllOrigineApport(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllOrigineApport(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllOrigineApport(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> EndFindAllOrigineApport(System.IAsyncResult result) {
            return base.Channel.EndFindAllOrigineApport(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllOrigineApport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllOrigineApport(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The origin list goes into slot 0 of the results array.
        /// </summary>
        private object[] OnEndFindAllOrigineApport(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> retVal = this.EndFindAllOrigineApport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a handler on FindAllOrigineApportCompleted the result and any error are
        /// discarded.
        /// </summary>
        private void OnFindAllOrigineApportCompleted(object state) {
            if ((this.FindAllOrigineApportCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllOrigineApportCompleted(this, new FindAllOrigineApportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload taking a userState, passing null, like the other
        /// single-argument XxxAsync methods.
        /// </summary>
        public void FindAllOrigineApportAsync(string langIso) {
            this.FindAllOrigineApportAsync(langIso, null);
        }
    }
}
