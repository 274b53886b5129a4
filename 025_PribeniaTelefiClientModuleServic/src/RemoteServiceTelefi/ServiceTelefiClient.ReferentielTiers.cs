namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System.Diagnostics;
    using System;
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Starts the Reseaux lookup without blocking and reports through the completed event. The
        /// operation takes no input, so null goes in place of the argument array and its begin
        /// handler must not index into it.
        /// </summary>
        public void FindAllReseauxAsync(object userState) {
            // Each of the three delegates is built on the first call and kept on this client
            // instance, so later calls reuse it instead of allocating new ones.
            if ((this.onBeginFindAllReseauxDelegate == null)) {
                this.onBeginFindAllReseauxDelegate = new BeginOperationDelegate(this.OnBeginFindAllReseaux);
            }
            if ((this.onEndFindAllReseauxDelegate == null)) {
                this.onEndFindAllReseauxDelegate = new EndOperationDelegate(this.OnEndFindAllReseaux);
            }
            if ((this.onFindAllReseauxCompletedDelegate == null)) {
                this.onFindAllReseauxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllReseauxCompleted);
            }
            // InvokeAsync runs the begin delegate, then the end delegate when the reply arrives,
            // then posts the completion callback to the synchronization context that was current
            // when this method was called. On a UI thread the completed handler therefore runs on
            // that thread.
            base.InvokeAsync(this.onBeginFindAllReseauxDelegate, null, this.onEndFindAllReseauxDelegate, this.onFindAllReseauxCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Fault and communication exceptions
        /// from the channel reach the caller unchanged. langIso is forwarded as given, null
        /// included, and the choice of language is left to the service.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> FindAllSecteur(string langIso) {
            return base.Channel.FindAllSecteur(langIso);
        }
        
        /// <summary>
        /// Begin/End pair for callers using the IAsyncResult pattern directly. The attribute hides
        /// it from the default editor listing in favour of FindAllSecteurAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSecteur(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSecteur(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// result must be the IAsyncResult returned by BeginFindAllSecteur on this same client. Any
        /// error raised by the call is thrown here, not in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> EndFindAllSecteur(System.IAsyncResult result) {
            return base.Channel.EndFindAllSecteur(result);
        }
        
        /// <summary>
        /// Adapter with the shape InvokeAsync expects. Index 0 must match the slot where
        /// FindAllSecteurAsync puts langIso in the argument array, or the cast fails or sends the
        /// wrong value.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSecteur(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null langIso passes this cast and is sent as null.
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllSecteur(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the typed list in a one-element array because InvokeAsync only carries untyped
        /// results. It becomes Results in the completed event args, with the list at index 0.
        /// </summary>
        private object[] OnEndFindAllSecteur(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> retVal = this.EndFindAllSecteur(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the posted context once the call has finished. With no subscriber, the result
        /// and any error are dropped without notice.
        /// </summary>
        private void OnFindAllSecteurCompleted(object state) {
            if ((this.FindAllSecteurCompleted != null)) {
                // InvokeAsync always passes its own completed-event args as the state, so this
                // cast matches the callback wired in FindAllSecteurAsync.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Errors from the end delegate arrive here in Error instead of being thrown.
                // Handlers should check Error and Cancelled before reading the result.
                this.FindAllSecteurCompleted(this, new FindAllSecteurCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same call with a null userState. A handler then cannot tell this call apart from other
        /// pending FindAllSecteur calls on this client.
        /// </summary>
        public void FindAllSecteurAsync(string langIso) {
            this.FindAllSecteurAsync(langIso, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the event args. Use a distinct value per call when
        /// several FindAllSecteur requests may be in flight, because they all raise the same event.
        /// </summary>
        public void FindAllSecteurAsync(string langIso, object userState) {
            if ((this.onBeginFindAllSecteurDelegate == null)) {
                this.onBeginFindAllSecteurDelegate = new BeginOperationDelegate(this.OnBeginFindAllSecteur);
            }
            if ((this.onEndFindAllSecteurDelegate == null)) {
                this.onEndFindAllSecteurDelegate = new EndOperationDelegate(this.OnEndFindAllSecteur);
            }
            if ((this.onFindAllSecteurCompletedDelegate == null)) {
                this.onFindAllSecteurCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSecteurCompleted);
            }
            // The argument array order must match what OnBeginFindAllSecteur reads: langIso at
            // index 0.
            base.InvokeAsync(this.onBeginFindAllSecteurDelegate, new object[] {
                        langIso}, this.onEndFindAllSecteurDelegate, this.onFindAllSecteurCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns code/label pairs of the general CodeLibelle type, not a type from the Tiers
        /// namespace like the other lookups here. It blocks until the reply.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllService(string langIso) {
            return base.Channel.FindAllService(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllService(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllService(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> EndFindAllService(System.IAsyncResult result) {
            return base.Channel.EndFindAllService(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0, the slot FindAllServiceAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllService(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllService(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> retVal = this.EndFindAllService(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The cast and null check follow the same rules as the Secteur callback. Without a
        /// FindAllServiceCompleted subscriber the outcome is lost.
        /// </summary>
        private void OnFindAllServiceCompleted(object state) {
            if ((this.FindAllServiceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllServiceCompleted(this, new FindAllServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllServiceAsync(string langIso) {
            this.FindAllServiceAsync(langIso, null);
        }
        
        /// <summary>
        /// Reuses its cached delegates. The completed event fires on the context captured at this
        /// call, and userState is echoed back for matching.
        /// </summary>
        public void FindAllServiceAsync(string langIso, object userState) {
            if ((this.onBeginFindAllServiceDelegate == null)) {
                this.onBeginFindAllServiceDelegate = new BeginOperationDelegate(this.OnBeginFindAllService);
            }
            if ((this.onEndFindAllServiceDelegate == null)) {
                this.onEndFindAllServiceDelegate = new EndOperationDelegate(this.OnEndFindAllService);
            }
            if ((this.onFindAllServiceCompletedDelegate == null)) {
                this.onFindAllServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllServiceCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllServiceDelegate, new object[] {
                        langIso}, this.onEndFindAllServiceDelegate, this.onFindAllServiceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the professions for langIso. Channel exceptions propagate to the
        /// caller.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> FindAllProfession(string langIso) {
            return base.Channel.FindAllProfession(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllProfession(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllProfession(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> EndFindAllProfession(System.IAsyncResult result) {
            return base.Channel.EndFindAllProfession(result);
        }
        
        /// <summary>
        /// The argument slot order is shared with FindAllProfessionAsync, where langIso is element
        /// 0.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllProfession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllProfession(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllProfession(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> retVal = this.EndFindAllProfession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Errors reach the handler through Error and are not thrown here.
        /// </summary>
        private void OnFindAllProfessionCompleted(object state) {
            if ((this.FindAllProfessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllProfessionCompleted(this, new FindAllProfessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllProfessionAsync(string langIso) {
            this.FindAllProfessionAsync(langIso, null);
        }
        
        /// <summary>
        /// Each call raises the same FindAllProfessionCompleted event. Pass a userState to tell
        /// overlapping calls apart.
        /// </summary>
        public void FindAllProfessionAsync(string langIso, object userState) {
            if ((this.onBeginFindAllProfessionDelegate == null)) {
                this.onBeginFindAllProfessionDelegate = new BeginOperationDelegate(this.OnBeginFindAllProfession);
            }
            if ((this.onEndFindAllProfessionDelegate == null)) {
                this.onEndFindAllProfessionDelegate = new EndOperationDelegate(this.OnEndFindAllProfession);
            }
            if ((this.onFindAllProfessionCompletedDelegate == null)) {
                this.onFindAllProfessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllProfessionCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllProfessionDelegate, new object[] {
                        langIso}, this.onEndFindAllProfessionDelegate, this.onFindAllProfessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the TypeRevenu list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRevenu> FindAllTypeRevenu(string langIso) {
            return base.Channel.FindAllTypeRevenu(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeRevenu(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTypeRevenu(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRevenu> EndFindAllTypeRevenu(System.IAsyncResult result) {
            return base.Channel.EndFindAllTypeRevenu(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllTypeRevenuAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTypeRevenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeRevenu(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTypeRevenu(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRevenu> retVal = this.EndFindAllTypeRevenu(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllTypeRevenuCompleted(object state) {
            if ((this.FindAllTypeRevenuCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeRevenuCompleted(this, new FindAllTypeRevenuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllTypeRevenuAsync(string langIso) {
            this.FindAllTypeRevenuAsync(langIso, null);
        }
        
        /// <summary>
        /// Delegates are created once per instance. Completion is posted to the context current at
        /// this call.
        /// </summary>
        public void FindAllTypeRevenuAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeRevenuDelegate == null)) {
                this.onBeginFindAllTypeRevenuDelegate = new BeginOperationDelegate(this.OnBeginFindAllTypeRevenu);
            }
            if ((this.onEndFindAllTypeRevenuDelegate == null)) {
                this.onEndFindAllTypeRevenuDelegate = new EndOperationDelegate(this.OnEndFindAllTypeRevenu);
            }
            if ((this.onFindAllTypeRevenuCompletedDelegate == null)) {
                this.onFindAllTypeRevenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeRevenuCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllTypeRevenuDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeRevenuDelegate, this.onFindAllTypeRevenuCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the TypeCharge list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> FindAllTypeCharge(string langIso) {
            return base.Channel.FindAllTypeCharge(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTypeCharge(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTypeCharge(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> EndFindAllTypeCharge(System.IAsyncResult result) {
            return base.Channel.EndFindAllTypeCharge(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllTypeChargeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTypeCharge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTypeCharge(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTypeCharge(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> retVal = this.EndFindAllTypeCharge(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllTypeChargeCompleted(object state) {
            if ((this.FindAllTypeChargeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTypeChargeCompleted(this, new FindAllTypeChargeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllTypeChargeAsync(string langIso) {
            this.FindAllTypeChargeAsync(langIso, null);
        }
        
        /// <summary>
        /// userState is returned as is in FindAllTypeChargeCompleted, so overlapping calls can be
        /// matched to their results.
        /// </summary>
        public void FindAllTypeChargeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTypeChargeDelegate == null)) {
                this.onBeginFindAllTypeChargeDelegate = new BeginOperationDelegate(this.OnBeginFindAllTypeCharge);
            }
            if ((this.onEndFindAllTypeChargeDelegate == null)) {
                this.onEndFindAllTypeChargeDelegate = new EndOperationDelegate(this.OnEndFindAllTypeCharge);
            }
            if ((this.onFindAllTypeChargeCompletedDelegate == null)) {
                this.onFindAllTypeChargeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTypeChargeCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllTypeChargeDelegate, new object[] {
                        langIso}, this.onEndFindAllTypeChargeDelegate, this.onFindAllTypeChargeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns TrancheAgeMarche items, although the operation is named FindAllTrancheAge. Keep
        /// that in mind when renaming the type or the method.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> FindAllTrancheAge(string langIso) {
            return base.Channel.FindAllTrancheAge(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllTrancheAge(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllTrancheAge(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> EndFindAllTrancheAge(System.IAsyncResult result) {
            return base.Channel.EndFindAllTrancheAge(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllTrancheAgeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllTrancheAge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllTrancheAge(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllTrancheAge(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> retVal = this.EndFindAllTrancheAge(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllTrancheAgeCompleted(object state) {
            if ((this.FindAllTrancheAgeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllTrancheAgeCompleted(this, new FindAllTrancheAgeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllTrancheAgeAsync(string langIso) {
            this.FindAllTrancheAgeAsync(langIso, null);
        }
        
        public void FindAllTrancheAgeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllTrancheAgeDelegate == null)) {
                this.onBeginFindAllTrancheAgeDelegate = new BeginOperationDelegate(this.OnBeginFindAllTrancheAge);
            }
            if ((this.onEndFindAllTrancheAgeDelegate == null)) {
                this.onEndFindAllTrancheAgeDelegate = new EndOperationDelegate(this.OnEndFindAllTrancheAge);
            }
            if ((this.onFindAllTrancheAgeCompletedDelegate == null)) {
                this.onFindAllTrancheAgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllTrancheAgeCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllTrancheAgeDelegate, new object[] {
                        langIso}, this.onEndFindAllTrancheAgeDelegate, this.onFindAllTrancheAgeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the ContratTravail list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> FindAllContratTravail(string langIso) {
            return base.Channel.FindAllContratTravail(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllContratTravail(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllContratTravail(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> EndFindAllContratTravail(System.IAsyncResult result) {
            return base.Channel.EndFindAllContratTravail(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllContratTravailAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllContratTravail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllContratTravail(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllContratTravail(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> retVal = this.EndFindAllContratTravail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllContratTravailCompleted(object state) {
            if ((this.FindAllContratTravailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllContratTravailCompleted(this, new FindAllContratTravailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllContratTravailAsync(string langIso) {
            this.FindAllContratTravailAsync(langIso, null);
        }
        
        public void FindAllContratTravailAsync(string langIso, object userState) {
            if ((this.onBeginFindAllContratTravailDelegate == null)) {
                this.onBeginFindAllContratTravailDelegate = new BeginOperationDelegate(this.OnBeginFindAllContratTravail);
            }
            if ((this.onEndFindAllContratTravailDelegate == null)) {
                this.onEndFindAllContratTravailDelegate = new EndOperationDelegate(this.OnEndFindAllContratTravail);
            }
            if ((this.onFindAllContratTravailCompletedDelegate == null)) {
                this.onFindAllContratTravailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllContratTravailCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllContratTravailDelegate, new object[] {
                        langIso}, this.onEndFindAllContratTravailDelegate, this.onFindAllContratTravailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the SituationFamiliale list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> FindAllSituationFamiliale(string langIso) {
            return base.Channel.FindAllSituationFamiliale(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSituationFamiliale(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSituationFamiliale(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> EndFindAllSituationFamiliale(System.IAsyncResult result) {
            return base.Channel.EndFindAllSituationFamiliale(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllSituationFamilialeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSituationFamiliale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllSituationFamiliale(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllSituationFamiliale(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> retVal = this.EndFindAllSituationFamiliale(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllSituationFamilialeCompleted(object state) {
            if ((this.FindAllSituationFamilialeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllSituationFamilialeCompleted(this, new FindAllSituationFamilialeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllSituationFamilialeAsync(string langIso) {
            this.FindAllSituationFamilialeAsync(langIso, null);
        }
        
        public void FindAllSituationFamilialeAsync(string langIso, object userState) {
            if ((this.onBeginFindAllSituationFamilialeDelegate == null)) {
                this.onBeginFindAllSituationFamilialeDelegate = new BeginOperationDelegate(this.OnBeginFindAllSituationFamiliale);
            }
            if ((this.onEndFindAllSituationFamilialeDelegate == null)) {
                this.onEndFindAllSituationFamilialeDelegate = new EndOperationDelegate(this.OnEndFindAllSituationFamiliale);
            }
            if ((this.onFindAllSituationFamilialeCompletedDelegate == null)) {
                this.onFindAllSituationFamilialeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSituationFamilialeCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllSituationFamilialeDelegate, new object[] {
                        langIso}, this.onEndFindAllSituationFamilialeDelegate, this.onFindAllSituationFamilialeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the SituationImmo list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> FindAllSituationImmo(string langIso) {
            return base.Channel.FindAllSituationImmo(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllSituationImmo(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllSituationImmo(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> EndFindAllSituationImmo(System.IAsyncResult result) {
            return base.Channel.EndFindAllSituationImmo(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllSituationImmoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllSituationImmo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllSituationImmo(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllSituationImmo(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> retVal = this.EndFindAllSituationImmo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllSituationImmoCompleted(object state) {
            if ((this.FindAllSituationImmoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllSituationImmoCompleted(this, new FindAllSituationImmoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllSituationImmoAsync(string langIso) {
            this.FindAllSituationImmoAsync(langIso, null);
        }
        
        public void FindAllSituationImmoAsync(string langIso, object userState) {
            if ((this.onBeginFindAllSituationImmoDelegate == null)) {
                this.onBeginFindAllSituationImmoDelegate = new BeginOperationDelegate(this.OnBeginFindAllSituationImmo);
            }
            if ((this.onEndFindAllSituationImmoDelegate == null)) {
                this.onEndFindAllSituationImmoDelegate = new EndOperationDelegate(this.OnEndFindAllSituationImmo);
            }
            if ((this.onFindAllSituationImmoCompletedDelegate == null)) {
                this.onFindAllSituationImmoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllSituationImmoCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllSituationImmoDelegate, new object[] {
                        langIso}, this.onEndFindAllSituationImmoDelegate, this.onFindAllSituationImmoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking lookup of the FormeJuridique list for langIso.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> FindAllFormeJuridique(string langIso) {
            return base.Channel.FindAllFormeJuridique(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllFormeJuridique(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllFormeJuridique(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> EndFindAllFormeJuridique(System.IAsyncResult result) {
            return base.Channel.EndFindAllFormeJuridique(result);
        }
        
        /// <summary>
        /// Index 0 is langIso, as placed by FindAllFormeJuridiqueAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllFormeJuridique(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllFormeJuridique(langIso, callback, asyncState);
        }
        
        private object[] OnEndFindAllFormeJuridique(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> retVal = this.EndFindAllFormeJuridique(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a FindAllFormeJuridiqueCompleted subscriber, both result and error are
        /// discarded.
        /// </summary>
        private void OnFindAllFormeJuridiqueCompleted(object state) {
            if ((this.FindAllFormeJuridiqueCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindAllFormeJuridiqueCompleted(this, new FindAllFormeJuridiqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllFormeJuridiqueAsync(string langIso) {
            this.FindAllFormeJuridiqueAsync(langIso, null);
        }
        
        public void FindAllFormeJuridiqueAsync(string langIso, object userState) {
            if ((this.onBeginFindAllFormeJuridiqueDelegate == null)) {
                this.onBeginFindAllFormeJuridiqueDelegate = new BeginOperationDelegate(this.OnBeginFindAllFormeJuridique);
            }
            if ((this.onEndFindAllFormeJuridiqueDelegate == null)) {
                this.onEndFindAllFormeJuridiqueDelegate = new EndOperationDelegate(this.OnEndFindAllFormeJuridique);
            }
            if ((this.onFindAllFormeJuridiqueCompletedDelegate == null)) {
                this.onFindAllFormeJuridiqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllFormeJuridiqueCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllFormeJuridiqueDelegate, new object[] {
                        langIso}, this.onEndFindAllFormeJuridiqueDelegate, this.onFindAllFormeJuridiqueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other lookups in this file, this takes no language argument, so the same bank
        /// codes come back whatever the caller's language.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> FindAllCodeBanque() {
            return base.Channel.FindAllCodeBanque();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllCodeBanque(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllCodeBanque(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> EndFindAllCodeBanque(System.IAsyncResult result) {
            return base.Channel.EndFindAllCodeBanque(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation takes no arguments. Callers going through
        /// InvokeAsync may pass null for it, as FindAllReseauxAsync does.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllCodeBanque(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllCodeBanque(callback, asyncState);
        }
        
        /// <summary>
        /// Same single-element wrapping as the other end adapters. The list is at index 0 of the
        /// returned array.
        /// </summary>
        private object[] OnEndFindAllCodeBanque(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> retVal = this.EndFindAllCodeBanque(result);
            return new object[] {
                    retVal};
        }
    }
}
