/*
 * Exposes a group of remote service operations to callers in up to three styles on top of the WCF
 * ClientBase: blocking calls, Begin/End pairs, and event-based XAsync methods. Blocking and
 * Begin/End methods forward straight to base.Channel. An XAsync method packs its arguments into a
 * positional object array and hands ClientBase.InvokeAsync three delegates. InvokeAsync calls
 * OnBeginX to unpack the array, then OnEndX to box the reply, then OnXCompleted, which raises the
 * XCompleted event. The delegates live in fields shared by all calls, and each one is created the
 * first time it is needed.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Completion step for the InitFichierExcelRisque event pattern. InvokeAsync passes its
        /// InvokeAsyncCompletedEventArgs in as the untyped state. The operation returns nothing, so
        /// only Error, Cancelled and UserState are copied into a plain AsyncCompletedEventArgs,
        /// with no Results.
        /// </summary>
        private void OnInitFichierExcelRisqueCompleted(object state) {
            // With no subscriber the outcome is dropped, including any exception captured while
            // ending the call, so a failed InitFichierExcelRisqueAsync goes unnoticed unless a
            // handler is attached.
            if ((this.InitFichierExcelRisqueCompleted != null)) {
                // The cast relies on ClientBase.InvokeAsync posting an
                // InvokeAsyncCompletedEventArgs as the callback state; any other state object
                // would make it throw InvalidCastException.
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The sender is this client instance, so a handler shared by several clients can
                // tell which one finished.
                this.InitFichierExcelRisqueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// This overload passes a null user state, so handlers cannot tell overlapping calls apart
        /// by UserState.
        /// </summary>
        public void InitFichierExcelRisqueAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
            this.InitFichierExcelRisqueAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// userState is handed back unchanged as UserState in the completed event, which lets a
        /// caller match replies to requests when several calls overlap.
        /// </summary>
        public void InitFichierExcelRisqueAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
            // The three delegates are built on the first call and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginInitFichierExcelRisqueDelegate == null)) {
                this.onBeginInitFichierExcelRisqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginInitFichierExcelRisque);
            }
            if ((this.onEndInitFichierExcelRisqueDelegate == null)) {
                this.onEndInitFichierExcelRisqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndInitFichierExcelRisque);
            }
            // This SendOrPostCallback is what InvokeAsync posts once the End step has run,
            // carrying the outcome as its state.
            if ((this.onInitFichierExcelRisqueCompletedDelegate == null)) {
                this.onInitFichierExcelRisqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInitFichierExcelRisqueCompleted);
            }
            // The arguments travel as a positional array: credentials, then idTarification boxed
            // as a long. InvokeAsync returns without waiting, and the outcome arrives later
            // through InitFichierExcelRisqueCompleted.
            base.InvokeAsync(this.onBeginInitFichierExcelRisqueDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndInitFichierExcelRisqueDelegate, this.onInitFichierExcelRisqueCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no arguments and no reply payload. It waits for the service, and a
        /// fault or communication failure surfaces here as an exception.
        /// </summary>
        public void Reveil() {
            base.Channel.Reveil();
        }

        /// <summary>
        /// EditorBrowsable Advanced hides these Begin/End members from default IntelliSense lists.
        /// They expose the raw IAsyncResult pattern that the event-based methods are built on.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReveil(System.AsyncCallback callback, object asyncState) {
            // callback and asyncState go straight to the channel. Unlike the ReveilAsync path,
            // nothing here marshals the callback back to the caller's synchronization context.
            return base.Channel.BeginReveil(callback, asyncState);
        }

        /// <summary>
        /// EndReveil returns nothing but still has to be called with the IAsyncResult from
        /// BeginReveil, because that is where a fault or timeout is thrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReveil(System.IAsyncResult result) {
            base.Channel.EndReveil(result);
        }

        /// <summary>
        /// Adapter to InvokeAsync's BeginOperationDelegate signature. inValues is never read,
        /// because ReveilAsync passes null as its argument array.
        /// </summary>
        private System.IAsyncResult OnBeginReveil(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginReveil(callback, asyncState);
        }

        /// <summary>
        /// Ends the call so that any exception is raised and captured by InvokeAsync. It then
        /// returns null because Reveil has no result, which is why OnReveilCompleted builds event
        /// args without Results.
        /// </summary>
        private object[] OnEndReveil(System.IAsyncResult result) {
            this.EndReveil(result);
            return null;
        }

        /// <summary>
        /// Runs through the AsyncOperation that InvokeAsync created. The handler therefore runs on
        /// the synchronization context that was current when ReveilAsync was called, if there was
        /// one, for example a UI thread.
        /// </summary>
        private void OnReveilCompleted(object state) {
            if ((this.ReveilCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ReveilCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null user state.
        /// </summary>
        public void ReveilAsync() {
            this.ReveilAsync(null);
        }

        /// <summary>
        /// No argument array is built: InvokeAsync receives null for inValues, and OnBeginReveil
        /// ignores it.
        /// </summary>
        public void ReveilAsync(object userState) {
            if ((this.onBeginReveilDelegate == null)) {
                this.onBeginReveilDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginReveil);
            }
            if ((this.onEndReveilDelegate == null)) {
                this.onEndReveilDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndReveil);
            }
            if ((this.onReveilCompletedDelegate == null)) {
                this.onReveilCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReveilCompleted);
            }
            base.InvokeAsync(this.onBeginReveilDelegate, null, this.onEndReveilDelegate, this.onReveilCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns the service's bool answer for these credentials. Nothing is
        /// cached, so each call is a fresh round trip.
        /// </summary>
        public bool BddEstEnModeHd(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.BddEstEnModeHd(credentials);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBddEstEnModeHd(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBddEstEnModeHd(credentials, callback, asyncState);
        }

        /// <summary>
        /// Returns the bool from the reply tied to this IAsyncResult, or throws the fault the
        /// service sent for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndBddEstEnModeHd(System.IAsyncResult result) {
            return base.Channel.EndBddEstEnModeHd(result);
        }

        /// <summary>
        /// Unpacks the single argument that BddEstEnModeHdAsync placed at index 0, casting it back
        /// to Credentials, the type stored there.
        /// </summary>
        private System.IAsyncResult OnBeginBddEstEnModeHd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginBddEstEnModeHd(credentials, callback, asyncState);
        }

        /// <summary>
        /// Boxes the bool into a one-element array; BddEstEnModeHdCompletedEventArgs receives this
        /// array as e.Results, with the value at index 0.
        /// </summary>
        private object[] OnEndBddEstEnModeHd(System.IAsyncResult result) {
            bool retVal = this.EndBddEstEnModeHd(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Unlike the void operations, this passes e.Results to a typed event args class. When
        /// ending the call threw, e.Error carries that exception instead.
        /// </summary>
        private void OnBddEstEnModeHdCompleted(object state) {
            if ((this.BddEstEnModeHdCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.BddEstEnModeHdCompleted(this, new BddEstEnModeHdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void BddEstEnModeHdAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.BddEstEnModeHdAsync(credentials, null);
        }

        /// <summary>
        /// Wraps the credentials in a one-element array, which OnBeginBddEstEnModeHd reads back at
        /// index 0.
        /// </summary>
        public void BddEstEnModeHdAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginBddEstEnModeHdDelegate == null)) {
                this.onBeginBddEstEnModeHdDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginBddEstEnModeHd);
            }
            if ((this.onEndBddEstEnModeHdDelegate == null)) {
                this.onEndBddEstEnModeHdDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndBddEstEnModeHd);
            }
            if ((this.onBddEstEnModeHdCompletedDelegate == null)) {
                this.onBddEstEnModeHdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBddEstEnModeHdCompleted);
            }
            base.InvokeAsync(this.onBeginBddEstEnModeHdDelegate, new object[] {
                        credentials}, this.onEndBddEstEnModeHdDelegate, this.onBddEstEnModeHdCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the list of Vendeur objects the service sends for this concession code. The list
        /// and its items are deserialized from the reply, so editing them changes nothing on the
        /// service by itself.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Vendeur> GetListVendeursByCodeConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession) {
            return base.Channel.GetListVendeursByCodeConcession(credentials, codeConcession);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetListVendeursByCodeConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListVendeursByCodeConcession(credentials, codeConcession, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Vendeur> EndGetListVendeursByCodeConcession(System.IAsyncResult result) {
            return base.Channel.EndGetListVendeursByCodeConcession(result);
        }

        /// <summary>
        /// Reads credentials from index 0 and codeConcession from index 1, the order that
        /// GetListVendeursByCodeConcessionAsync builds. Swapping that order would make these casts
        /// throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetListVendeursByCodeConcession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeConcession = ((string)(inValues[1]));
            return this.BeginGetListVendeursByCodeConcession(credentials, codeConcession, callback, asyncState);
        }

        /// <summary>
        /// The list reference becomes the only element of the results array, which
        /// GetListVendeursByCodeConcessionCompletedEventArgs receives as e.Results.
        /// </summary>
        private object[] OnEndGetListVendeursByCodeConcession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Vendeur> retVal = this.EndGetListVendeursByCodeConcession(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The typed args are raised only if a handler is attached; otherwise the list is
        /// discarded, because the client keeps no copy.
        /// </summary>
        private void OnGetListVendeursByCodeConcessionCompleted(object state) {
            if ((this.GetListVendeursByCodeConcessionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListVendeursByCodeConcessionCompleted(this, new GetListVendeursByCodeConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void GetListVendeursByCodeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession) {
            this.GetListVendeursByCodeConcessionAsync(credentials, codeConcession, null);
        }

        public void GetListVendeursByCodeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession, object userState) {
            if ((this.onBeginGetListVendeursByCodeConcessionDelegate == null)) {
                this.onBeginGetListVendeursByCodeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetListVendeursByCodeConcession);
            }
            if ((this.onEndGetListVendeursByCodeConcessionDelegate == null)) {
                this.onEndGetListVendeursByCodeConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetListVendeursByCodeConcession);
            }
            if ((this.onGetListVendeursByCodeConcessionCompletedDelegate == null)) {
                this.onGetListVendeursByCodeConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListVendeursByCodeConcessionCompleted);
            }
            // The array order is credentials then codeConcession, which is exactly what
            // OnBeginGetListVendeursByCodeConcession unpacks.
            base.InvokeAsync(this.onBeginGetListVendeursByCodeConcessionDelegate, new object[] {
                        credentials,
                        codeConcession}, this.onEndGetListVendeursByCodeConcessionDelegate, this.onGetListVendeursByCodeConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the seller and returns the Vendeur from the service's reply. That is a separate
        /// deserialized object from the one passed in, so a caller that keeps the argument does not
        /// see the service's version of it.
        /// </summary>
        public Pribenia.Telefi.Bo.Tiers.Vendeur SaveVendeur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur) {
            return base.Channel.SaveVendeur(credentials, vendeur);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveVendeur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveVendeur(credentials, vendeur, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.Vendeur EndSaveVendeur(System.IAsyncResult result) {
            return base.Channel.EndSaveVendeur(result);
        }

        /// <summary>
        /// Restores credentials from index 0 and vendeur from index 1 of the array that
        /// SaveVendeurAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginSaveVendeur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tiers.Vendeur vendeur = ((Pribenia.Telefi.Bo.Tiers.Vendeur)(inValues[1]));
            return this.BeginSaveVendeur(credentials, vendeur, callback, asyncState);
        }

        /// <summary>
        /// The Vendeur returned by the service becomes element 0 of the results passed on to
        /// SaveVendeurCompletedEventArgs.
        /// </summary>
        private object[] OnEndSaveVendeur(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tiers.Vendeur retVal = this.EndSaveVendeur(result);
            return new object[] {
                    retVal};
        }

        private void OnSaveVendeurCompleted(object state) {
            if ((this.SaveVendeurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveVendeurCompleted(this, new SaveVendeurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveVendeurAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur) {
            this.SaveVendeurAsync(credentials, vendeur, null);
        }

        /// <summary>
        /// Caches the three SaveVendeur delegates on first use. The vendeur reference is placed in
        /// the argument array as is; it is not copied.
        /// </summary>
        public void SaveVendeurAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur, object userState) {
            if ((this.onBeginSaveVendeurDelegate == null)) {
                this.onBeginSaveVendeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginSaveVendeur);
            }
            if ((this.onEndSaveVendeurDelegate == null)) {
                this.onEndSaveVendeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndSaveVendeur);
            }
            if ((this.onSaveVendeurCompletedDelegate == null)) {
                this.onSaveVendeurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveVendeurCompleted);
            }
            base.InvokeAsync(this.onBeginSaveVendeurDelegate, new object[] {
                        credentials,
                        vendeur}, this.onEndSaveVendeurDelegate, this.onSaveVendeurCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes the seller identifier as an int together with the radiation date, and returns the
        /// Vendeur as the service sends it back.
        /// </summary>
        public Pribenia.Telefi.Bo.Tiers.Vendeur RadierVendeur(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation) {
            return base.Channel.RadierVendeur(credentials, idVendeur, dateRadiation);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRadierVendeur(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRadierVendeur(credentials, idVendeur, dateRadiation, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.Vendeur EndRadierVendeur(System.IAsyncResult result) {
            return base.Channel.EndRadierVendeur(result);
        }

        /// <summary>
        /// Worked trace: RadierVendeurAsync(c, 42, d) builds {c, 42, d}. Here inValues[1] is a
        /// boxed int that unboxes with (int), and inValues[2] is a boxed DateTime. Unboxing
        /// requires the exact type, so a long boxed at index 1 would throw InvalidCastException.
        /// This method and the array must stay in step.
        /// </summary>
        private System.IAsyncResult OnBeginRadierVendeur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            int idVendeur = ((int)(inValues[1]));
            System.DateTime dateRadiation = ((System.DateTime)(inValues[2]));
            return this.BeginRadierVendeur(credentials, idVendeur, dateRadiation, callback, asyncState);
        }

        /// <summary>
        /// The returned Vendeur becomes element 0 of the results handed to
        /// RadierVendeurCompletedEventArgs.
        /// </summary>
        private object[] OnEndRadierVendeur(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tiers.Vendeur retVal = this.EndRadierVendeur(result);
            return new object[] {
                    retVal};
        }

        private void OnRadierVendeurCompleted(object state) {
            if ((this.RadierVendeurCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.RadierVendeurCompleted(this, new RadierVendeurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RadierVendeurAsync(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation) {
            this.RadierVendeurAsync(credentials, idVendeur, dateRadiation, null);
        }

        /// <summary>
        /// The int and the DateTime are boxed into the argument array in this order: credentials,
        /// idVendeur, dateRadiation.
        /// </summary>
        public void RadierVendeurAsync(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation, object userState) {
            if ((this.onBeginRadierVendeurDelegate == null)) {
                this.onBeginRadierVendeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginRadierVendeur);
            }
            if ((this.onEndRadierVendeurDelegate == null)) {
                this.onEndRadierVendeurDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndRadierVendeur);
            }
            if ((this.onRadierVendeurCompletedDelegate == null)) {
                this.onRadierVendeurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRadierVendeurCompleted);
            }
            base.InvokeAsync(this.onBeginRadierVendeurDelegate, new object[] {
                        credentials,
                        idVendeur,
                        dateRadiation}, this.onEndRadierVendeurDelegate, this.onRadierVendeurCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the seller operations, the project identifier is a long. GetProjetByIdAsync boxes
        /// it as a long and OnBeginGetProjetById unboxes it as a long.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Projet GetProjetById(Pribenia.Telefi.Bo.Credentials credentials, long idProjet) {
            return base.Channel.GetProjetById(credentials, idProjet);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProjetById(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProjetById(credentials, idProjet, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Projet EndGetProjetById(System.IAsyncResult result) {
            return base.Channel.EndGetProjetById(result);
        }

        /// <summary>
        /// Unboxes idProjet with (long). GetProjetByIdAsync boxes a long parameter, so the types
        /// agree; an int boxed there would fail this cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetProjetById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idProjet = ((long)(inValues[1]));
            return this.BeginGetProjetById(credentials, idProjet, callback, asyncState);
        }

        private object[] OnEndGetProjetById(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Projet retVal = this.EndGetProjetById(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Hands e.Results, whose element 0 is the Projet from OnEndGetProjetById, to the typed
        /// args. e.Cancelled and e.UserState pass through unchanged.
        /// </summary>
        private void OnGetProjetByIdCompleted(object state) {
            if ((this.GetProjetByIdCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProjetByIdCompleted(this, new GetProjetByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void GetProjetByIdAsync(Pribenia.Telefi.Bo.Credentials credentials, long idProjet) {
            this.GetProjetByIdAsync(credentials, idProjet, null);
        }

        public void GetProjetByIdAsync(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, object userState) {
            if ((this.onBeginGetProjetByIdDelegate == null)) {
                this.onBeginGetProjetByIdDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetProjetById);
            }
            if ((this.onEndGetProjetByIdDelegate == null)) {
                this.onEndGetProjetByIdDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetProjetById);
            }
            if ((this.onGetProjetByIdCompletedDelegate == null)) {
                this.onGetProjetByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProjetByIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetProjetByIdDelegate, new object[] {
                        credentials,
                        idProjet}, this.onEndGetProjetByIdDelegate, this.onGetProjetByIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Fetches the targeting rules the service returns for these credentials. There is no
        /// filter argument; only the credentials are sent.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage> FindAllReglesGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.FindAllReglesGestionCiblage(credentials);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllReglesGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllReglesGestionCiblage(credentials, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage> EndFindAllReglesGestionCiblage(System.IAsyncResult result) {
            return base.Channel.EndFindAllReglesGestionCiblage(result);
        }

        /// <summary>
        /// Reads the sole argument from index 0 of the array that FindAllReglesGestionCiblageAsync
        /// built.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllReglesGestionCiblage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginFindAllReglesGestionCiblage(credentials, callback, asyncState);
        }

        /// <summary>
        /// Wraps the rule list as the only element of the results array.
        /// </summary>
        private object[] OnEndFindAllReglesGestionCiblage(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage> retVal = this.EndFindAllReglesGestionCiblage(result);
            return new object[] {
                    retVal};
        }

        private void OnFindAllReglesGestionCiblageCompleted(object state) {
            if ((this.FindAllReglesGestionCiblageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllReglesGestionCiblageCompleted(this, new FindAllReglesGestionCiblageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void FindAllReglesGestionCiblageAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.FindAllReglesGestionCiblageAsync(credentials, null);
        }

        public void FindAllReglesGestionCiblageAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginFindAllReglesGestionCiblageDelegate == null)) {
                this.onBeginFindAllReglesGestionCiblageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllReglesGestionCiblage);
            }
            if ((this.onEndFindAllReglesGestionCiblageDelegate == null)) {
                this.onEndFindAllReglesGestionCiblageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllReglesGestionCiblage);
            }
            if ((this.onFindAllReglesGestionCiblageCompletedDelegate == null)) {
                this.onFindAllReglesGestionCiblageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllReglesGestionCiblageCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllReglesGestionCiblageDelegate, new object[] {
                        credentials}, this.onEndFindAllReglesGestionCiblageDelegate, this.onFindAllReglesGestionCiblageCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the rule to the service and returns nothing. Success is signalled only by the
        /// absence of an exception.
        /// </summary>
        public void UpdateRegleGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc) {
            base.Channel.UpdateRegleGestionCiblage(credentials, rgc);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateRegleGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateRegleGestionCiblage(credentials, rgc, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateRegleGestionCiblage(System.IAsyncResult result) {
            base.Channel.EndUpdateRegleGestionCiblage(result);
        }

        /// <summary>
        /// Restores credentials from index 0 and rgc from index 1, matching the array that
        /// UpdateRegleGestionCiblageAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateRegleGestionCiblage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc = ((Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage)(inValues[1]));
            return this.BeginUpdateRegleGestionCiblage(credentials, rgc, callback, asyncState);
        }

        /// <summary>
        /// Ends the call so that a fault is thrown here and captured by InvokeAsync into e.Error.
        /// It then returns null because the operation has no result.
        /// </summary>
        private object[] OnEndUpdateRegleGestionCiblage(System.IAsyncResult result) {
            this.EndUpdateRegleGestionCiblage(result);
            return null;
        }

        /// <summary>
        /// Uses the untyped AsyncCompletedEventArgs, as the other void operations do; a handler
        /// checks e.Error to learn whether the update failed.
        /// </summary>
        private void OnUpdateRegleGestionCiblageCompleted(object state) {
            if ((this.UpdateRegleGestionCiblageCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateRegleGestionCiblageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdateRegleGestionCiblageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc) {
            this.UpdateRegleGestionCiblageAsync(credentials, rgc, null);
        }

        /// <summary>
        /// Same lazy delegate caching as the other XAsync methods. The rule object goes into the
        /// array by reference, after the credentials.
        /// </summary>
        public void UpdateRegleGestionCiblageAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc, object userState) {
            if ((this.onBeginUpdateRegleGestionCiblageDelegate == null)) {
                this.onBeginUpdateRegleGestionCiblageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginUpdateRegleGestionCiblage);
            }
            if ((this.onEndUpdateRegleGestionCiblageDelegate == null)) {
                this.onEndUpdateRegleGestionCiblageDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndUpdateRegleGestionCiblage);
            }
            if ((this.onUpdateRegleGestionCiblageCompletedDelegate == null)) {
                this.onUpdateRegleGestionCiblageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateRegleGestionCiblageCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateRegleGestionCiblageDelegate, new object[] {
                        credentials,
                        rgc}, this.onEndUpdateRegleGestionCiblageDelegate, this.onUpdateRegleGestionCiblageCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the status history list for the tariff identifier, which is passed as a long.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutHisto> FindAllStatutHistoByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            return base.Channel.FindAllStatutHistoByIdTarif(credentials, idTarif);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllStatutHistoByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllStatutHistoByIdTarif(credentials, idTarif, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutHisto> EndFindAllStatutHistoByIdTarif(System.IAsyncResult result) {
            return base.Channel.EndFindAllStatutHistoByIdTarif(result);
        }

        /// <summary>
        /// Unboxes idTarif as a long, matching the long that FindAllStatutHistoByIdTarifAsync
        /// boxes.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllStatutHistoByIdTarif(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            return this.BeginFindAllStatutHistoByIdTarif(credentials, idTarif, callback, asyncState);
        }

        /// <summary>
        /// The history list becomes element 0 of the results that
        /// FindAllStatutHistoByIdTarifCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndFindAllStatutHistoByIdTarif(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutHisto> retVal = this.EndFindAllStatutHistoByIdTarif(result);
            return new object[] {
                    retVal};
        }

        private void OnFindAllStatutHistoByIdTarifCompleted(object state) {
            if ((this.FindAllStatutHistoByIdTarifCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllStatutHistoByIdTarifCompleted(this, new FindAllStatutHistoByIdTarifCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void FindAllStatutHistoByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            this.FindAllStatutHistoByIdTarifAsync(credentials, idTarif, null);
        }

        /// <summary>
        /// The array order, credentials then idTarif, is what OnBeginFindAllStatutHistoByIdTarif
        /// reads back by index.
        /// </summary>
        public void FindAllStatutHistoByIdTarifAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, object userState) {
            if ((this.onBeginFindAllStatutHistoByIdTarifDelegate == null)) {
                this.onBeginFindAllStatutHistoByIdTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllStatutHistoByIdTarif);
            }
            if ((this.onEndFindAllStatutHistoByIdTarifDelegate == null)) {
                this.onEndFindAllStatutHistoByIdTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllStatutHistoByIdTarif);
            }
            if ((this.onFindAllStatutHistoByIdTarifCompletedDelegate == null)) {
                this.onFindAllStatutHistoByIdTarifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllStatutHistoByIdTarifCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllStatutHistoByIdTarifDelegate, new object[] {
                        credentials,
                        idTarif}, this.onEndFindAllStatutHistoByIdTarifDelegate, this.onFindAllStatutHistoByIdTarifCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no reply payload. It waits for the service and reports failure only
        /// by throwing.
        /// </summary>
        public void AnticiperPrecoAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire) {
            base.Channel.AnticiperPrecoAffaire(credentials, affaire);
        }
    }
}
