/*
 * Wraps remote service operations on event histories, event lists and quote documents, each in up
 * to three calling styles. The first is a blocking method that goes straight to the channel. The
 * second is a Begin/End pair over the channel's asynchronous contract. The third is an event-based
 * ...Async method, which packs its arguments into an object array and hands ClientBase.InvokeAsync
 * three delegates stored in fields: OnBegin... unpacks the array by position and calls Begin...,
 * OnEnd... calls End... and wraps the result in an array, and On...Completed raises the
 * operation's ...Completed event. Each operation's delegate fields are created on first use and
 * shared by every later call of that operation.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation ends, and state
        /// is the base class's InvokeAsyncCompletedEventArgs, which is why the cast below is
        /// needed. When nothing is subscribed to FindAllStatutMandatCompleted, the result and any
        /// error are dropped without notice.
        /// </summary>
        private void OnFindAllStatutMandatCompleted(object state) {
            if ((this.FindAllStatutMandatCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results is the array returned by the matching OnEnd delegate, and Error carries
                // an exception thrown by the End call, so handlers must check Error and Cancelled
                // before reading a result.
                this.FindAllStatutMandatCompleted(this, new FindAllStatutMandatCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state, so handlers receive null as UserState and cannot tell
        /// overlapping calls of this operation apart by it.
        /// </summary>
        public void FindAllStatutMandatAsync(string langIso) {
            this.FindAllStatutMandatAsync(langIso, null);
        }
        
        /// <summary>
        /// Each delegate is built once and kept in a field, so repeated calls reuse the same
        /// instances. The three must stay paired with this operation's OnBegin, OnEnd and Completed
        /// methods, because a mismatched one would unpack the wrong argument array or raise the
        /// wrong event.
        /// </summary>
        public void FindAllStatutMandatAsync(string langIso, object userState) {
            if ((this.onBeginFindAllStatutMandatDelegate == null)) {
                this.onBeginFindAllStatutMandatDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllStatutMandat);
            }
            if ((this.onEndFindAllStatutMandatDelegate == null)) {
                this.onEndFindAllStatutMandatDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllStatutMandat);
            }
            if ((this.onFindAllStatutMandatCompletedDelegate == null)) {
                this.onFindAllStatutMandatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllStatutMandatCompleted);
            }
            // The one-slot array is what the begin delegate receives as inValues, so its order is
            // the contract with that method. InvokeAsync returns at once, and the result arrives
            // only through the completed event.
            base.InvokeAsync(this.onBeginFindAllStatutMandatDelegate, new object[] {
                        langIso}, this.onEndFindAllStatutMandatDelegate, this.onFindAllStatutMandatCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call over the channel. A communication or service fault reaches the caller as
        /// an exception here, not through an event.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> FindAllEvenement(string langIso) {
            return base.Channel.FindAllEvenement(langIso);
        }
        
        /// <summary>
        /// The Advanced editor state hides this method from default IntelliSense. Callers who use
        /// the pair must pass the returned IAsyncResult to EndFindAllEvenement, which is the call
        /// that yields the list or rethrows a failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllEvenement(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllEvenement(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginFindAllEvenement on this same client.
        /// OnEndFindAllEvenement calls it from the base class's completion path.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> EndFindAllEvenement(System.IAsyncResult result) {
            return base.Channel.EndFindAllEvenement(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array built in FindAllEvenementAsync, where index 0 holds
        /// langIso.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllEvenement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A reference cast to string accepts null, so a null language passes through to the
            // service unchanged.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllEvenement(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in a one-slot array, which becomes e.Results in
        /// OnFindAllEvenementCompleted and feeds FindAllEvenementCompletedEventArgs. An exception
        /// from EndFindAllEvenement leaves this method and is reported to handlers through e.Error.
        /// </summary>
        private object[] OnEndFindAllEvenement(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> retVal = this.EndFindAllEvenement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds FindAllEvenementCompletedEventArgs from the base arguments and raises
        /// FindAllEvenementCompleted with this client as sender, but only when a handler is
        /// attached.
        /// </summary>
        private void OnFindAllEvenementCompleted(object state) {
            if ((this.FindAllEvenementCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllEvenementCompleted(this, new FindAllEvenementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with no user state. The overload below does the delegate
        /// setup.
        /// </summary>
        public void FindAllEvenementAsync(string langIso) {
            this.FindAllEvenementAsync(langIso, null);
        }
        
        /// <summary>
        /// Creates and caches the begin, end and completion delegates for this operation, then
        /// queues the call. The method returns before the service answers.
        /// </summary>
        public void FindAllEvenementAsync(string langIso, object userState) {
            if ((this.onBeginFindAllEvenementDelegate == null)) {
                this.onBeginFindAllEvenementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllEvenement);
            }
            if ((this.onEndFindAllEvenementDelegate == null)) {
                this.onEndFindAllEvenementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllEvenement);
            }
            if ((this.onFindAllEvenementCompletedDelegate == null)) {
                this.onFindAllEvenementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllEvenementCompleted);
            }
            // langIso goes into slot 0, matching the read in OnBeginFindAllEvenement. userState
            // comes back unchanged as UserState in the completed event.
            base.InvokeAsync(this.onBeginFindAllEvenementDelegate, new object[] {
                        langIso}, this.onEndFindAllEvenementDelegate, this.onFindAllEvenementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the credentials and the tarif identifier over the channel and
        /// returns the history list the service answers with.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> FindAllEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif) {
            return base.Channel.FindAllEvenementHisto(credentials, tarif);
        }
        
        /// <summary>
        /// Asynchronous half of FindAllEvenementHisto, which reports completion through callback.
        /// EndFindAllEvenementHisto must then be called with the returned IAsyncResult to get the
        /// list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllEvenementHisto(credentials, tarif, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> EndFindAllEvenementHisto(System.IAsyncResult result) {
            return base.Channel.EndFindAllEvenementHisto(result);
        }
        
        /// <summary>
        /// Unpacks by position: slot 0 holds the credentials and slot 1 the tarif.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllEvenementHisto(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // This cast unboxes, so slot 1 must hold a boxed long, which
            // FindAllEvenementHistoAsync ensures because its tarif parameter is already long. For
            // example, 42L is stored boxed as a long and unboxes back to 42, whereas a boxed int
            // in the same slot would throw InvalidCastException.
            long tarif = ((long)(inValues[1]));
            return this.BeginFindAllEvenementHisto(credentials, tarif, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the history list as element 0 of the results array that
        /// FindAllEvenementHistoCompletedEventArgs is built from.
        /// </summary>
        private object[] OnEndFindAllEvenementHisto(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> retVal = this.EndFindAllEvenementHisto(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllEvenementHistoCompleted only when a handler is attached. The cast relies
        /// on InvokeAsync passing its own completion arguments as state.
        /// </summary>
        private void OnFindAllEvenementHistoCompleted(object state) {
            if ((this.FindAllEvenementHistoCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllEvenementHistoCompleted(this, new FindAllEvenementHistoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state that forwards to the full overload with null.
        /// </summary>
        public void FindAllEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, long tarif) {
            this.FindAllEvenementHistoAsync(credentials, tarif, null);
        }
        
        /// <summary>
        /// Same three-delegate setup as the other Async methods, tied to the FindAllEvenementHisto
        /// members.
        /// </summary>
        public void FindAllEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, long tarif, object userState) {
            if ((this.onBeginFindAllEvenementHistoDelegate == null)) {
                this.onBeginFindAllEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllEvenementHisto);
            }
            if ((this.onEndFindAllEvenementHistoDelegate == null)) {
                this.onEndFindAllEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllEvenementHisto);
            }
            if ((this.onFindAllEvenementHistoCompletedDelegate == null)) {
                this.onFindAllEvenementHistoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllEvenementHistoCompleted);
            }
            // The array order (credentials, then tarif) must mirror the indexes read in
            // OnBeginFindAllEvenementHisto. Swapping the two would make the casts there fail at
            // run time rather than at compile time.
            base.InvokeAsync(this.onBeginFindAllEvenementHistoDelegate, new object[] {
                        credentials,
                        tarif}, this.onEndFindAllEvenementHistoDelegate, this.onFindAllEvenementHistoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that records one history entry for a single tarif and returns the entry
        /// the service sends back. The five arguments are forwarded without any checks in this
        /// client.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.EvenementHisto AjouterEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail) {
            return base.Channel.AjouterEvenementHisto(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail);
        }
        
        /// <summary>
        /// Begin half of AjouterEvenementHisto, taking the same five business arguments followed by
        /// the callback and its state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAjouterEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAjouterEvenementHisto(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.EvenementHisto EndAjouterEvenementHisto(System.IAsyncResult result) {
            return base.Channel.EndAjouterEvenementHisto(result);
        }
        
        /// <summary>
        /// Rebuilds the five arguments from the array filled by AjouterEvenementHistoAsync, with
        /// each index matching the position used there.
        /// </summary>
        private System.IAsyncResult OnBeginAjouterEvenementHisto(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // Unboxing cast: slot 1 must hold a boxed long, which the Async method supplies from
            // its long parameter.
            long tarif = ((long)(inValues[1]));
            string codeEvenement = ((string)(inValues[2]));
            // DateTime is a value type, so this cast also unboxes. Slot 3 must hold a boxed
            // DateTime, which the Async method ensures by boxing its dateEvenement parameter.
            System.DateTime dateEvenement = ((System.DateTime)(inValues[3]));
            string aEteEnvoyeParMail = ((string)(inValues[4]));
            return this.BeginAjouterEvenementHisto(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, callback, asyncState);
        }
        
        /// <summary>
        /// The single returned entry becomes element 0 of e.Results for
        /// AjouterEvenementHistoCompletedEventArgs.
        /// </summary>
        private object[] OnEndAjouterEvenementHisto(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.EvenementHisto retVal = this.EndAjouterEvenementHisto(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the base completion arguments into AjouterEvenementHistoCompleted. If no handler
        /// is attached, no caller sees the entry returned by the service or any error.
        /// </summary>
        private void OnAjouterEvenementHistoCompleted(object state) {
            if ((this.AjouterEvenementHistoCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AjouterEvenementHistoCompleted(this, new AjouterEvenementHistoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the add with a null user state.
        /// </summary>
        public void AjouterEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail) {
            this.AjouterEvenementHistoAsync(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, null);
        }
        
        /// <summary>
        /// Caches the three AjouterEvenementHisto delegates on first use and queues the call. It
        /// returns at once, so the caller learns of success or failure only through
        /// AjouterEvenementHistoCompleted.
        /// </summary>
        public void AjouterEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, object userState) {
            if ((this.onBeginAjouterEvenementHistoDelegate == null)) {
                this.onBeginAjouterEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAjouterEvenementHisto);
            }
            if ((this.onEndAjouterEvenementHistoDelegate == null)) {
                this.onEndAjouterEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAjouterEvenementHisto);
            }
            if ((this.onAjouterEvenementHistoCompletedDelegate == null)) {
                this.onAjouterEvenementHistoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAjouterEvenementHistoCompleted);
            }
            // Five-slot array in the order credentials, tarif, codeEvenement, dateEvenement,
            // aEteEnvoyeParMail. tarif and dateEvenement are boxed here and unboxed by
            // OnBeginAjouterEvenementHisto.
            base.InvokeAsync(this.onBeginAjouterEvenementHistoDelegate, new object[] {
                        credentials,
                        tarif,
                        codeEvenement,
                        dateEvenement,
                        aEteEnvoyeParMail}, this.onEndAjouterEvenementHistoDelegate, this.onAjouterEvenementHistoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Bulk variant that takes a list of tarif identifiers instead of one and returns a list of
        /// history entries. The list goes to the channel as it is, so an empty or null list reaches
        /// the service unchanged.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> AjouterEvenementHistoListe(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail) {
            return base.Channel.AjouterEvenementHistoListe(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail);
        }
        
        /// <summary>
        /// Begin half of AjouterEvenementHistoListe. The result list comes from passing the
        /// returned IAsyncResult to EndAjouterEvenementHistoListe.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAjouterEvenementHistoListe(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAjouterEvenementHistoListe(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> EndAjouterEvenementHistoListe(System.IAsyncResult result) {
            return base.Channel.EndAjouterEvenementHistoListe(result);
        }
        
        /// <summary>
        /// Same slot layout as OnBeginAjouterEvenementHisto, except that slot 1 holds a
        /// List&lt;long&gt; rather than a single long.
        /// </summary>
        private System.IAsyncResult OnBeginAjouterEvenementHistoListe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // A reference cast rather than an unboxing, so a null list in slot 1 passes through
            // without error here.
            System.Collections.Generic.List<long> tarif = ((System.Collections.Generic.List<long>)(inValues[1]));
            string codeEvenement = ((string)(inValues[2]));
            System.DateTime dateEvenement = ((System.DateTime)(inValues[3]));
            string aEteEnvoyeParMail = ((string)(inValues[4]));
            return this.BeginAjouterEvenementHistoListe(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned list as element 0 of the results array.
        /// </summary>
        private object[] OnEndAjouterEvenementHistoListe(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> retVal = this.EndAjouterEvenementHistoListe(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AjouterEvenementHistoListeCompleted with arguments built from the results array
        /// that OnEndAjouterEvenementHistoListe filled.
        /// </summary>
        private void OnAjouterEvenementHistoListeCompleted(object state) {
            if ((this.AjouterEvenementHistoListeCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AjouterEvenementHistoListeCompleted(this, new AjouterEvenementHistoListeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void AjouterEvenementHistoListeAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail) {
            this.AjouterEvenementHistoListeAsync(credentials, tarif, codeEvenement, dateEvenement, aEteEnvoyeParMail, null);
        }
        
        /// <summary>
        /// The first call builds and stores the three delegates. Later calls reuse them and only
        /// build a new argument array.
        /// </summary>
        public void AjouterEvenementHistoListeAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, object userState) {
            if ((this.onBeginAjouterEvenementHistoListeDelegate == null)) {
                this.onBeginAjouterEvenementHistoListeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAjouterEvenementHistoListe);
            }
            if ((this.onEndAjouterEvenementHistoListeDelegate == null)) {
                this.onEndAjouterEvenementHistoListeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAjouterEvenementHistoListe);
            }
            if ((this.onAjouterEvenementHistoListeCompletedDelegate == null)) {
                this.onAjouterEvenementHistoListeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAjouterEvenementHistoListeCompleted);
            }
            // The list reference itself goes into slot 1, and no copy is taken here.
            base.InvokeAsync(this.onBeginAjouterEvenementHistoListeDelegate, new object[] {
                        credentials,
                        tarif,
                        codeEvenement,
                        dateEvenement,
                        aEteEnvoyeParMail}, this.onEndAjouterEvenementHistoListeDelegate, this.onAjouterEvenementHistoListeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no return value, so a failure shows only as an exception.
        /// </summary>
        public void DeleteEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto) {
            base.Channel.DeleteEvenementHisto(credentials, idEvenementHisto);
        }
        
        /// <summary>
        /// Begin half of DeleteEvenementHisto. The entry identifier is a string here, unlike the
        /// long identifiers used by the other operations in this file.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteEvenementHisto(credentials, idEvenementHisto, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing but still must be called after Begin, because it is where a service
        /// failure is rethrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteEvenementHisto(System.IAsyncResult result) {
            base.Channel.EndDeleteEvenementHisto(result);
        }
        
        /// <summary>
        /// Slot 0 holds the credentials and slot 1 the string identifier of the entry to delete.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteEvenementHisto(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string idEvenementHisto = ((string)(inValues[1]));
            return this.BeginDeleteEvenementHisto(credentials, idEvenementHisto, callback, asyncState);
        }
        
        /// <summary>
        /// Calls End only to finish the call and surface errors.
        /// </summary>
        private object[] OnEndDeleteEvenementHisto(System.IAsyncResult result) {
            this.EndDeleteEvenementHisto(result);
            // A null results array is fine here because OnDeleteEvenementHistoCompleted builds a
            // plain AsyncCompletedEventArgs, which never reads Results.
            return null;
        }
        
        /// <summary>
        /// Uses the framework AsyncCompletedEventArgs directly, since the delete carries no data
        /// beyond error, cancellation and user state.
        /// </summary>
        private void OnDeleteEvenementHistoCompleted(object state) {
            if ((this.DeleteEvenementHistoCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteEvenementHistoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void DeleteEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto) {
            this.DeleteEvenementHistoAsync(credentials, idEvenementHisto, null);
        }
        
        /// <summary>
        /// Caches the DeleteEvenementHisto delegates on first use, then queues the call.
        /// </summary>
        public void DeleteEvenementHistoAsync(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto, object userState) {
            if ((this.onBeginDeleteEvenementHistoDelegate == null)) {
                this.onBeginDeleteEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginDeleteEvenementHisto);
            }
            if ((this.onEndDeleteEvenementHistoDelegate == null)) {
                this.onEndDeleteEvenementHistoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndDeleteEvenementHisto);
            }
            if ((this.onDeleteEvenementHistoCompletedDelegate == null)) {
                this.onDeleteEvenementHistoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteEvenementHistoCompleted);
            }
            // The argument order must match the reads in OnBeginDeleteEvenementHisto.
            base.InvokeAsync(this.onBeginDeleteEvenementHistoDelegate, new object[] {
                        credentials,
                        idEvenementHisto}, this.onEndDeleteEvenementHistoDelegate, this.onDeleteEvenementHistoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that hands the address list, subject, body and history entry to the
        /// service. Nothing is returned, so only an exception signals failure.
        /// </summary>
        public void EnvoyerNotificationEvenement(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh) {
            base.Channel.EnvoyerNotificationEvenement(credentials, listAdresse, sujetMail, corpsMail, eh);
        }
        
        /// <summary>
        /// Begin half of EnvoyerNotificationEvenement, which must be followed by
        /// EndEnvoyerNotificationEvenement with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoyerNotificationEvenement(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnvoyerNotificationEvenement(credentials, listAdresse, sujetMail, corpsMail, eh, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnvoyerNotificationEvenement(System.IAsyncResult result) {
            base.Channel.EndEnvoyerNotificationEvenement(result);
        }
        
        /// <summary>
        /// Rebuilds the five arguments in the order EnvoyerNotificationEvenementAsync packed them.
        /// All five are reference casts, so a null in any slot passes through.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoyerNotificationEvenement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listAdresse = ((System.Collections.Generic.List<string>)(inValues[1]));
            string sujetMail = ((string)(inValues[2]));
            string corpsMail = ((string)(inValues[3]));
            Pribenia.Telefi.Bo.Tarification.EvenementHisto eh = ((Pribenia.Telefi.Bo.Tarification.EvenementHisto)(inValues[4]));
            return this.BeginEnvoyerNotificationEvenement(credentials, listAdresse, sujetMail, corpsMail, eh, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call only so that errors surface, and returns null as the delete does,
        /// since there is no result.
        /// </summary>
        private object[] OnEndEnvoyerNotificationEvenement(System.IAsyncResult result) {
            this.EndEnvoyerNotificationEvenement(result);
            return null;
        }
        
        /// <summary>
        /// Raises EnvoyerNotificationEvenementCompleted with plain AsyncCompletedEventArgs, so no
        /// results array is read.
        /// </summary>
        private void OnEnvoyerNotificationEvenementCompleted(object state) {
            if ((this.EnvoyerNotificationEvenementCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoyerNotificationEvenementCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void EnvoyerNotificationEvenementAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh) {
            this.EnvoyerNotificationEvenementAsync(credentials, listAdresse, sujetMail, corpsMail, eh, null);
        }
        
        /// <summary>
        /// Sets up this operation's three cached delegates and queues the send.
        /// </summary>
        public void EnvoyerNotificationEvenementAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh, object userState) {
            if ((this.onBeginEnvoyerNotificationEvenementDelegate == null)) {
                this.onBeginEnvoyerNotificationEvenementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEnvoyerNotificationEvenement);
            }
            if ((this.onEndEnvoyerNotificationEvenementDelegate == null)) {
                this.onEndEnvoyerNotificationEvenementDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEnvoyerNotificationEvenement);
            }
            if ((this.onEnvoyerNotificationEvenementCompletedDelegate == null)) {
                this.onEnvoyerNotificationEvenementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoyerNotificationEvenementCompleted);
            }
            // The order credentials, listAdresse, sujetMail, corpsMail, eh is the contract with
            // OnBeginEnvoyerNotificationEvenement.
            base.InvokeAsync(this.onBeginEnvoyerNotificationEvenementDelegate, new object[] {
                        credentials,
                        listAdresse,
                        sujetMail,
                        corpsMail,
                        eh}, this.onEndEnvoyerNotificationEvenementDelegate, this.onEnvoyerNotificationEvenementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the stream the channel produces for the given tarification
        /// identifier. The stream is handed back without being read or wrapped here.
        /// </summary>
        public System.IO.Stream EditerDevis(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            return base.Channel.EditerDevis(credentials, idTarification);
        }
        
        /// <summary>
        /// Begin half of EditerDevis. The stream is obtained from EndEditerDevis.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDevis(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDevis(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the channel's stream directly, with no buffering in this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDevis(System.IAsyncResult result) {
            return base.Channel.EndEditerDevis(result);
        }
        
        /// <summary>
        /// Slot 0 holds the credentials and slot 1 a boxed long idTarification, which this method
        /// unboxes.
        /// </summary>
        private System.IAsyncResult OnBeginEditerDevis(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerDevis(credentials, idTarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the stream as element 0 of the results array for EditerDevisCompletedEventArgs.
        /// </summary>
        private object[] OnEndEditerDevis(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerDevis(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises EditerDevisCompleted only when a handler is attached, passing on the results
        /// array from OnEndEditerDevis.
        /// </summary>
        private void OnEditerDevisCompleted(object state) {
            if ((this.EditerDevisCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDevisCompleted(this, new EditerDevisCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void EditerDevisAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.EditerDevisAsync(credentials, idTarification, null);
        }
        
        /// <summary>
        /// Caches the EditerDevis delegates on first use and queues the call.
        /// </summary>
        public void EditerDevisAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            if ((this.onBeginEditerDevisDelegate == null)) {
                this.onBeginEditerDevisDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDevis);
            }
            if ((this.onEndEditerDevisDelegate == null)) {
                this.onEndEditerDevisDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDevis);
            }
            if ((this.onEditerDevisCompletedDelegate == null)) {
                this.onEditerDevisCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDevisCompleted);
            }
            // The order credentials, idTarification must match the reads in OnBeginEditerDevis.
            base.InvokeAsync(this.onBeginEditerDevisDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerDevisDelegate, this.onEditerDevisCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Variant that sends a full Tarif object instead of an identifier and returns the
        /// resulting stream. The object goes to the channel unchanged.
        /// </summary>
        public System.IO.Stream EditerDevisDirect(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification) {
            return base.Channel.EditerDevisDirect(credentials, tarification);
        }
        
        /// <summary>
        /// Begin half of EditerDevisDirect, to be paired with EndEditerDevisDirect on the same
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDevisDirect(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDevisDirect(credentials, tarification, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the stream produced by the Tarif-based call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDevisDirect(System.IAsyncResult result) {
            return base.Channel.EndEditerDevisDirect(result);
        }
        
        /// <summary>
        /// Both slots hold references, so these are plain casts and a null Tarif passes through.
        /// </summary>
        private System.IAsyncResult OnBeginEditerDevisDirect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Tarif tarification = ((Pribenia.Telefi.Bo.Tarification.Tarif)(inValues[1]));
            return this.BeginEditerDevisDirect(credentials, tarification, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the stream as element 0 of the results array for
        /// EditerDevisDirectCompletedEventArgs.
        /// </summary>
        private object[] OnEndEditerDevisDirect(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerDevisDirect(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises EditerDevisDirectCompleted from the base completion arguments when a handler is
        /// attached.
        /// </summary>
        private void OnEditerDevisDirectCompleted(object state) {
            if ((this.EditerDevisDirectCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDevisDirectCompleted(this, new EditerDevisDirectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void EditerDevisDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification) {
            this.EditerDevisDirectAsync(credentials, tarification, null);
        }
        
        /// <summary>
        /// Caches the EditerDevisDirect delegates on first use and queues the call.
        /// </summary>
        public void EditerDevisDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, object userState) {
            if ((this.onBeginEditerDevisDirectDelegate == null)) {
                this.onBeginEditerDevisDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDevisDirect);
            }
            if ((this.onEndEditerDevisDirectDelegate == null)) {
                this.onEndEditerDevisDirectDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDevisDirect);
            }
            if ((this.onEditerDevisDirectCompletedDelegate == null)) {
                this.onEditerDevisDirectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDevisDirectCompleted);
            }
            // The order credentials, tarification must match the reads in
            // OnBeginEditerDevisDirect.
            base.InvokeAsync(this.onBeginEditerDevisDirectDelegate, new object[] {
                        credentials,
                        tarification}, this.onEndEditerDevisDirectDelegate, this.onEditerDevisDirectCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Variant of EditerDevis that takes an extra int dureeValiditee and forwards it as is. No
        /// range check is made here, so zero or negative values reach the service.
        /// </summary>
        public System.IO.Stream EditerDevisAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee) {
            return base.Channel.EditerDevisAvecDureeValiditee(credentials, idTarification, dureeValiditee);
        }
        
        /// <summary>
        /// Begin half of EditerDevisAvecDureeValiditee, taking the same three business arguments
        /// before the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDevisAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditerDevisAvecDureeValiditee(credentials, idTarification, dureeValiditee, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the stream for the duration-limited call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDevisAvecDureeValiditee(System.IAsyncResult result) {
            return base.Channel.EndEditerDevisAvecDureeValiditee(result);
        }
        
        /// <summary>
        /// Slot 0 holds the credentials, slot 1 a boxed long and slot 2 a boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginEditerDevisAvecDureeValiditee(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            // This cast unboxes to int, so slot 2 must hold a boxed int. A boxed long would throw
            // InvalidCastException even for a small value such as 30L.
            int dureeValiditee = ((int)(inValues[2]));
            return this.BeginEditerDevisAvecDureeValiditee(credentials, idTarification, dureeValiditee, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the stream as element 0 of the results array that InvokeAsync passes on when the
        /// call completes.
        /// </summary>
        private object[] OnEndEditerDevisAvecDureeValiditee(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndEditerDevisAvecDureeValiditee(result);
            return new object[] {
                    retVal};
        }
    }
}
