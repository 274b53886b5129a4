/*
 * Client proxy operations that forward each call to the remote IServiceTelefi channel in three
 * styles: a blocking call, a Begin/End pair, and an event-based Async method. The Async methods
 * pack their arguments into an object array and hand it to ClientBase.InvokeAsync together with
 * three delegates. The begin delegate unpacks the array by position and calls Begin, the end
 * delegate wraps the returned list in a one-element array, and the completion callback raises the
 * matching Completed event. These delegates are built on first use and cached in instance fields,
 * and each array's order must match the indices its begin adapter reads.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {

        /// <remarks/>
        public void FindAllOrigineApportAsync(string langIso, object userState) {
            // Each delegate is created only while its field is still null, so the first Async call
            // on this client builds it and every later call reuses the same instance instead of
            // allocating a new one.
            if ((this.onBeginFindAllOrigineApportDelegate == null)) {
                // The begin delegate is what InvokeAsync calls with the object array passed below;
                // its handler turns that array back into typed arguments before starting the
                // channel call.
                this.onBeginFindAllOrigineApportDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllOrigineApport);
            }
            if ((this.onEndFindAllOrigineApportDelegate == null)) {
                this.onEndFindAllOrigineApportDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllOrigineApport);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts the
            // finished result through the synchronization context captured when the call started,
            // so a call made from a UI thread gets its Completed event back on that thread.
            if ((this.onFindAllOrigineApportCompletedDelegate == null)) {
                this.onFindAllOrigineApportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllOrigineApportCompleted);
            }
            // The one-slot array carries langIso at index 0, the position the begin handler reads.
            // userState travels beside it and returns in the completion arguments, which lets a
            // caller tell overlapping calls apart.
            base.InvokeAsync(this.onBeginFindAllOrigineApportDelegate, new object[] {
                        langIso}, this.onEndFindAllOrigineApportDelegate, this.onFindAllOrigineApportCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> FindAllTypeStructure(string langIso) {
            // Blocking call that returns the list the channel's FindAllTypeStructure yields for
            // langIso; any fault or communication exception raised by the channel surfaces to the
            // caller here.
            return base.Channel.FindAllTypeStructure(langIso);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeStructure(string langIso, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking. callback fires when the reply is ready, and
            // asyncState is handed back through the returned IAsyncResult.
            return base.Channel.BeginFindAllTypeStructure(langIso, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> EndFindAllTypeStructure(System.IAsyncResult result) {
            // Takes the IAsyncResult returned by BeginFindAllTypeStructure, waits for the reply if
            // it has not arrived yet, and rethrows any error the operation hit instead of
            // returning a list.
            return base.Channel.EndFindAllTypeStructure(result);
        }
        
        /// <summary>
        /// Adapter that InvokeAsync calls with the array built in FindAllTypeStructureAsync; it
        /// forwards to the public Begin method, passing through the callback and state that
        /// InvokeAsync supplies.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTypeStructure(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only slot in this operation's array. A null langIso passes through
            // the cast unchanged.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeStructure(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync expects results as an object array, so the typed list is placed at index 0
        /// of a new one-element array. That array later reaches the completion handler as
        /// e.Results.
        /// </summary>
        private object[] OnEndFindAllTypeStructure(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> retVal = this.EndFindAllTypeStructure(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the posted completion path; state is the InvokeAsyncCompletedEventArgs that
        /// ClientBase built. With no subscriber the result is dropped, and an error held in e.Error
        /// is not thrown here but only carried in the event arguments.
        /// </summary>
        private void OnFindAllTypeStructureCompleted(object state) {
            if ((this.FindAllTypeStructureCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed unchanged into the
                // operation-specific arguments type, so a subscriber sees exactly what InvokeAsync
                // collected.
                this.FindAllTypeStructureCompleted(this, new FindAllTypeStructureCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindAllTypeStructureAsync(string langIso) {
            // Convenience overload that forwards a null userState, so the Completed arguments
            // carry no caller token.
            this.FindAllTypeStructureAsync(langIso, null);
        }
        
        /// <remarks/>
        public void FindAllTypeStructureAsync(string langIso, object userState) {
            // Same lazy set-up as the other operations, but with three fields of its own, so no
            // two operations share a delegate.
            if ((this.onBeginFindAllTypeStructureDelegate == null)) {
                this.onBeginFindAllTypeStructureDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllTypeStructure);
            }
            if ((this.onEndFindAllTypeStructureDelegate == null)) {
                this.onEndFindAllTypeStructureDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllTypeStructure);
            }
            if ((this.onFindAllTypeStructureCompletedDelegate == null)) {
                this.onFindAllTypeStructureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeStructureCompleted);
            }
            // langIso goes in slot 0 to match the read in OnBeginFindAllTypeStructure; the end and
            // completion delegates follow in the order InvokeAsync takes them.
            base.InvokeAsync(this.onBeginFindAllTypeStructureDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeStructureDelegate, this.onFindAllTypeStructureCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Synchronous search that forwards ten arguments in declaration order. Null strings
            // and null dates are handed to the channel as they are, with no checks on this side.
            return base.Channel.FindTarificationEnCoursAgence(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState come after the ten search arguments, and the IAsyncResult
            // returned must later be given to EndFindTarificationEnCoursAgence.
            return base.Channel.BeginFindTarificationEnCoursAgence(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgence(System.IAsyncResult result) {
            // Blocks until the reply arrives if needed and returns the list, or rethrows the
            // failure of the call started by the matching Begin.
            return base.Channel.EndFindTarificationEnCoursAgence(result);
        }
        
        /// <summary>
        /// Rebuilds the ten typed arguments from slots 0 through 9 of inValues. The order must
        /// match the array built in the full FindTarificationEnCoursAgenceAsync overload.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            // Casting a null slot to Nullable<DateTime> yields a date with no value rather than
            // throwing, so an open start or end of the range survives the trip through the object
            // array.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            string orderProperty = ((string)(inValues[8]));
            // The slot was filled from a bool parameter and so always holds a boxed bool, which
            // keeps this non-nullable cast from failing.
            bool orderAsc = ((bool)(inValues[9]));
            return this.BeginFindTarificationEnCoursAgence(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the result list into slot 0 of the array that InvokeAsync hands on to the
        /// completion handler.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursAgence(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Called once the operation finishes. If FindTarificationEnCoursAgenceCompleted has no
        /// handlers, the list and any error are discarded.
        /// </summary>
        private void OnFindTarificationEnCoursAgenceCompleted(object state) {
            if ((this.FindTarificationEnCoursAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The error, cancellation flag and userState are passed along as received, so
                // subscribers must check Error before reading the result.
                this.FindTarificationEnCoursAgenceCompleted(this, new FindTarificationEnCoursAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Overload without userState; it forwards a null token to the full version below.
            this.FindTarificationEnCoursAgenceAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            // Lazy creation of this operation's three delegates, reused by every later call on the
            // same client instance.
            if ((this.onBeginFindTarificationEnCoursAgenceDelegate == null)) {
                this.onBeginFindTarificationEnCoursAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnCoursAgence);
            }
            if ((this.onEndFindTarificationEnCoursAgenceDelegate == null)) {
                this.onEndFindTarificationEnCoursAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnCoursAgence);
            }
            if ((this.onFindTarificationEnCoursAgenceCompletedDelegate == null)) {
                this.onFindTarificationEnCoursAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursAgenceCompleted);
            }
            // Packs the ten arguments in declaration order. For example, credentials goes to slot
            // 0, gestionnaireCode to 4, dateFinTarification to 6 and orderAsc to 9, matching the
            // reads in OnBeginFindTarificationEnCoursAgence.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursAgenceDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationEnCoursAgenceDelegate, this.onFindTarificationEnCoursAgenceCompletedDelegate, userState);
        }

        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Unlike FindTarificationEnCoursAgence, siren takes the fourth position,
            // codeConcession moves to the fifth, and there is no gestionnaireCode; the other
            // arguments keep the same order.
            return base.Channel.FindTarificationEnCoursAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            // Begin half of the Siren search, with the same ten-argument order as the synchronous
            // method followed by callback and asyncState.
            return base.Channel.BeginFindTarificationEnCoursAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgenceSiren(System.IAsyncResult result) {
            // End half; it returns the list or rethrows the failure for the call started by
            // BeginFindTarificationEnCoursAgenceSiren.
            return base.Channel.EndFindTarificationEnCoursAgenceSiren(result);
        }
        
        /// <summary>
        /// This slot layout differs from the non-Siren adapter: siren is read from slot 3 and
        /// codeConcession from slot 4. Both are strings, so swapping these reads would silently
        /// exchange the values without any cast error.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursAgenceSiren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string siren = ((string)(inValues[3]));
            string codeConcession = ((string)(inValues[4]));
            // As in the other adapters, a null date slot becomes an empty Nullable<DateTime>
            // rather than an exception.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[6]));
            string idTarification = ((string)(inValues[7]));
            string orderProperty = ((string)(inValues[8]));
            bool orderAsc = ((bool)(inValues[9]));
            return this.BeginFindTarificationEnCoursAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned list in a one-element array for InvokeAsync, placing it at index 0 of
        /// e.Results.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursAgenceSiren(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursAgenceSiren(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationEnCoursAgenceSirenCompleted only when a handler is attached;
        /// otherwise the outcome of the call is lost.
        /// </summary>
        private void OnFindTarificationEnCoursAgenceSirenCompleted(object state) {
            if ((this.FindTarificationEnCoursAgenceSirenCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursAgenceSirenCompleted(this, new FindTarificationEnCoursAgenceSirenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Forwards with userState set to null, so this overload cannot separate concurrent
            // Siren searches in the Completed handler.
            this.FindTarificationEnCoursAgenceSirenAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursAgenceSirenAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            // Builds this operation's begin, end and completion delegates on first use and stores
            // them for reuse.
            if ((this.onBeginFindTarificationEnCoursAgenceSirenDelegate == null)) {
                this.onBeginFindTarificationEnCoursAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnCoursAgenceSiren);
            }
            if ((this.onEndFindTarificationEnCoursAgenceSirenDelegate == null)) {
                this.onEndFindTarificationEnCoursAgenceSirenDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnCoursAgenceSiren);
            }
            if ((this.onFindTarificationEnCoursAgenceSirenCompletedDelegate == null)) {
                this.onFindTarificationEnCoursAgenceSirenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursAgenceSirenCompleted);
            }
            // The array order must match the reads above: siren in slot 3 and codeConcession in
            // slot 4. Reordering either side alone would send the two values into each other's
            // parameters.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursAgenceSirenDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        siren,
                        codeConcession,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationEnCoursAgenceSirenDelegate, this.onFindTarificationEnCoursAgenceSirenCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService
            , System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Twelve-argument search in which lstCodeService and affaireIntegreeParWeb sit between
            // gestionnaireCode and the date range. Either may be null, since one is a reference
            // type and the other a Nullable<bool>.
            return base.Channel.FindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start with the same twelve arguments, followed by callback and
            // asyncState.
            return base.Channel.BeginFindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result) {
            // Completes the call begun by BeginFindTarificationEnCoursExterneMultiSite, returning
            // its list or rethrowing its error.
            return base.Channel.EndFindTarificationEnCoursExterneMultiSite(result);
        }
        
        /// <summary>
        /// Reads twelve slots, 0 to 11. For example, lstCodeService comes from 5,
        /// affaireIntegreeParWeb from 6, dateDebutTarification from 7 and orderAsc from 11.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationEnCoursExterneMultiSite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            // The array holds the caller's list reference, so this cast hands the same List
            // instance to the Begin call rather than a copy.
            System.Collections.Generic.List<string> lstCodeService = ((System.Collections.Generic.List<string>)(inValues[5]));
            // A null slot becomes a Nullable<bool> with no value, so a caller that leaves this
            // filter unset does not cause a cast exception.
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[7]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[8]));
            string idTarification = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginFindTarificationEnCoursExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the single list result into a one-slot array, the form that EndOperationDelegate
        /// must return.
        /// </summary>
        private object[] OnEndFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationEnCoursExterneMultiSite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion; it creates the event arguments only when
        /// FindTarificationEnCoursExterneMultiSiteCompleted has at least one subscriber.
        /// </summary>
        private void OnFindTarificationEnCoursExterneMultiSiteCompleted(object state) {
            if ((this.FindTarificationEnCoursExterneMultiSiteCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationEnCoursExterneMultiSiteCompleted(this, new FindTarificationEnCoursExterneMultiSiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Shorter overload that passes a null userState to the full one.
            this.FindTarificationEnCoursExterneMultiSiteAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        /// <remarks/>
        public void FindTarificationEnCoursExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            // The three delegates for this operation are created lazily and kept in their own
            // fields.
            if ((this.onBeginFindTarificationEnCoursExterneMultiSiteDelegate == null)) {
                this.onBeginFindTarificationEnCoursExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnCoursExterneMultiSite);
            }
            if ((this.onEndFindTarificationEnCoursExterneMultiSiteDelegate == null)) {
                this.onEndFindTarificationEnCoursExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnCoursExterneMultiSite);
            }
            if ((this.onFindTarificationEnCoursExterneMultiSiteCompletedDelegate == null)) {
                this.onFindTarificationEnCoursExterneMultiSiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnCoursExterneMultiSiteCompleted);
            }
            // Twelve values in the same order that OnBeginFindTarificationEnCoursExterneMultiSite
            // reads them; the list reference and the nullable flag go in slots 5 and 6.
            base.InvokeAsync(this.onBeginFindTarificationEnCoursExterneMultiSiteDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        lstCodeService,
                        affaireIntegreeParWeb,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationEnCoursExterneMultiSiteDelegate, this.onFindTarificationEnCoursExterneMultiSiteCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService
            , System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Takes the same twelve parameters in the same order as
            // FindTarificationEnCoursExterneMultiSite, but calls a separate channel operation,
            // FindTarificationTransfereeExterneMultiSite.
            return base.Channel.FindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same twelve arguments plus callback and asyncState; the returned
            // IAsyncResult must go back to the matching End method.
            return base.Channel.BeginFindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result) {
            // Waits for and returns the list, or rethrows the error of the call started by the
            // Begin method above.
            return base.Channel.EndFindTarificationTransfereeExterneMultiSite(result);
        }
        
        /// <summary>
        /// The slot layout is the same as in OnBeginFindTarificationEnCoursExterneMultiSite: 0 to 4
        /// hold credentials and the three strings, 5 the service list, 6 the nullable flag, 7 and 8
        /// the dates, and 9 to 11 the identifier and ordering.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationTransfereeExterneMultiSite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            string gestionnaireCode = ((string)(inValues[4]));
            System.Collections.Generic.List<string> lstCodeService = ((System.Collections.Generic.List<string>)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[7]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[8]));
            string idTarification = ((string)(inValues[9]));
            string orderProperty = ((string)(inValues[10]));
            // Safe to cast as non-nullable because the slot is always filled from a bool
            // parameter.
            bool orderAsc = ((bool)(inValues[11]));
            return this.BeginFindTarificationTransfereeExterneMultiSite(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the list into slot 0 so ClientBase can pass it to the completion handler in
        /// e.Results.
        /// </summary>
        private object[] OnEndFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationTransfereeExterneMultiSite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindTarificationTransfereeExterneMultiSiteCompleted when handlers exist; errors
        /// reach subscribers only through the Error property, never as a thrown exception.
        /// </summary>
        private void OnFindTarificationTransfereeExterneMultiSiteCompleted(object state) {
            if ((this.FindTarificationTransfereeExterneMultiSiteCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationTransfereeExterneMultiSiteCompleted(this, new FindTarificationTransfereeExterneMultiSiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FindTarificationTransfereeExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc) {
            // Supplies a null userState and delegates to the full overload.
            this.FindTarificationTransfereeExterneMultiSiteAsync(credentials, statut, contractant, codeConcession, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, idTarification, orderProperty, orderAsc, null);
        }
        
        /// <remarks/>
        public void FindTarificationTransfereeExterneMultiSiteAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, object userState) {
            // Lazy set-up of this operation's delegates, so repeated searches reuse the same
            // delegate instances.
            if ((this.onBeginFindTarificationTransfereeExterneMultiSiteDelegate == null)) {
                this.onBeginFindTarificationTransfereeExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationTransfereeExterneMultiSite);
            }
            if ((this.onEndFindTarificationTransfereeExterneMultiSiteDelegate == null)) {
                this.onEndFindTarificationTransfereeExterneMultiSiteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationTransfereeExterneMultiSite);
            }
            if ((this.onFindTarificationTransfereeExterneMultiSiteCompletedDelegate == null)) {
                this.onFindTarificationTransfereeExterneMultiSiteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationTransfereeExterneMultiSiteCompleted);
            }
            // Builds the argument array in the same order that
            // OnBeginFindTarificationTransfereeExterneMultiSite reads it, then starts the
            // event-based call.
            base.InvokeAsync(this.onBeginFindTarificationTransfereeExterneMultiSiteDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        codeConcession,
                        gestionnaireCode,
                        lstCodeService,
                        affaireIntegreeParWeb,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        orderProperty,
                        orderAsc}, this.onEndFindTarificationTransfereeExterneMultiSiteDelegate, this.onFindTarificationTransfereeExterneMultiSiteCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification
            , System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc) {
            // Ten arguments in a layout of their own: the date range follows codeConcession
            // directly, idTarification comes next, and listCodeService sits in the eighth
            // position, just before the ordering pair.
            return base.Channel.FindTarificationAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindTarificationAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState) {
            // Begin form of FindTarificationAgence, with callback and asyncState added after
            // orderAsc.
            return base.Channel.BeginFindTarificationAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationAgence(System.IAsyncResult result) {
            // Returns the list for the call started by BeginFindTarificationAgence, or rethrows
            // its failure.
            return base.Channel.EndFindTarificationAgence(result);
        }
        
        /// <summary>
        /// Slot 6 is idTarification and slot 7 is listCodeService. Because one is a string and the
        /// other a List&lt;string&gt;, an array built in another order would fail with an
        /// InvalidCastException here rather than pass silently.
        /// </summary>
        private System.IAsyncResult OnBeginFindTarificationAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            string codeConcession = ((string)(inValues[3]));
            // Dates come from slots 4 and 5 in this operation, earlier than in the other searches,
            // because gestionnaireCode is absent.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[5]));
            string idTarification = ((string)(inValues[6]));
            System.Collections.Generic.List<string> listCodeService = ((System.Collections.Generic.List<string>)(inValues[7]));
            string orderProperty = ((string)(inValues[8]));
            bool orderAsc = ((bool)(inValues[9]));
            return this.BeginFindTarificationAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, orderProperty, orderAsc, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list in a one-element array, which InvokeAsync passes on as e.Results.
        /// </summary>
        private object[] OnEndFindTarificationAgence(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationAgence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion handler for this operation; it forwards the collected result, error,
        /// cancellation flag and userState to FindTarificationAgenceCompleted subscribers, or does
        /// nothing if there are none.
        /// </summary>
        private void OnFindTarificationAgenceCompleted(object state) {
            if ((this.FindTarificationAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindTarificationAgenceCompleted(this, new FindTarificationAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
