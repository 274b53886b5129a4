/*
 * Adds synchronous, Begin/End and event-based forms of two service lookups to the WCF client for
 * IServiceTelefi. Each synchronous or Begin/End method forwards straight to the channel. Each
 * event-based call creates and caches three delegates on first use. ClientBase.InvokeAsync then
 * runs the Begin delegate with the arguments packed in an object array, passes the IAsyncResult to
 * the End delegate, and posts the completion callback, which raises the matching Completed event.
 * The position of each value in those arrays is the contract between the Async, OnBegin and OnEnd
 * methods.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {

        /// <summary>
        /// Follows the same pattern as FindAllMarqueCommercialeRegleAsync below, but for
        /// FindAllMarqueCommerciale; its delegates are created once and reused by later calls.
        /// </summary>
        public void FindAllMarqueCommercialeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllMarqueCommercialeDelegate == null)) {
                this.onBeginFindAllMarqueCommercialeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllMarqueCommerciale);
            }
            if ((this.onEndFindAllMarqueCommercialeDelegate == null)) {
                this.onEndFindAllMarqueCommercialeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllMarqueCommerciale);
            }
            if ((this.onFindAllMarqueCommercialeCompletedDelegate == null)) {
                this.onFindAllMarqueCommercialeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMarqueCommercialeCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllMarqueCommercialeDelegate, new object[] {
                        langIso}, this.onEndFindAllMarqueCommercialeDelegate, this.onFindAllMarqueCommercialeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits on the calling thread for the service reply and returns the
        /// list it sends back.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> FindAllMarqueCommercialeRegle(string langIso) {
            return base.Channel.FindAllMarqueCommercialeRegle(langIso);
        }
        
        /// <summary>
        /// Hidden from normal IntelliSense; the IAsyncResult returned here must be passed to
        /// EndFindAllMarqueCommercialeRegle to get the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMarqueCommercialeRegle(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllMarqueCommercialeRegle(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> EndFindAllMarqueCommercialeRegle(System.IAsyncResult result) {
            return base.Channel.EndFindAllMarqueCommercialeRegle(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync. inValues[0] is the langIso packed by
        /// FindAllMarqueCommercialeRegleAsync, so the cast relies on that array holding that string
        /// first.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllMarqueCommercialeRegle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllMarqueCommercialeRegle(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single returned list in a one-element array, which InvokeAsync hands to the
        /// completion callback as Results for the typed event args to read back.
        /// </summary>
        private object[] OnEndFindAllMarqueCommercialeRegle(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> retVal = this.EndFindAllMarqueCommercialeRegle(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. With no subscriber the
        /// result is dropped. Otherwise Results, Error, Cancelled and UserState are copied into the
        /// typed event args, so a handler should check Error and Cancelled before reading the list.
        /// </summary>
        private void OnFindAllMarqueCommercialeRegleCompleted(object state) {
            if ((this.FindAllMarqueCommercialeRegleCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMarqueCommercialeRegleCompleted(this, new FindAllMarqueCommercialeRegleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers get no token to tell overlapping calls apart.
        /// </summary>
        public void FindAllMarqueCommercialeRegleAsync(string langIso) {
            this.FindAllMarqueCommercialeRegleAsync(langIso, null);
        }
        
        /// <summary>
        /// Each delegate is created only while its field is still null, so repeated calls reuse it.
        /// The Completed event is raised through the SendOrPostCallback that InvokeAsync posts once
        /// End has run.
        /// </summary>
        public void FindAllMarqueCommercialeRegleAsync(string langIso, object userState) {
            if ((this.onBeginFindAllMarqueCommercialeRegleDelegate == null)) {
                this.onBeginFindAllMarqueCommercialeRegleDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllMarqueCommercialeRegle);
            }
            if ((this.onEndFindAllMarqueCommercialeRegleDelegate == null)) {
                this.onEndFindAllMarqueCommercialeRegleDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllMarqueCommercialeRegle);
            }
            if ((this.onFindAllMarqueCommercialeRegleCompletedDelegate == null)) {
                this.onFindAllMarqueCommercialeRegleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMarqueCommercialeRegleCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllMarqueCommercialeRegleDelegate, new object[] {
                        langIso}, this.onEndFindAllMarqueCommercialeRegleDelegate, this.onFindAllMarqueCommercialeRegleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Offers the same three call forms as above for FindGammesByMarque, keyed by codeMarque
        /// instead of langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> FindGammesByMarque(string codeMarque) {
            return base.Channel.FindGammesByMarque(codeMarque);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindGammesByMarque(string codeMarque, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindGammesByMarque(codeMarque, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> EndFindGammesByMarque(System.IAsyncResult result) {
            return base.Channel.EndFindGammesByMarque(result);
        }
        
        /// <summary>
        /// inValues[0] is the codeMarque packed by FindGammesByMarqueAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindGammesByMarque(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeMarque = ((string)(inValues[0]));
            return this.BeginFindGammesByMarque(codeMarque, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the Gamme list as the sole element of Results for OnFindGammesByMarqueCompleted.
        /// </summary>
        private object[] OnEndFindGammesByMarque(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> retVal = this.EndFindGammesByMarque(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindGammesByMarqueCompleted only when a handler is attached, and hands any error
        /// or cancellation to it in the event args.
        /// </summary>
        private void OnFindGammesByMarqueCompleted(object state) {
            if ((this.FindGammesByMarqueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindGammesByMarqueCompleted(this, new FindGammesByMarqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void FindGammesByMarqueAsync(string codeMarque) {
            this.FindGammesByMarqueAsync(codeMarque, null);
        }
        
        /// <summary>
        /// Keeps its delegates in fields of its own, so this operation and
        /// FindAllMarqueCommercialeRegle never share or overwrite each other's callbacks.
        /// </summary>
        public void FindGammesByMarqueAsync(string codeMarque, object userState) {
            if ((this.onBeginFindGammesByMarqueDelegate == null)) {
                this.onBeginFindGammesByMarqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindGammesByMarque);
            }
            if ((this.onEndFindGammesByMarqueDelegate == null)) {
                this.onEndFindGammesByMarqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindGammesByMarque);
            }
            if ((this.onFindGammesByMarqueCompletedDelegate == null)) {
                this.onFindGammesByMarqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindGammesByMarqueCompleted);
            }
            base.InvokeAsync(this.onBeginFindGammesByMarqueDelegate, new object[] {
                        codeMarque}, this.onEndFindGammesByMarqueDelegate, this.onFindGammesByMarqueCompletedDelegate, userState);
        }
    }
}
