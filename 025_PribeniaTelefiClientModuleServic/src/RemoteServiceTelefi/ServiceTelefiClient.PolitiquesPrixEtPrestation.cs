/*
 * Exposes remote service operations on ServiceTelefiClient in three forms each: a blocking call
 * that forwards straight to the WCF channel, a Begin/End pair over the channel's asynchronous
 * pattern, and an event-based XxxAsync method. On the event-based path, XxxAsync packs the
 * arguments into an object array and hands cached begin, end and completion delegates to
 * ClientBase.InvokeAsync. The base class then calls the OnBegin helper, which unpacks the array by
 * position and calls Begin, and the OnEnd helper, which calls End and wraps the return value in a
 * one-element array. Finally it posts the completion helper, which raises the matching Completed
 * event. The delegates live in instance fields built on the first asynchronous call of each
 * operation. The order of values in each packed array and the indexes read back in the OnBegin
 * helper are linked only by position and must change together.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi>, Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi {
        /// <summary>
        /// Completion callback for FindJustificatifsAccordAgence, posted by ClientBase.InvokeAsync
        /// once the end delegate has run or failed. It turns the base class's generic completion
        /// data into the operation-specific event args and raises
        /// FindJustificatifsAccordAgenceCompleted.
        /// </summary>
        private void OnFindJustificatifsAccordAgenceCompleted(object state) {
            // With no handler attached the outcome is discarded, including any exception held in
            // e.Error; nothing is rethrown, so a failed call with no subscriber passes unnoticed.
            if ((this.FindJustificatifsAccordAgenceCompleted != null)) {
                // The cast holds because ClientBase supplies its own InvokeAsyncCompletedEventArgs
                // as the callback state; invoking this method with any other object would throw
                // InvalidCastException.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are handed on as received; sender is
                // this client instance, so a handler shared by several clients can tell which one
                // finished.
                this.FindJustificatifsAccordAgenceCompleted(this, new FindJustificatifsAccordAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState. Two overlapping calls made through it cannot be
        /// told apart by their UserState in the Completed handler.
        /// </summary>
        public void FindJustificatifsAccordAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string culture) {
            this.FindJustificatifsAccordAgenceAsync(credentials, idTarif, culture, null);
        }

        /// <summary>
        /// Starts the call without blocking. The result, or the error, arrives later through
        /// FindJustificatifsAccordAgenceCompleted, with userState returned as e.UserState.
        /// </summary>
        public void FindJustificatifsAccordAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string culture, object userState) {
            // Each of the three delegates is created only while its field is still null. The first
            // asynchronous call of this operation allocates them, and every later call reuses the
            // same instances.
            if ((this.onBeginFindJustificatifsAccordAgenceDelegate == null)) {
                this.onBeginFindJustificatifsAccordAgenceDelegate = new BeginOperationDelegate(this.OnBeginFindJustificatifsAccordAgence);
            }
            if ((this.onEndFindJustificatifsAccordAgenceDelegate == null)) {
                this.onEndFindJustificatifsAccordAgenceDelegate = new EndOperationDelegate(this.OnEndFindJustificatifsAccordAgence);
            }
            if ((this.onFindJustificatifsAccordAgenceCompletedDelegate == null)) {
                // The SendOrPostCallback form lets the base class post the completion through the
                // synchronization context captured when the call starts, such as a UI thread's
                // context, rather than raising the event on an I/O thread.
                this.onFindJustificatifsAccordAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindJustificatifsAccordAgenceCompleted);
            }
            // InvokeAsync returns at once. The begin delegate receives this array as inValues, so
            // credentials, idTarif and culture sit at indexes 0, 1 and 2; the long idTarif is
            // boxed on the way in.
            base.InvokeAsync(this.onBeginFindJustificatifsAccordAgenceDelegate, new object[] {
                        credentials,
                        idTarif,
                        culture}, this.onEndFindJustificatifsAccordAgenceDelegate, this.onFindJustificatifsAccordAgenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call: waits on the channel until the service replies and returns its list
        /// unchanged. Communication or service faults surface here as exceptions thrown by the
        /// channel.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            return base.Channel.FindPolitiquePrixConcession(credentials, codeMarche, codeTiers);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from IntelliSense under default
        /// settings. It is still public, and it is also the method that
        /// OnBeginFindPolitiquePrixConcession calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrixConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState pass through unchanged. When the call comes from InvokeAsync
            // they are the base class's own callback and state, not the caller's userState.
            return base.Channel.BeginFindPolitiquePrixConcession(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. It blocks until the
        /// operation finishes and rethrows any failure raised while the call was running.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixConcession(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrixConcession(result);
        }
        /// <summary>
        /// Begin delegate for the event-based path. It reads the array built in
        /// FindPolitiquePrixConcessionAsync strictly by index.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrixConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds credentials, index 1 codeMarche and index 2 codeTiers, matching the
            // array literal in FindPolitiquePrixConcessionAsync. Swapping the two strings there
            // would not fail a cast and would silently send the codes in the wrong order.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeTiers = ((string)(inValues[2]));
            return this.BeginFindPolitiquePrixConcession(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        /// <summary>
        /// End delegate. Any exception thrown by EndFindPolitiquePrixConcession propagates out of
        /// here, and the base class reports it to the completion callback as e.Error instead of
        /// results.
        /// </summary>
        private object[] OnEndFindPolitiquePrixConcession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> retVal = this.EndFindPolitiquePrixConcession(result);
            // The single-element array becomes e.Results in the completion callback, so the list
            // sits at position 0.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrixConcessionCompleted with the outcome of the asynchronous call.
        /// As with the other completion callbacks, a missing subscriber means the result and any
        /// error are dropped.
        /// </summary>
        private void OnFindPolitiquePrixConcessionCompleted(object state) {
            if ((this.FindPolitiquePrixConcessionCompleted != null)) {
                // The base class's InvokeAsyncCompletedEventArgs is the only state this callback
                // receives, because InvokeAsync is its sole caller in the code shown.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrixConcessionCompleted(this, new FindPolitiquePrixConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState; handlers then see e.UserState as null.
        /// </summary>
        public void FindPolitiquePrixConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            this.FindPolitiquePrixConcessionAsync(credentials, codeMarche, codeTiers, null);
        }

        /// <summary>
        /// Event-based entry point for FindPolitiquePrixConcession. The three lazily built
        /// delegates route the call through OnBegin, OnEnd and OnCompleted in that order.
        /// </summary>
        public void FindPolitiquePrixConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, object userState) {
            // Checking for null keeps one delegate instance per operation for the life of the
            // client instead of allocating three new delegates on every call.
            if ((this.onBeginFindPolitiquePrixConcessionDelegate == null)) {
                this.onBeginFindPolitiquePrixConcessionDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrixConcession);
            }
            if ((this.onEndFindPolitiquePrixConcessionDelegate == null)) {
                this.onEndFindPolitiquePrixConcessionDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrixConcession);
            }
            if ((this.onFindPolitiquePrixConcessionCompletedDelegate == null)) {
                this.onFindPolitiquePrixConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrixConcessionCompleted);
            }
            // The packing order here, credentials then codeMarche then codeTiers, is the order
            // OnBeginFindPolitiquePrixConcession unpacks by index 0, 1 and 2.
            base.InvokeAsync(this.onBeginFindPolitiquePrixConcessionDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeTiers}, this.onEndFindPolitiquePrixConcessionDelegate, this.onFindPolitiquePrixConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call whose only argument is credentials; unlike the concession and local
        /// variants it sends no codeMarche or codeTiers.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.FindPolitiquePrixStandardPromoNationale(credentials);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrixStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPolitiquePrixStandardPromoNationale(credentials, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixStandardPromoNationale(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrixStandardPromoNationale(result);
        }
        /// <summary>
        /// Reads a single value at index 0, matching the one-element array packed in
        /// FindPolitiquePrixStandardPromoNationaleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrixStandardPromoNationale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginFindPolitiquePrixStandardPromoNationale(credentials, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list as the sole entry of the results array handed to the completion
        /// callback.
        /// </summary>
        private object[] OnEndFindPolitiquePrixStandardPromoNationale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> retVal = this.EndFindPolitiquePrixStandardPromoNationale(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrixStandardPromoNationaleCompleted only when a handler is attached;
        /// otherwise the result is discarded.
        /// </summary>
        private void OnFindPolitiquePrixStandardPromoNationaleCompleted(object state) {
            if ((this.FindPolitiquePrixStandardPromoNationaleCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrixStandardPromoNationaleCompleted(this, new FindPolitiquePrixStandardPromoNationaleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindPolitiquePrixStandardPromoNationaleAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.FindPolitiquePrixStandardPromoNationaleAsync(credentials, null);
        }

        /// <summary>
        /// Same lazy delegate setup as the other XxxAsync methods. The completion event reports the
        /// list, or the error, through FindPolitiquePrixStandardPromoNationaleCompletedEventArgs.
        /// </summary>
        public void FindPolitiquePrixStandardPromoNationaleAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginFindPolitiquePrixStandardPromoNationaleDelegate == null)) {
                this.onBeginFindPolitiquePrixStandardPromoNationaleDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrixStandardPromoNationale);
            }
            if ((this.onEndFindPolitiquePrixStandardPromoNationaleDelegate == null)) {
                this.onEndFindPolitiquePrixStandardPromoNationaleDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrixStandardPromoNationale);
            }
            if ((this.onFindPolitiquePrixStandardPromoNationaleCompletedDelegate == null)) {
                this.onFindPolitiquePrixStandardPromoNationaleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrixStandardPromoNationaleCompleted);
            }
            // One-element array: credentials at index 0 is all that
            // OnBeginFindPolitiquePrixStandardPromoNationale reads.
            base.InvokeAsync(this.onBeginFindPolitiquePrixStandardPromoNationaleDelegate, new object[] {
                        credentials}, this.onEndFindPolitiquePrixStandardPromoNationaleDelegate, this.onFindPolitiquePrixStandardPromoNationaleCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call filtered by codeMarche and codeTiers. It has the same argument shape as
        /// FindPolitiquePrixConcession but calls a separate channel operation.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            return base.Channel.FindPolitiquePrixPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrixPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPolitiquePrixPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixPromoLocaleConventionCommerciale(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrixPromoLocaleConventionCommerciale(result);
        }
        /// <summary>
        /// Unpacks credentials, codeMarche and codeTiers from indexes 0, 1 and 2. The two string
        /// casts would accept the codes in either order, so only the packing order in the Async
        /// method keeps them right.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrixPromoLocaleConventionCommerciale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeTiers = ((string)(inValues[2]));
            return this.BeginFindPolitiquePrixPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        /// <summary>
        /// Result list becomes element 0 of the array the completion callback receives as
        /// e.Results.
        /// </summary>
        private object[] OnEndFindPolitiquePrixPromoLocaleConventionCommerciale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> retVal = this.EndFindPolitiquePrixPromoLocaleConventionCommerciale(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrixPromoLocaleConventionCommercialeCompleted when subscribed; an
        /// error captured during the call reaches handlers only through e.Error.
        /// </summary>
        private void OnFindPolitiquePrixPromoLocaleConventionCommercialeCompleted(object state) {
            if ((this.FindPolitiquePrixPromoLocaleConventionCommercialeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrixPromoLocaleConventionCommercialeCompleted(this, new FindPolitiquePrixPromoLocaleConventionCommercialeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindPolitiquePrixPromoLocaleConventionCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            this.FindPolitiquePrixPromoLocaleConventionCommercialeAsync(credentials, codeMarche, codeTiers, null);
        }

        /// <summary>
        /// Starts the local-promotion price query without blocking; the same delegate fields are
        /// reused across calls on this client.
        /// </summary>
        public void FindPolitiquePrixPromoLocaleConventionCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, object userState) {
            if ((this.onBeginFindPolitiquePrixPromoLocaleConventionCommercialeDelegate == null)) {
                this.onBeginFindPolitiquePrixPromoLocaleConventionCommercialeDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrixPromoLocaleConventionCommerciale);
            }
            if ((this.onEndFindPolitiquePrixPromoLocaleConventionCommercialeDelegate == null)) {
                this.onEndFindPolitiquePrixPromoLocaleConventionCommercialeDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrixPromoLocaleConventionCommerciale);
            }
            if ((this.onFindPolitiquePrixPromoLocaleConventionCommercialeCompletedDelegate == null)) {
                this.onFindPolitiquePrixPromoLocaleConventionCommercialeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrixPromoLocaleConventionCommercialeCompleted);
            }
            // Array order credentials, codeMarche, codeTiers must match the indexes read in
            // OnBeginFindPolitiquePrixPromoLocaleConventionCommerciale.
            base.InvokeAsync(this.onBeginFindPolitiquePrixPromoLocaleConventionCommercialeDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeTiers}, this.onEndFindPolitiquePrixPromoLocaleConventionCommercialeDelegate, this.onFindPolitiquePrixPromoLocaleConventionCommercialeCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with the same arguments as FindPolitiquePrixConcession, but it returns
        /// PolitiquePrestation items from a separate channel operation.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            return base.Channel.FindPolitiquePrestationConcession(credentials, codeMarche, codeTiers);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrestationConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPolitiquePrestationConcession(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationConcession(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrestationConcession(result);
        }
        /// <summary>
        /// Index 0 is cast to Credentials and indexes 1 and 2 to string. An array built in another
        /// order would throw InvalidCastException on the first cast rather than misroute silently.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrestationConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeTiers = ((string)(inValues[2]));
            return this.BeginFindPolitiquePrestationConcession(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        /// <summary>
        /// Packs the PolitiquePrestation list into a one-element results array.
        /// </summary>
        private object[] OnEndFindPolitiquePrestationConcession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> retVal = this.EndFindPolitiquePrestationConcession(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrestationConcessionCompleted; the handler gets sender as this
        /// client and the userState passed to the Async call.
        /// </summary>
        private void OnFindPolitiquePrestationConcessionCompleted(object state) {
            if ((this.FindPolitiquePrestationConcessionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrestationConcessionCompleted(this, new FindPolitiquePrestationConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindPolitiquePrestationConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            this.FindPolitiquePrestationConcessionAsync(credentials, codeMarche, codeTiers, null);
        }

        /// <summary>
        /// Event-based entry point for FindPolitiquePrestationConcession, following the same begin,
        /// end and completion routing as the price operations.
        /// </summary>
        public void FindPolitiquePrestationConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, object userState) {
            if ((this.onBeginFindPolitiquePrestationConcessionDelegate == null)) {
                this.onBeginFindPolitiquePrestationConcessionDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrestationConcession);
            }
            if ((this.onEndFindPolitiquePrestationConcessionDelegate == null)) {
                this.onEndFindPolitiquePrestationConcessionDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrestationConcession);
            }
            if ((this.onFindPolitiquePrestationConcessionCompletedDelegate == null)) {
                this.onFindPolitiquePrestationConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrestationConcessionCompleted);
            }
            // Packing order must stay credentials, codeMarche, codeTiers to match
            // OnBeginFindPolitiquePrestationConcession.
            base.InvokeAsync(this.onBeginFindPolitiquePrestationConcessionDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeTiers}, this.onEndFindPolitiquePrestationConcessionDelegate, this.onFindPolitiquePrestationConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call taking only credentials, like FindPolitiquePrixStandardPromoNationale, but
        /// returning PolitiquePrestation items.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.FindPolitiquePrestationStandardPromoNationale(credentials);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrestationStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPolitiquePrestationStandardPromoNationale(credentials, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationStandardPromoNationale(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrestationStandardPromoNationale(result);
        }
        /// <summary>
        /// Reads only index 0, the credentials packed by
        /// FindPolitiquePrestationStandardPromoNationaleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrestationStandardPromoNationale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginFindPolitiquePrestationStandardPromoNationale(credentials, callback, asyncState);
        }

        /// <summary>
        /// Exceptions thrown by the End call leave this method and become e.Error for the
        /// completion callback.
        /// </summary>
        private object[] OnEndFindPolitiquePrestationStandardPromoNationale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> retVal = this.EndFindPolitiquePrestationStandardPromoNationale(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrestationStandardPromoNationaleCompleted only if a handler is
        /// attached.
        /// </summary>
        private void OnFindPolitiquePrestationStandardPromoNationaleCompleted(object state) {
            if ((this.FindPolitiquePrestationStandardPromoNationaleCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrestationStandardPromoNationaleCompleted(this, new FindPolitiquePrestationStandardPromoNationaleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindPolitiquePrestationStandardPromoNationaleAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.FindPolitiquePrestationStandardPromoNationaleAsync(credentials, null);
        }

        /// <summary>
        /// Lazily builds the three routing delegates for this operation on first use, then hands
        /// them to InvokeAsync.
        /// </summary>
        public void FindPolitiquePrestationStandardPromoNationaleAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginFindPolitiquePrestationStandardPromoNationaleDelegate == null)) {
                this.onBeginFindPolitiquePrestationStandardPromoNationaleDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrestationStandardPromoNationale);
            }
            if ((this.onEndFindPolitiquePrestationStandardPromoNationaleDelegate == null)) {
                this.onEndFindPolitiquePrestationStandardPromoNationaleDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrestationStandardPromoNationale);
            }
            if ((this.onFindPolitiquePrestationStandardPromoNationaleCompletedDelegate == null)) {
                this.onFindPolitiquePrestationStandardPromoNationaleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrestationStandardPromoNationaleCompleted);
            }
            // Single-element array holding credentials, matching the one index its begin delegate
            // reads.
            base.InvokeAsync(this.onBeginFindPolitiquePrestationStandardPromoNationaleDelegate, new object[] {
                        credentials}, this.onEndFindPolitiquePrestationStandardPromoNationaleDelegate, this.onFindPolitiquePrestationStandardPromoNationaleCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call filtered by codeMarche and codeTiers, returning PolitiquePrestation items
        /// from the local-promotion operation.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            return base.Channel.FindPolitiquePrestationPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindPolitiquePrestationPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindPolitiquePrestationPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationPromoLocaleConventionCommerciale(System.IAsyncResult result) {
            return base.Channel.EndFindPolitiquePrestationPromoLocaleConventionCommerciale(result);
        }
        /// <summary>
        /// Unpacks indexes 0, 1 and 2 by position; the two string values are told apart only by
        /// their index.
        /// </summary>
        private System.IAsyncResult OnBeginFindPolitiquePrestationPromoLocaleConventionCommerciale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeTiers = ((string)(inValues[2]));
            return this.BeginFindPolitiquePrestationPromoLocaleConventionCommerciale(credentials, codeMarche, codeTiers, callback, asyncState);
        }

        /// <summary>
        /// Wraps the list as element 0 of the results array.
        /// </summary>
        private object[] OnEndFindPolitiquePrestationPromoLocaleConventionCommerciale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> retVal = this.EndFindPolitiquePrestationPromoLocaleConventionCommerciale(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindPolitiquePrestationPromoLocaleConventionCommercialeCompleted; without a
        /// handler the outcome is dropped.
        /// </summary>
        private void OnFindPolitiquePrestationPromoLocaleConventionCommercialeCompleted(object state) {
            if ((this.FindPolitiquePrestationPromoLocaleConventionCommercialeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindPolitiquePrestationPromoLocaleConventionCommercialeCompleted(this, new FindPolitiquePrestationPromoLocaleConventionCommercialeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindPolitiquePrestationPromoLocaleConventionCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers) {
            this.FindPolitiquePrestationPromoLocaleConventionCommercialeAsync(credentials, codeMarche, codeTiers, null);
        }

        /// <summary>
        /// Starts the local-promotion service query without blocking, reusing the cached delegates
        /// after the first call.
        /// </summary>
        public void FindPolitiquePrestationPromoLocaleConventionCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, object userState) {
            if ((this.onBeginFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate == null)) {
                this.onBeginFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate = new BeginOperationDelegate(this.OnBeginFindPolitiquePrestationPromoLocaleConventionCommerciale);
            }
            if ((this.onEndFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate == null)) {
                this.onEndFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate = new EndOperationDelegate(this.OnEndFindPolitiquePrestationPromoLocaleConventionCommerciale);
            }
            if ((this.onFindPolitiquePrestationPromoLocaleConventionCommercialeCompletedDelegate == null)) {
                this.onFindPolitiquePrestationPromoLocaleConventionCommercialeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindPolitiquePrestationPromoLocaleConventionCommercialeCompleted);
            }
            // Array order credentials, codeMarche, codeTiers must stay in step with the begin
            // delegate's index reads.
            base.InvokeAsync(this.onBeginFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeTiers}, this.onEndFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate, this.onFindPolitiquePrestationPromoLocaleConventionCommercialeCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no arguments at all, not even credentials; it returns the service's
        /// list of ExceptionLA11SansEntretien items.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> FindAllCodesApporteursLA11SansEntretien() {
            return base.Channel.FindAllCodesApporteursLA11SansEntretien();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCodesApporteursLA11SansEntretien(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCodesApporteursLA11SansEntretien(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> EndFindAllCodesApporteursLA11SansEntretien(System.IAsyncResult result) {
            return base.Channel.EndFindAllCodesApporteursLA11SansEntretien(result);
        }
        /// <summary>
        /// inValues is never read here, which is why FindAllCodesApporteursLA11SansEntretienAsync
        /// can pass null instead of an empty array.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCodesApporteursLA11SansEntretien(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllCodesApporteursLA11SansEntretien(callback, asyncState);
        }

        /// <summary>
        /// Wraps the list as the single entry of the results array.
        /// </summary>
        private object[] OnEndFindAllCodesApporteursLA11SansEntretien(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> retVal = this.EndFindAllCodesApporteursLA11SansEntretien(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises FindAllCodesApporteursLA11SansEntretienCompleted when subscribed, passing on
        /// results, error, cancellation flag and userState.
        /// </summary>
        private void OnFindAllCodesApporteursLA11SansEntretienCompleted(object state) {
            if ((this.FindAllCodesApporteursLA11SansEntretienCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllCodesApporteursLA11SansEntretienCompleted(this, new FindAllCodesApporteursLA11SansEntretienCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FindAllCodesApporteursLA11SansEntretienAsync() {
            this.FindAllCodesApporteursLA11SansEntretienAsync(null);
        }

        /// <summary>
        /// Event-based entry point with nothing to pack; only userState travels with the call.
        /// </summary>
        public void FindAllCodesApporteursLA11SansEntretienAsync(object userState) {
            if ((this.onBeginFindAllCodesApporteursLA11SansEntretienDelegate == null)) {
                this.onBeginFindAllCodesApporteursLA11SansEntretienDelegate = new BeginOperationDelegate(this.OnBeginFindAllCodesApporteursLA11SansEntretien);
            }
            if ((this.onEndFindAllCodesApporteursLA11SansEntretienDelegate == null)) {
                this.onEndFindAllCodesApporteursLA11SansEntretienDelegate = new EndOperationDelegate(this.OnEndFindAllCodesApporteursLA11SansEntretien);
            }
            if ((this.onFindAllCodesApporteursLA11SansEntretienCompletedDelegate == null)) {
                this.onFindAllCodesApporteursLA11SansEntretienCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllCodesApporteursLA11SansEntretienCompleted);
            }
            // Passing null for the input array works only because
            // OnBeginFindAllCodesApporteursLA11SansEntretien ignores inValues; a begin delegate
            // that indexed it would throw NullReferenceException.
            base.InvokeAsync(this.onBeginFindAllCodesApporteursLA11SansEntretienDelegate, null, this.onEndFindAllCodesApporteursLA11SansEntretienDelegate, this.onFindAllCodesApporteursLA11SansEntretienCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that takes only codeConcession, with no credentials argument, and returns
        /// the channel's list of VendeurEKIP items.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.VendeurEKIP> GetListVendeursEKIPByCodeConcession(string codeConcession) {
            return base.Channel.GetListVendeursEKIPByCodeConcession(codeConcession);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetListVendeursEKIPByCodeConcession(string codeConcession, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListVendeursEKIPByCodeConcession(codeConcession, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.VendeurEKIP> EndGetListVendeursEKIPByCodeConcession(System.IAsyncResult result) {
            return base.Channel.EndGetListVendeursEKIPByCodeConcession(result);
        }
        /// <summary>
        /// Reads the single string at index 0, so the array handed to InvokeAsync for this
        /// operation must hold codeConcession at that position.
        /// </summary>
        private System.IAsyncResult OnBeginGetListVendeursEKIPByCodeConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeConcession = ((string)(inValues[0]));
            return this.BeginGetListVendeursEKIPByCodeConcession(codeConcession, callback, asyncState);
        }
    }
}
