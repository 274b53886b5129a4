namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAnticiperPrecoAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAnticiperPrecoAffaire(credentials, affaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAnticiperPrecoAffaire(System.IAsyncResult result) {
            base.Channel.EndAnticiperPrecoAffaire(result);
        }
        
        private System.IAsyncResult OnBeginAnticiperPrecoAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire = ((Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne)(inValues[1]));
            return this.BeginAnticiperPrecoAffaire(credentials, affaire, callback, asyncState);
        }
        
        private object[] OnEndAnticiperPrecoAffaire(System.IAsyncResult result) {
            this.EndAnticiperPrecoAffaire(result);
            return null;
        }
        
        private void OnAnticiperPrecoAffaireCompleted(object state) {
            if ((this.AnticiperPrecoAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AnticiperPrecoAffaireCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AnticiperPrecoAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire) {
            this.AnticiperPrecoAffaireAsync(credentials, affaire, null);
        }
        
        public void AnticiperPrecoAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, object userState) {
            if ((this.onBeginAnticiperPrecoAffaireDelegate == null)) {
                this.onBeginAnticiperPrecoAffaireDelegate = new BeginOperationDelegate(this.OnBeginAnticiperPrecoAffaire);
            }
            if ((this.onEndAnticiperPrecoAffaireDelegate == null)) {
                this.onEndAnticiperPrecoAffaireDelegate = new EndOperationDelegate(this.OnEndAnticiperPrecoAffaire);
            }
            if ((this.onAnticiperPrecoAffaireCompletedDelegate == null)) {
                this.onAnticiperPrecoAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAnticiperPrecoAffaireCompleted);
            }
            base.InvokeAsync(this.onBeginAnticiperPrecoAffaireDelegate, new object[] {
                        credentials,
                        affaire}, this.onEndAnticiperPrecoAffaireDelegate, this.onAnticiperPrecoAffaireCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.Tarification.Integration.RetourDemandeIntegration IntegrerAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire) {
            return base.Channel.IntegrerAffaire(credentials, affaire);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIntegrerAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIntegrerAffaire(credentials, affaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Integration.RetourDemandeIntegration EndIntegrerAffaire(System.IAsyncResult result) {
            return base.Channel.EndIntegrerAffaire(result);
        }
        
        private System.IAsyncResult OnBeginIntegrerAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire = ((Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne)(inValues[1]));
            return this.BeginIntegrerAffaire(credentials, affaire, callback, asyncState);
        }
        
        private object[] OnEndIntegrerAffaire(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tarification.Integration.RetourDemandeIntegration retVal = this.EndIntegrerAffaire(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIntegrerAffaireCompleted(object state) {
            if ((this.IntegrerAffaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.IntegrerAffaireCompleted(this, new IntegrerAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IntegrerAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire) {
            this.IntegrerAffaireAsync(credentials, affaire, null);
        }
        
        public void IntegrerAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, object userState) {
            if ((this.onBeginIntegrerAffaireDelegate == null)) {
                this.onBeginIntegrerAffaireDelegate = new BeginOperationDelegate(this.OnBeginIntegrerAffaire);
            }
            if ((this.onEndIntegrerAffaireDelegate == null)) {
                this.onEndIntegrerAffaireDelegate = new EndOperationDelegate(this.OnEndIntegrerAffaire);
            }
            if ((this.onIntegrerAffaireCompletedDelegate == null)) {
                this.onIntegrerAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIntegrerAffaireCompleted);
            }
            base.InvokeAsync(this.onBeginIntegrerAffaireDelegate, new object[] {
                        credentials,
                        affaire}, this.onEndIntegrerAffaireDelegate, this.onIntegrerAffaireCompletedDelegate, userState);
        }
        
        public void InvaliderSE(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            base.Channel.InvaliderSE(credentials, idTarif);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInvaliderSE(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInvaliderSE(credentials, idTarif, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndInvaliderSE(System.IAsyncResult result) {
            base.Channel.EndInvaliderSE(result);
        }
        
        private System.IAsyncResult OnBeginInvaliderSE(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            return this.BeginInvaliderSE(credentials, idTarif, callback, asyncState);
        }
        
        private object[] OnEndInvaliderSE(System.IAsyncResult result) {
            this.EndInvaliderSE(result);
            return null;
        }
        
        private void OnInvaliderSECompleted(object state) {
            if ((this.InvaliderSECompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.InvaliderSECompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InvaliderSEAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            this.InvaliderSEAsync(credentials, idTarif, null);
        }
        
        public void InvaliderSEAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, object userState) {
            if ((this.onBeginInvaliderSEDelegate == null)) {
                this.onBeginInvaliderSEDelegate = new BeginOperationDelegate(this.OnBeginInvaliderSE);
            }
            if ((this.onEndInvaliderSEDelegate == null)) {
                this.onEndInvaliderSEDelegate = new EndOperationDelegate(this.OnEndInvaliderSE);
            }
            if ((this.onInvaliderSECompletedDelegate == null)) {
                this.onInvaliderSECompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInvaliderSECompleted);
            }
            base.InvokeAsync(this.onBeginInvaliderSEDelegate, new object[] {
                        credentials,
                        idTarif}, this.onEndInvaliderSEDelegate, this.onInvaliderSECompletedDelegate, userState);
        }
        
        public void ValiderIntegration(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation) {
            base.Channel.ValiderIntegration(confirmation);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValiderIntegration(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValiderIntegration(confirmation, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndValiderIntegration(System.IAsyncResult result) {
            base.Channel.EndValiderIntegration(result);
        }
        
        private System.IAsyncResult OnBeginValiderIntegration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation = ((Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire)(inValues[0]));
            return this.BeginValiderIntegration(confirmation, callback, asyncState);
        }
        
        private object[] OnEndValiderIntegration(System.IAsyncResult result) {
            this.EndValiderIntegration(result);
            return null;
        }
        
        private void OnValiderIntegrationCompleted(object state) {
            if ((this.ValiderIntegrationCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ValiderIntegrationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValiderIntegrationAsync(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation) {
            this.ValiderIntegrationAsync(confirmation, null);
        }
        
        public void ValiderIntegrationAsync(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation, object userState) {
            if ((this.onBeginValiderIntegrationDelegate == null)) {
                this.onBeginValiderIntegrationDelegate = new BeginOperationDelegate(this.OnBeginValiderIntegration);
            }
            if ((this.onEndValiderIntegrationDelegate == null)) {
                this.onEndValiderIntegrationDelegate = new EndOperationDelegate(this.OnEndValiderIntegration);
            }
            if ((this.onValiderIntegrationCompletedDelegate == null)) {
                this.onValiderIntegrationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValiderIntegrationCompleted);
            }
            base.InvokeAsync(this.onBeginValiderIntegrationDelegate, new object[] {
                        confirmation}, this.onEndValiderIntegrationDelegate, this.onValiderIntegrationCompletedDelegate, userState);
        }
        
        public void AnnulerDernierMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            base.Channel.AnnulerDernierMandat(credentials, idTarif);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAnnulerDernierMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAnnulerDernierMandat(credentials, idTarif, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAnnulerDernierMandat(System.IAsyncResult result) {
            base.Channel.EndAnnulerDernierMandat(result);
        }
        
        private System.IAsyncResult OnBeginAnnulerDernierMandat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            return this.BeginAnnulerDernierMandat(credentials, idTarif, callback, asyncState);
        }
        
        private object[] OnEndAnnulerDernierMandat(System.IAsyncResult result) {
            this.EndAnnulerDernierMandat(result);
            return null;
        }
        
        private void OnAnnulerDernierMandatCompleted(object state) {
            if ((this.AnnulerDernierMandatCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AnnulerDernierMandatCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AnnulerDernierMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif) {
            this.AnnulerDernierMandatAsync(credentials, idTarif, null);
        }
        
        public void AnnulerDernierMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, object userState) {
            if ((this.onBeginAnnulerDernierMandatDelegate == null)) {
                this.onBeginAnnulerDernierMandatDelegate = new BeginOperationDelegate(this.OnBeginAnnulerDernierMandat);
            }
            if ((this.onEndAnnulerDernierMandatDelegate == null)) {
                this.onEndAnnulerDernierMandatDelegate = new EndOperationDelegate(this.OnEndAnnulerDernierMandat);
            }
            if ((this.onAnnulerDernierMandatCompletedDelegate == null)) {
                this.onAnnulerDernierMandatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAnnulerDernierMandatCompleted);
            }
            base.InvokeAsync(this.onBeginAnnulerDernierMandatDelegate, new object[] {
                        credentials,
                        idTarif}, this.onEndAnnulerDernierMandatDelegate, this.onAnnulerDernierMandatCompletedDelegate, userState);
        }
        
        public void SignerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature) {
            base.Channel.SignerMandat(credentials, idTarif, dateSignature);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSignerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignerMandat(credentials, idTarif, dateSignature, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSignerMandat(System.IAsyncResult result) {
            base.Channel.EndSignerMandat(result);
        }
        
        private System.IAsyncResult OnBeginSignerMandat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            System.DateTime dateSignature = ((System.DateTime)(inValues[2]));
            return this.BeginSignerMandat(credentials, idTarif, dateSignature, callback, asyncState);
        }
        
        private object[] OnEndSignerMandat(System.IAsyncResult result) {
            this.EndSignerMandat(result);
            return null;
        }
        
        private void OnSignerMandatCompleted(object state) {
            if ((this.SignerMandatCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SignerMandatCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SignerMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature) {
            this.SignerMandatAsync(credentials, idTarif, dateSignature, null);
        }
        
        public void SignerMandatAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature, object userState) {
            if ((this.onBeginSignerMandatDelegate == null)) {
                this.onBeginSignerMandatDelegate = new BeginOperationDelegate(this.OnBeginSignerMandat);
            }
            if ((this.onEndSignerMandatDelegate == null)) {
                this.onEndSignerMandatDelegate = new EndOperationDelegate(this.OnEndSignerMandat);
            }
            if ((this.onSignerMandatCompletedDelegate == null)) {
                this.onSignerMandatCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignerMandatCompleted);
            }
            base.InvokeAsync(this.onBeginSignerMandatDelegate, new object[] {
                        credentials,
                        idTarif,
                        dateSignature}, this.onEndSignerMandatDelegate, this.onSignerMandatCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.Tiers.BIC FindBic(string code) {
            return base.Channel.FindBic(code);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindBic(string code, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindBic(code, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.BIC EndFindBic(System.IAsyncResult result) {
            return base.Channel.EndFindBic(result);
        }
        
        private System.IAsyncResult OnBeginFindBic(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string code = ((string)(inValues[0]));
            return this.BeginFindBic(code, callback, asyncState);
        }
        
        private object[] OnEndFindBic(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tiers.BIC retVal = this.EndFindBic(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindBicCompleted(object state) {
            if ((this.FindBicCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindBicCompleted(this, new FindBicCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindBicAsync(string code) {
            this.FindBicAsync(code, null);
        }
        
        public void FindBicAsync(string code, object userState) {
            if ((this.onBeginFindBicDelegate == null)) {
                this.onBeginFindBicDelegate = new BeginOperationDelegate(this.OnBeginFindBic);
            }
            if ((this.onEndFindBicDelegate == null)) {
                this.onEndFindBicDelegate = new EndOperationDelegate(this.OnEndFindBic);
            }
            if ((this.onFindBicCompletedDelegate == null)) {
                this.onFindBicCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindBicCompleted);
            }
            base.InvokeAsync(this.onBeginFindBicDelegate, new object[] {
                        code}, this.onEndFindBicDelegate, this.onFindBicCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> FindAllBanquesCourantes() {
            return base.Channel.FindAllBanquesCourantes();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllBanquesCourantes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllBanquesCourantes(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> EndFindAllBanquesCourantes(System.IAsyncResult result) {
            return base.Channel.EndFindAllBanquesCourantes(result);
        }
        
        private System.IAsyncResult OnBeginFindAllBanquesCourantes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFindAllBanquesCourantes(callback, asyncState);
        }
        
        private object[] OnEndFindAllBanquesCourantes(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> retVal = this.EndFindAllBanquesCourantes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindAllBanquesCourantesCompleted(object state) {
            if ((this.FindAllBanquesCourantesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllBanquesCourantesCompleted(this, new FindAllBanquesCourantesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindAllBanquesCourantesAsync() {
            this.FindAllBanquesCourantesAsync(null);
        }
        
        public void FindAllBanquesCourantesAsync(object userState) {
            if ((this.onBeginFindAllBanquesCourantesDelegate == null)) {
                this.onBeginFindAllBanquesCourantesDelegate = new BeginOperationDelegate(this.OnBeginFindAllBanquesCourantes);
            }
            if ((this.onEndFindAllBanquesCourantesDelegate == null)) {
                this.onEndFindAllBanquesCourantesDelegate = new EndOperationDelegate(this.OnEndFindAllBanquesCourantes);
            }
            if ((this.onFindAllBanquesCourantesCompletedDelegate == null)) {
                this.onFindAllBanquesCourantesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllBanquesCourantesCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllBanquesCourantesDelegate, null, this.onEndFindAllBanquesCourantesDelegate, this.onFindAllBanquesCourantesCompletedDelegate, userState);
        }
        
        public Pribenia.Telefi.Bo.Tiers.BIC FindBicFromCodeBanque(string codeBanque) {
            return base.Channel.FindBicFromCodeBanque(codeBanque);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindBicFromCodeBanque(string codeBanque, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindBicFromCodeBanque(codeBanque, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tiers.BIC EndFindBicFromCodeBanque(System.IAsyncResult result) {
            return base.Channel.EndFindBicFromCodeBanque(result);
        }
        
        private System.IAsyncResult OnBeginFindBicFromCodeBanque(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeBanque = ((string)(inValues[0]));
            return this.BeginFindBicFromCodeBanque(codeBanque, callback, asyncState);
        }
        
        private object[] OnEndFindBicFromCodeBanque(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Tiers.BIC retVal = this.EndFindBicFromCodeBanque(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFindBicFromCodeBanqueCompleted(object state) {
            if ((this.FindBicFromCodeBanqueCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindBicFromCodeBanqueCompleted(this, new FindBicFromCodeBanqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindBicFromCodeBanqueAsync(string codeBanque) {
            this.FindBicFromCodeBanqueAsync(codeBanque, null);
        }
        
        public void FindBicFromCodeBanqueAsync(string codeBanque, object userState) {
            if ((this.onBeginFindBicFromCodeBanqueDelegate == null)) {
                this.onBeginFindBicFromCodeBanqueDelegate = new BeginOperationDelegate(this.OnBeginFindBicFromCodeBanque);
            }
            if ((this.onEndFindBicFromCodeBanqueDelegate == null)) {
                this.onEndFindBicFromCodeBanqueDelegate = new EndOperationDelegate(this.OnEndFindBicFromCodeBanque);
            }
            if ((this.onFindBicFromCodeBanqueCompletedDelegate == null)) {
                this.onFindBicFromCodeBanqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindBicFromCodeBanqueCompleted);
            }
            base.InvokeAsync(this.onBeginFindBicFromCodeBanqueDelegate, new object[] {
                        codeBanque}, this.onEndFindBicFromCodeBanqueDelegate, this.onFindBicFromCodeBanqueCompletedDelegate, userState);
        }
        
        public bool SaveInformationsBancaires(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN) {
            return base.Channel.SaveInformationsBancaires(credentials, idTarif, codeBIC, IBAN);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveInformationsBancaires(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveInformationsBancaires(credentials, idTarif, codeBIC, IBAN, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSaveInformationsBancaires(System.IAsyncResult result) {
            return base.Channel.EndSaveInformationsBancaires(result);
        }
        
        private System.IAsyncResult OnBeginSaveInformationsBancaires(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            string codeBIC = ((string)(inValues[2]));
            string IBAN = ((string)(inValues[3]));
            return this.BeginSaveInformationsBancaires(credentials, idTarif, codeBIC, IBAN, callback, asyncState);
        }
        
        private object[] OnEndSaveInformationsBancaires(System.IAsyncResult result) {
            bool retVal = this.EndSaveInformationsBancaires(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveInformationsBancairesCompleted(object state) {
            if ((this.SaveInformationsBancairesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveInformationsBancairesCompleted(this, new SaveInformationsBancairesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveInformationsBancairesAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN) {
            this.SaveInformationsBancairesAsync(credentials, idTarif, codeBIC, IBAN, null);
        }
        
        public void SaveInformationsBancairesAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN, object userState) {
            if ((this.onBeginSaveInformationsBancairesDelegate == null)) {
                this.onBeginSaveInformationsBancairesDelegate = new BeginOperationDelegate(this.OnBeginSaveInformationsBancaires);
            }
            if ((this.onEndSaveInformationsBancairesDelegate == null)) {
                this.onEndSaveInformationsBancairesDelegate = new EndOperationDelegate(this.OnEndSaveInformationsBancaires);
            }
            if ((this.onSaveInformationsBancairesCompletedDelegate == null)) {
                this.onSaveInformationsBancairesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveInformationsBancairesCompleted);
            }
            base.InvokeAsync(this.onBeginSaveInformationsBancairesDelegate, new object[] {
                        credentials,
                        idTarif,
                        codeBIC,
                        IBAN}, this.onEndSaveInformationsBancairesDelegate, this.onSaveInformationsBancairesCompletedDelegate, userState);
        }
        
        public bool TarificationEnCoursDeModif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif) {
            return base.Channel.TarificationEnCoursDeModif(credentials, idTarif, tarifEnCoursDeModif);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTarificationEnCoursDeModif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTarificationEnCoursDeModif(credentials, idTarif, tarifEnCoursDeModif, callback, asyncState);
        }
    }
}
