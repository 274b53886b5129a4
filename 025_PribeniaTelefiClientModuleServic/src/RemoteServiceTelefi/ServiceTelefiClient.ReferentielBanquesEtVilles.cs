#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Completion callback that ClientBase.InvokeAsync posts once a FindAllCodeBanque call has
        /// ended. The state object is the InvokeAsyncCompletedEventArgs that ClientBase built,
        /// carrying the result array, any error, the cancel flag and the caller's userState. They
        /// are copied unchanged into the typed FindAllCodeBanqueCompletedEventArgs handed to
        /// subscribers.
        /// </summary>
        private void OnFindAllCodeBanqueCompleted(object state) {
            // With no subscriber the reply, including any error it carries, is simply dropped;
            // nothing is thrown to anyone.
            if ((this.FindAllCodeBanqueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCodeBanqueCompleted(this, new FindAllCodeBanqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload with a null userState, so handlers cannot use e.UserState to tell
        /// overlapping calls of this operation apart.
        /// </summary>
        public void FindAllCodeBanqueAsync() {
            this.FindAllCodeBanqueAsync(null);
        }
        public void FindAllCodeBanqueAsync(object userState) {
            // The three adapter delegates are created on the first call only and cached in
            // instance fields, so every later call of this operation on the same client reuses the
            // same begin, end and completed adapters.
            if ((this.onBeginFindAllCodeBanqueDelegate == null)) {
                this.onBeginFindAllCodeBanqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllCodeBanque);
            }
            if ((this.onEndFindAllCodeBanqueDelegate == null)) {
                this.onEndFindAllCodeBanqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllCodeBanque);
            }
            if ((this.onFindAllCodeBanqueCompletedDelegate == null)) {
                this.onFindAllCodeBanqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCodeBanqueCompleted);
            }
            // This operation takes no arguments, so the input array is null. Under the event-based
            // pattern, ClientBase captures the current synchronization context when the call
            // starts and posts the completed callback there, so a call started on a UI thread
            // raises its event on that thread.
            base.InvokeAsync(this.onBeginFindAllCodeBanqueDelegate, null, this.onEndFindAllCodeBanqueDelegate, this.onFindAllCodeBanqueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns only when the service replies or the channel throws. Both
        /// codes are sent exactly as given, with no check on this side.
        /// </summary>
        public Pribenia.Telefi.Bo.Tiers.Banque FindBanqueByCodeBanqueCodeGuichet(string codeBanque, string codeGuichet) {
            return base.Channel.FindBanqueByCodeBanqueCodeGuichet(codeBanque, codeGuichet);
        }
        
        /// <summary>
        /// Hidden from default IntelliSense listings. It starts the call on the channel, and
        /// EndFindBanqueByCodeBanqueCodeGuichet must later be given the returned IAsyncResult to
        /// obtain the Banque or to observe the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindBanqueByCodeBanqueCodeGuichet(string codeBanque, string codeGuichet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindBanqueByCodeBanqueCodeGuichet(codeBanque, codeGuichet, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call if it has not yet finished, then returns the Banque or rethrows the
        /// fault raised by the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.Banque EndFindBanqueByCodeBanqueCodeGuichet(System.IAsyncResult result) {
            return base.Channel.EndFindBanqueByCodeBanqueCodeGuichet(result);
        }
        
        /// <summary>
        /// Begin adapter that ClientBase invokes with the array built in
        /// FindBanqueByCodeBanqueCodeGuichetAsync. It reads the values by position, so index 0 must
        /// stay codeBanque and index 1 codeGuichet. For example,
        /// FindBanqueByCodeBanqueCodeGuichetAsync("X1", "Y2") yields inValues {"X1", "Y2"}, and the
        /// values unpacked here are codeBanque "X1" and codeGuichet "Y2".
        /// </summary>
        private System.IAsyncResult OnBeginFindBanqueByCodeBanqueCodeGuichet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeBanque = ((string)(inValues[0]));
            string codeGuichet = ((string)(inValues[1]));
            return this.BeginFindBanqueByCodeBanqueCodeGuichet(codeBanque, codeGuichet, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter that ClientBase calls once the begin half completes. It wraps the single
        /// Banque, which may be whatever the service sent, into a one-element array that reaches
        /// the completed callback as e.Results. An exception thrown by the End call is not caught
        /// here; ClientBase reports it to the completed callback through e.Error.
        /// </summary>
        private object[] OnEndFindBanqueByCodeBanqueCodeGuichet(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tiers.Banque retVal = this.EndFindBanqueByCodeBanqueCodeGuichet(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindBanqueByCodeBanqueCodeGuichetCompleted with the result array, error, cancel
        /// flag and userState, all taken from ClientBase's completion args.
        /// </summary>
        private void OnFindBanqueByCodeBanqueCodeGuichetCompleted(object state) {
            if ((this.FindBanqueByCodeBanqueCodeGuichetCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindBanqueByCodeBanqueCodeGuichetCompleted(this, new FindBanqueByCodeBanqueCodeGuichetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindBanqueByCodeBanqueCodeGuichetAsync(string codeBanque, string codeGuichet) {
            this.FindBanqueByCodeBanqueCodeGuichetAsync(codeBanque, codeGuichet, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created once and cached, so repeated searches reuse them.
        /// </summary>
        public void FindBanqueByCodeBanqueCodeGuichetAsync(string codeBanque, string codeGuichet, object userState) {
            if ((this.onBeginFindBanqueByCodeBanqueCodeGuichetDelegate == null)) {
                this.onBeginFindBanqueByCodeBanqueCodeGuichetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindBanqueByCodeBanqueCodeGuichet);
            }
            if ((this.onEndFindBanqueByCodeBanqueCodeGuichetDelegate == null)) {
                this.onEndFindBanqueByCodeBanqueCodeGuichetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindBanqueByCodeBanqueCodeGuichet);
            }
            if ((this.onFindBanqueByCodeBanqueCodeGuichetCompletedDelegate == null)) {
                this.onFindBanqueByCodeBanqueCodeGuichetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindBanqueByCodeBanqueCodeGuichetCompleted);
            }
            // The argument order in this array is the contract with
            // OnBeginFindBanqueByCodeBanqueCodeGuichet, which reads index 0 as codeBanque and
            // index 1 as codeGuichet. If one side is reordered, the other must change with it.
            base.InvokeAsync(this.onBeginFindBanqueByCodeBanqueCodeGuichetDelegate, new object[] {
                        codeBanque,
                        codeGuichet}, this.onEndFindBanqueByCodeBanqueCodeGuichetDelegate, this.onFindBanqueByCodeBanqueCodeGuichetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the whole Quantieme list for the given language code. The language
        /// code is passed through untouched, and the list returned by the channel goes back to the
        /// caller as it is.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> FindAllQuantieme(string langIso) {
            return base.Channel.FindAllQuantieme(langIso);
        }
        
        /// <summary>
        /// Pass-through begin half for FindAllQuantieme. Pair it with EndFindAllQuantieme on the
        /// same IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllQuantieme(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllQuantieme(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list, or rethrows the channel's fault, for the call started by
        /// BeginFindAllQuantieme.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> EndFindAllQuantieme(System.IAsyncResult result) {
            return base.Channel.EndFindAllQuantieme(result);
        }
        
        /// <summary>
        /// The only input is the language code at index 0 of the array built in
        /// FindAllQuantiemeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllQuantieme(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllQuantieme(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list becomes the single element of the result array, so e.Results has length 1
        /// no matter how many Quantieme entries came back.
        /// </summary>
        private object[] OnEndFindAllQuantieme(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> retVal = this.EndFindAllQuantieme(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllQuantiemeCompleted only when there are subscribers; the typed args receive
        /// the result array, error, cancel flag and userState from ClientBase.
        /// </summary>
        private void OnFindAllQuantiemeCompleted(object state) {
            if ((this.FindAllQuantiemeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllQuantiemeCompleted(this, new FindAllQuantiemeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllQuantiemeAsync(string langIso) {
            this.FindAllQuantiemeAsync(langIso, null);
        }
        
        /// <summary>
        /// The delegates are created lazily and shared by every FindAllQuantiemeAsync call on this
        /// client.
        /// </summary>
        public void FindAllQuantiemeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllQuantiemeDelegate == null)) {
                this.onBeginFindAllQuantiemeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllQuantieme);
            }
            if ((this.onEndFindAllQuantiemeDelegate == null)) {
                this.onEndFindAllQuantiemeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllQuantieme);
            }
            if ((this.onFindAllQuantiemeCompletedDelegate == null)) {
                this.onFindAllQuantiemeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllQuantiemeCompleted);
            }
            // A one-element array holding langIso, matching the single index read by
            // OnBeginFindAllQuantieme.
            base.InvokeAsync(this.onBeginFindAllQuantiemeDelegate, new object[] {
                        langIso}, this.onEndFindAllQuantiemeDelegate, this.onFindAllQuantiemeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the CodeApe list for a language code; it works the same way as
        /// FindAllQuantieme but returns CodeApe items.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> FindAllCodeApe(string langIso) {
            return base.Channel.FindAllCodeApe(langIso);
        }
        
        /// <summary>
        /// Pass-through begin half; EndFindAllCodeApe must receive the same IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCodeApe(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCodeApe(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> EndFindAllCodeApe(System.IAsyncResult result) {
            // Returns the CodeApe list or rethrows the fault raised by the channel.
            return base.Channel.EndFindAllCodeApe(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0, which is where FindAllCodeApeAsync puts it.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCodeApe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllCodeApe(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as the only element of the result array.
        /// </summary>
        private object[] OnEndFindAllCodeApe(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> retVal = this.EndFindAllCodeApe(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllCodeApeCompleted with ClientBase's result array, error, cancel flag and
        /// userState. With no subscribers the reply is dropped.
        /// </summary>
        private void OnFindAllCodeApeCompleted(object state) {
            if ((this.FindAllCodeApeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCodeApeCompleted(this, new FindAllCodeApeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllCodeApeAsync(string langIso) {
            this.FindAllCodeApeAsync(langIso, null);
        }
        
        /// <summary>
        /// The delegates are created on the first call and reused afterwards.
        /// </summary>
        public void FindAllCodeApeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllCodeApeDelegate == null)) {
                this.onBeginFindAllCodeApeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllCodeApe);
            }
            if ((this.onEndFindAllCodeApeDelegate == null)) {
                this.onEndFindAllCodeApeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllCodeApe);
            }
            if ((this.onFindAllCodeApeCompletedDelegate == null)) {
                this.onFindAllCodeApeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCodeApeCompleted);
            }
            // The array layout {langIso} must match the index read in OnBeginFindAllCodeApe.
            base.InvokeAsync(this.onBeginFindAllCodeApeDelegate, new object[] {
                        langIso}, this.onEndFindAllCodeApeDelegate, this.onFindAllCodeApeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the TypeRelationTiers list for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> FindAllTypeRelationTiers(string langIso) {
            return base.Channel.FindAllTypeRelationTiers(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeRelationTiers(string langIso, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half; pair it with EndFindAllTypeRelationTiers.
            return base.Channel.BeginFindAllTypeRelationTiers(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> EndFindAllTypeRelationTiers(System.IAsyncResult result) {
            // Returns the list or rethrows the channel's fault.
            return base.Channel.EndFindAllTypeRelationTiers(result);
        }
        
        private System.IAsyncResult OnBeginFindAllTypeRelationTiers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // langIso comes from index 0 of the array built in FindAllTypeRelationTiersAsync.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeRelationTiers(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTypeRelationTiers(System.IAsyncResult result) {
            // Wraps the list as a one-element result array for e.Results.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> retVal = this.EndFindAllTypeRelationTiers(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllTypeRelationTiersCompleted only when the event has subscribers.
        /// </summary>
        private void OnFindAllTypeRelationTiersCompleted(object state) {
            if ((this.FindAllTypeRelationTiersCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeRelationTiersCompleted(this, new FindAllTypeRelationTiersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllTypeRelationTiersAsync(string langIso) {
            this.FindAllTypeRelationTiersAsync(langIso, null);
        }
        
        /// <summary>
        /// The adapter delegates are created lazily and reused.
        /// </summary>
        public void FindAllTypeRelationTiersAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeRelationTiersDelegate == null)) {
                this.onBeginFindAllTypeRelationTiersDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTypeRelationTiers);
            }
            if ((this.onEndFindAllTypeRelationTiersDelegate == null)) {
                this.onEndFindAllTypeRelationTiersDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTypeRelationTiers);
            }
            if ((this.onFindAllTypeRelationTiersCompletedDelegate == null)) {
                this.onFindAllTypeRelationTiersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeRelationTiersCompleted);
            }
            // A single-element argument array, read back by OnBeginFindAllTypeRelationTiers at
            // index 0.
            base.InvokeAsync(this.onBeginFindAllTypeRelationTiersDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeRelationTiersDelegate, this.onFindAllTypeRelationTiersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the TypeContractant list for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> FindAllTypeContractant(string langIso) {
            return base.Channel.FindAllTypeContractant(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeContractant(string langIso, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half; pair it with EndFindAllTypeContractant.
            return base.Channel.BeginFindAllTypeContractant(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> EndFindAllTypeContractant(System.IAsyncResult result) {
            // Returns the list or rethrows the channel's fault.
            return base.Channel.EndFindAllTypeContractant(result);
        }
        
        private System.IAsyncResult OnBeginFindAllTypeContractant(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // langIso comes from index 0 of the array built in FindAllTypeContractantAsync.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeContractant(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTypeContractant(System.IAsyncResult result) {
            // Wraps the list as the one element of the result array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> retVal = this.EndFindAllTypeContractant(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllTypeContractantCompleted with ClientBase's completion values when there
        /// are subscribers.
        /// </summary>
        private void OnFindAllTypeContractantCompleted(object state) {
            if ((this.FindAllTypeContractantCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeContractantCompleted(this, new FindAllTypeContractantCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllTypeContractantAsync(string langIso) {
            this.FindAllTypeContractantAsync(langIso, null);
        }
        
        /// <summary>
        /// The delegates are created on the first call and cached.
        /// </summary>
        public void FindAllTypeContractantAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeContractantDelegate == null)) {
                this.onBeginFindAllTypeContractantDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTypeContractant);
            }
            if ((this.onEndFindAllTypeContractantDelegate == null)) {
                this.onEndFindAllTypeContractantDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTypeContractant);
            }
            if ((this.onFindAllTypeContractantCompletedDelegate == null)) {
                this.onFindAllTypeContractantCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeContractantCompleted);
            }
            // The layout {langIso} must match OnBeginFindAllTypeContractant's read of index 0.
            base.InvokeAsync(this.onBeginFindAllTypeContractantDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeContractantDelegate, this.onFindAllTypeContractantCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the Pays list for a language code. The return type comes from the
        /// Localisation namespace rather than Tiers.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> FindAllPays(string langIso) {
            return base.Channel.FindAllPays(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllPays(string langIso, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half; pair it with EndFindAllPays.
            return base.Channel.BeginFindAllPays(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> EndFindAllPays(System.IAsyncResult result) {
            // Returns the Pays list or rethrows the channel's fault.
            return base.Channel.EndFindAllPays(result);
        }
        
        private System.IAsyncResult OnBeginFindAllPays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // langIso comes from index 0 of the array built in FindAllPaysAsync.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllPays(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllPays(System.IAsyncResult result) {
            // Wraps the list as a one-element result array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> retVal = this.EndFindAllPays(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllPaysCompleted only when the event has subscribers.
        /// </summary>
        private void OnFindAllPaysCompleted(object state) {
            if ((this.FindAllPaysCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllPaysCompleted(this, new FindAllPaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllPaysAsync(string langIso) {
            this.FindAllPaysAsync(langIso, null);
        }
        
        /// <summary>
        /// The adapter delegates are created once per client and reused.
        /// </summary>
        public void FindAllPaysAsync(string langIso, object userState) {
            if ((this.onBeginFindAllPaysDelegate == null)) {
                this.onBeginFindAllPaysDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllPays);
            }
            if ((this.onEndFindAllPaysDelegate == null)) {
                this.onEndFindAllPaysDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllPays);
            }
            if ((this.onFindAllPaysCompletedDelegate == null)) {
                this.onFindAllPaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllPaysCompleted);
            }
            // A single-element argument array holding langIso.
            base.InvokeAsync(this.onBeginFindAllPaysDelegate, new object[] {
                        langIso}, this.onEndFindAllPaysDelegate, this.onFindAllPaysCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the VilleRCS list for a language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> FindAllVilleRCS(string langIso) {
            return base.Channel.FindAllVilleRCS(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllVilleRCS(string langIso, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half; pair it with EndFindAllVilleRCS.
            return base.Channel.BeginFindAllVilleRCS(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> EndFindAllVilleRCS(System.IAsyncResult result) {
            // Returns the VilleRCS list or rethrows the channel's fault.
            return base.Channel.EndFindAllVilleRCS(result);
        }
        
        private System.IAsyncResult OnBeginFindAllVilleRCS(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // langIso comes from index 0 of the array built in FindAllVilleRCSAsync.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllVilleRCS(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllVilleRCS(System.IAsyncResult result) {
            // Wraps the list as the single element of the result array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> retVal = this.EndFindAllVilleRCS(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllVilleRCSCompleted with ClientBase's result array, error, cancel flag and
        /// userState.
        /// </summary>
        private void OnFindAllVilleRCSCompleted(object state) {
            if ((this.FindAllVilleRCSCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllVilleRCSCompleted(this, new FindAllVilleRCSCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllVilleRCSAsync(string langIso) {
            this.FindAllVilleRCSAsync(langIso, null);
        }
        
        /// <summary>
        /// The delegates are created lazily and cached for reuse.
        /// </summary>
        public void FindAllVilleRCSAsync(string langIso, object userState) {
            if ((this.onBeginFindAllVilleRCSDelegate == null)) {
                this.onBeginFindAllVilleRCSDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllVilleRCS);
            }
            if ((this.onEndFindAllVilleRCSDelegate == null)) {
                this.onEndFindAllVilleRCSDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllVilleRCS);
            }
            if ((this.onFindAllVilleRCSCompletedDelegate == null)) {
                this.onFindAllVilleRCSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllVilleRCSCompleted);
            }
            // The layout {langIso} must match OnBeginFindAllVilleRCS's read of index 0.
            base.InvokeAsync(this.onBeginFindAllVilleRCSDelegate, new object[] {
                        langIso}, this.onEndFindAllVilleRCSDelegate, this.onFindAllVilleRCSCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking search for Ville entries. Unlike the list lookups above, it takes no language
        /// code: it sends the search text and the IsNaissance flag unchanged and returns whatever
        /// list the service gives back.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Ville> FindVilleByVilleOrCodePostal(string nomVilleOuCp, bool IsNaissance) {
            return base.Channel.FindVilleByVilleOrCodePostal(nomVilleOuCp, IsNaissance);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindVilleByVilleOrCodePostal(string nomVilleOuCp, bool IsNaissance, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half with the same two inputs; pair it with
            // EndFindVilleByVilleOrCodePostal.
            return base.Channel.BeginFindVilleByVilleOrCodePostal(nomVilleOuCp, IsNaissance, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Ville> EndFindVilleByVilleOrCodePostal(System.IAsyncResult result) {
            // Returns the Ville list or rethrows the channel's fault.
            return base.Channel.EndFindVilleByVilleOrCodePostal(result);
        }
        
        /// <summary>
        /// The search text is read from index 0 of the array built in
        /// FindVilleByVilleOrCodePostalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindVilleByVilleOrCodePostal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nomVilleOuCp = ((string)(inValues[0]));
            // Index 1 holds the flag that was boxed when the array was built, and this cast
            // unboxes it. For example, FindVilleByVilleOrCodePostalAsync("Lyon", true) packs
            // {"Lyon", true}, and this line yields true. If the two positions were swapped, the
            // cast would meet a string and throw InvalidCastException.
            bool IsNaissance = ((bool)(inValues[1]));
            return this.BeginFindVilleByVilleOrCodePostal(nomVilleOuCp, IsNaissance, callback, asyncState);
        }
        
        private object[] OnEndFindVilleByVilleOrCodePostal(System.IAsyncResult result) {
            // Wraps the Ville list as a one-element result array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Ville> retVal = this.EndFindVilleByVilleOrCodePostal(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindVilleByVilleOrCodePostalCompleted only when the event has subscribers.
        /// </summary>
        private void OnFindVilleByVilleOrCodePostalCompleted(object state) {
            if ((this.FindVilleByVilleOrCodePostalCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindVilleByVilleOrCodePostalCompleted(this, new FindVilleByVilleOrCodePostalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both search inputs with a null userState.
        /// </summary>
        public void FindVilleByVilleOrCodePostalAsync(string nomVilleOuCp, bool IsNaissance) {
            this.FindVilleByVilleOrCodePostalAsync(nomVilleOuCp, IsNaissance, null);
        }
        
        /// <summary>
        /// The three delegates are created on the first call and reused afterwards.
        /// </summary>
        public void FindVilleByVilleOrCodePostalAsync(string nomVilleOuCp, bool IsNaissance, object userState) {
            if ((this.onBeginFindVilleByVilleOrCodePostalDelegate == null)) {
                this.onBeginFindVilleByVilleOrCodePostalDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindVilleByVilleOrCodePostal);
            }
            if ((this.onEndFindVilleByVilleOrCodePostalDelegate == null)) {
                this.onEndFindVilleByVilleOrCodePostalDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindVilleByVilleOrCodePostal);
            }
            if ((this.onFindVilleByVilleOrCodePostalCompletedDelegate == null)) {
                this.onFindVilleByVilleOrCodePostalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindVilleByVilleOrCodePostalCompleted);
            }
            // Order matters: the string goes first and the bool second, exactly as
            // OnBeginFindVilleByVilleOrCodePostal reads them back.
            base.InvokeAsync(this.onBeginFindVilleByVilleOrCodePostalDelegate, new object[] {
                        nomVilleOuCp,
                        IsNaissance}, this.onEndFindVilleByVilleOrCodePostalDelegate, this.onFindVilleByVilleOrCodePostalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of every MotifQS. Unlike most lookups here, it takes no language code.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> FindAllMotifQS() {
            return base.Channel.FindAllMotifQS();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllMotifQS(System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half with only the callback and state; pair it with
            // EndFindAllMotifQS.
            return base.Channel.BeginFindAllMotifQS(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> EndFindAllMotifQS(System.IAsyncResult result) {
            // Returns the MotifQS list or rethrows the channel's fault.
            return base.Channel.EndFindAllMotifQS(result);
        }
        
        private System.IAsyncResult OnBeginFindAllMotifQS(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is never read here, so the null array passed by FindAllMotifQSAsync causes
            // no problem.
            return this.BeginFindAllMotifQS(callback, asyncState);
        }
        
        private object[] OnEndFindAllMotifQS(System.IAsyncResult result) {
            // Wraps the list as the single element of the result array.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> retVal = this.EndFindAllMotifQS(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindAllMotifQSCompleted with ClientBase's completion values when there are
        /// subscribers.
        /// </summary>
        private void OnFindAllMotifQSCompleted(object state) {
            if ((this.FindAllMotifQSCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllMotifQSCompleted(this, new FindAllMotifQSCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllMotifQSAsync() {
            this.FindAllMotifQSAsync(null);
        }
        
        /// <summary>
        /// The adapter delegates are created lazily and cached.
        /// </summary>
        public void FindAllMotifQSAsync(object userState) {
            if ((this.onBeginFindAllMotifQSDelegate == null)) {
                this.onBeginFindAllMotifQSDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllMotifQS);
            }
            if ((this.onEndFindAllMotifQSDelegate == null)) {
                this.onEndFindAllMotifQSDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllMotifQS);
            }
            if ((this.onFindAllMotifQSCompletedDelegate == null)) {
                this.onFindAllMotifQSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllMotifQSCompleted);
            }
            // The operation has no inputs, so null is passed as the argument array.
            base.InvokeAsync(this.onBeginFindAllMotifQSDelegate, null, this.onEndFindAllMotifQSDelegate, this.onFindAllMotifQSCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of one MotifQS by its code; the code is sent unchanged, and whatever
        /// single object the service returns is passed back.
        /// </summary>
        public Pribenia.Telefi.Bo.Tiers.MotifQS FindMotifQSByCode(string code) {
            return base.Channel.FindMotifQSByCode(code);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindMotifQSByCode(string code, System.AsyncCallback callback, object asyncState) {
            // Pass-through begin half; pair it with EndFindMotifQSByCode on the same IAsyncResult.
            return base.Channel.BeginFindMotifQSByCode(code, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.MotifQS EndFindMotifQSByCode(System.IAsyncResult result) {
            // Returns the MotifQS or rethrows the channel's fault.
            return base.Channel.EndFindMotifQSByCode(result);
        }
        
        private System.IAsyncResult OnBeginFindMotifQSByCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The code is read from index 0 of the argument array supplied through
            // ClientBase.InvokeAsync.
            string code = ((string)(inValues[0]));
            return this.BeginFindMotifQSByCode(code, callback, asyncState);
        }
        
        private object[] OnEndFindMotifQSByCode(System.IAsyncResult result) {
            // Wraps the single MotifQS into a one-element result array, which reaches handlers as
            // e.Results.
            Pribenia.Telefi.Bo.Tiers.MotifQS retVal = this.EndFindMotifQSByCode(result);
            return new object[] {
                retVal};
        }
        
        /// <summary>
        /// Raises FindMotifQSByCodeCompleted only when the event has subscribers. The typed args
        /// receive the result array, error, cancel flag and userState.
        /// </summary>
        private void OnFindMotifQSByCodeCompleted(object state) {
            if ((this.FindMotifQSByCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindMotifQSByCodeCompleted(this, new FindMotifQSByCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards the code together with a null userState, so handlers of overlapping calls
        /// cannot tell them apart by e.UserState.
        /// </summary>
        public void FindMotifQSByCodeAsync(string code) {
            this.FindMotifQSByCodeAsync(code, null);
        }
    }
}

#pragma warning restore 1591
