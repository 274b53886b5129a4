/*
 * Forwards a set of remote operations on the IServiceTelefi contract through the WCF ClientBase
 * channel, and offers each operation in three styles: a blocking call, a Begin/End pair and an
 * event-based Async call. The blocking and Begin/End members pass their arguments straight to
 * base.Channel and return whatever it returns. Each Async member packs its arguments into an
 * object array and gives ClientBase.InvokeAsync three delegates. InvokeAsync runs the On-Begin
 * unpacker, then the On-End result collector, then posts the On-Completed raiser to the
 * synchronization context captured when the call started. The cached delegate fields and the
 * Completed events are per-instance state shared by every Async call of the same operation.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Unpacks the array built by ModifierCommentaireAgenceAsync by position: index 0 is
        /// credentials, 1 is the boxed long idTarification, 2 is commentaire. The unbox at index 1
        /// needs a boxed long exactly, and the packing side supplies one because its parameter is
        /// typed long. Changing the type or order on one side without the other throws
        /// InvalidCastException when the call starts.
        /// </summary>
        private System.IAsyncResult OnBeginModifierCommentaireAgence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            string commentaire = ((string)(inValues[2]));
            // Goes through the public Begin method rather than straight to the channel, so the
            // event-based path and a direct Begin/End caller share one route to base.Channel.
            return this.BeginModifierCommentaireAgence(credentials, idTarification, commentaire, callback, asyncState);
        }

        /// <summary>
        /// Completes the void operation. End rethrows any fault or communication error, and
        /// InvokeAsync catches it and places it in Error of the completion args. Returning null is
        /// enough because there is no value to hand on, and the completion raiser builds a plain
        /// AsyncCompletedEventArgs that never reads Results.
        /// </summary>
        private object[] OnEndModifierCommentaireAgence(System.IAsyncResult result) {
            this.EndModifierCommentaireAgence(result);
            return null;
        }

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the call ends, so handlers
        /// execute on the synchronization context captured at call time (for example a UI thread)
        /// rather than on the thread that finished the I/O.
        /// </summary>
        private void OnModifierCommentaireAgenceCompleted(object state) {
            // With no handler attached, the outcome of the call, any Error included, is not raised
            // to anyone.
            if ((this.ModifierCommentaireAgenceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation flag and user state are passed on, since the operation
                // returns nothing.
                this.ModifierCommentaireAgenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell such calls
        /// apart by their state object.
        /// </summary>
        public void ModifierCommentaireAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire) {
            this.ModifierCommentaireAgenceAsync(credentials, idTarification, commentaire, null);
        }

        public void ModifierCommentaireAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire, object userState) {
            // Each of the three delegates is built on the first Async call for this operation and
            // then reused by later calls on the same client instance; the null checks are what
            // stop them being rebuilt every time.
            if ((this.onBeginModifierCommentaireAgenceDelegate == null)) {
                this.onBeginModifierCommentaireAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModifierCommentaireAgence);
            }
            if ((this.onEndModifierCommentaireAgenceDelegate == null)) {
                this.onEndModifierCommentaireAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModifierCommentaireAgence);
            }
            if ((this.onModifierCommentaireAgenceCompletedDelegate == null)) {
                this.onModifierCommentaireAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierCommentaireAgenceCompleted);
            }
            // The array order here is the contract with OnBeginModifierCommentaireAgence:
            // credentials, idTarification, commentaire. InvokeAsync calls the begin delegate with
            // this array, the end delegate with the resulting IAsyncResult, and then posts the
            // completed delegate together with userState.
            base.InvokeAsync(this.onBeginModifierCommentaireAgenceDelegate, new object[] {
                        credentials,
                        idTarification,
                        commentaire}, this.onEndModifierCommentaireAgenceDelegate, this.onModifierCommentaireAgenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns only once the service has replied; communication errors and
        /// service faults surface as exceptions to the caller.
        /// </summary>
        public void ModifierRenouvelantPremium(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium) {
            base.Channel.ModifierRenouvelantPremium(credentials, idTarification, isCoEmprunteur, isRenouvelantPremium);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced keeps this Begin/End pair out of ordinary IntelliSense
        /// listings; the members remain public and callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierRenouvelantPremium(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium, System.AsyncCallback callback, object asyncState) {
            // Returns the channel's IAsyncResult unchanged; the same object must later be given to
            // EndModifierRenouvelantPremium to finish the call.
            return base.Channel.BeginModifierRenouvelantPremium(credentials, idTarification, isCoEmprunteur, isRenouvelantPremium, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierRenouvelantPremium(System.IAsyncResult result) {
            base.Channel.EndModifierRenouvelantPremium(result);
        }
        
        /// <summary>
        /// Four positional slots: credentials, idTarification, then two bools. Index 2 is
        /// isCoEmprunteur and index 3 is isRenouvelantPremium. Both are bool, so swapping them in
        /// the packing array would pass the casts and send the two flags exchanged, with no error.
        /// </summary>
        private System.IAsyncResult OnBeginModifierRenouvelantPremium(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            bool isCoEmprunteur = ((bool)(inValues[2]));
            bool isRenouvelantPremium = ((bool)(inValues[3]));
            return this.BeginModifierRenouvelantPremium(credentials, idTarification, isCoEmprunteur, isRenouvelantPremium, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result; any failure thrown by End travels to
        /// the completion args as Error.
        /// </summary>
        private object[] OnEndModifierRenouvelantPremium(System.IAsyncResult result) {
            this.EndModifierRenouvelantPremium(result);
            return null;
        }
        
        /// <summary>
        /// Posted back to the captured context once the call has finished, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnModifierRenouvelantPremiumCompleted(object state) {
            if ((this.ModifierRenouvelantPremiumCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the untyped AsyncCompletedEventArgs because there are no Results to expose.
                this.ModifierRenouvelantPremiumCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the full overload, which does the work.
        /// </summary>
        public void ModifierRenouvelantPremiumAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium) {
            this.ModifierRenouvelantPremiumAsync(credentials, idTarification, isCoEmprunteur, isRenouvelantPremium, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the begin, end and completed delegates, then starts the call;
        /// the method returns at once and the outcome arrives only through
        /// ModifierRenouvelantPremiumCompleted.
        /// </summary>
        public void ModifierRenouvelantPremiumAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium, object userState) {
            if ((this.onBeginModifierRenouvelantPremiumDelegate == null)) {
                this.onBeginModifierRenouvelantPremiumDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModifierRenouvelantPremium);
            }
            if ((this.onEndModifierRenouvelantPremiumDelegate == null)) {
                this.onEndModifierRenouvelantPremiumDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModifierRenouvelantPremium);
            }
            if ((this.onModifierRenouvelantPremiumCompletedDelegate == null)) {
                this.onModifierRenouvelantPremiumCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierRenouvelantPremiumCompleted);
            }
            // Packing order credentials, idTarification, isCoEmprunteur, isRenouvelantPremium must
            // match indexes 0 to 3 in OnBeginModifierRenouvelantPremium.
            base.InvokeAsync(this.onBeginModifierRenouvelantPremiumDelegate, new object[] {
                        credentials,
                        idTarification,
                        isCoEmprunteur,
                        isRenouvelantPremium}, this.onEndModifierRenouvelantPremiumDelegate, this.onModifierRenouvelantPremiumCompletedDelegate, userState);
        }
        
        /// <summary>
        /// One call carries a whole list of ids together with a single codeService. The list is
        /// forwarded as given, with no check, so an empty or null list still produces a remote
        /// call.
        /// </summary>
        public void ModifierServiceGestionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService) {
            base.Channel.ModifierServiceGestionList(credentials, listIdTarification, codeService);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierServiceGestionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService, System.AsyncCallback callback, object asyncState) {
            // Passes the list reference and codeService to the channel together with the caller's
            // callback and state.
            return base.Channel.BeginModifierServiceGestionList(credentials, listIdTarification, codeService, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierServiceGestionList(System.IAsyncResult result) {
            // Finishes the call and rethrows any failure; there is no return value to collect.
            base.Channel.EndModifierServiceGestionList(result);
        }
        
        /// <summary>
        /// Index 1 is cast to List&lt;long&gt;. The packed value must be exactly that type, or
        /// null, since a reference cast of any other collection throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginModifierServiceGestionList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<long> listIdTarification = ((System.Collections.Generic.List<long>)(inValues[1]));
            string codeService = ((string)(inValues[2]));
            return this.BeginModifierServiceGestionList(credentials, listIdTarification, codeService, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so only success or failure matters; null stands for an empty result set.
        /// </summary>
        private object[] OnEndModifierServiceGestionList(System.IAsyncResult result) {
            this.EndModifierServiceGestionList(result);
            return null;
        }
        
        /// <summary>
        /// Raises ModifierServiceGestionListCompleted on the captured context and forwards only
        /// error, cancellation and user state.
        /// </summary>
        private void OnModifierServiceGestionListCompleted(object state) {
            if ((this.ModifierServiceGestionListCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModifierServiceGestionListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand overload with a null userState.
        /// </summary>
        public void ModifierServiceGestionListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService) {
            this.ModifierServiceGestionListAsync(credentials, listIdTarification, codeService, null);
        }
        
        /// <summary>
        /// Reuses cached delegates after the first call. The three-slot array below must stay in
        /// step with OnBeginModifierServiceGestionList.
        /// </summary>
        public void ModifierServiceGestionListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService, object userState) {
            if ((this.onBeginModifierServiceGestionListDelegate == null)) {
                this.onBeginModifierServiceGestionListDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModifierServiceGestionList);
            }
            if ((this.onEndModifierServiceGestionListDelegate == null)) {
                this.onEndModifierServiceGestionListDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModifierServiceGestionList);
            }
            if ((this.onModifierServiceGestionListCompletedDelegate == null)) {
                this.onModifierServiceGestionListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierServiceGestionListCompleted);
            }
            // Slot 0 credentials, slot 1 the id list, slot 2 codeService.
            base.InvokeAsync(this.onBeginModifierServiceGestionListDelegate, new object[] {
                        credentials,
                        listIdTarification,
                        codeService}, this.onEndModifierServiceGestionListDelegate, this.onModifierServiceGestionListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as ModifierServiceGestionList, except that the string sent with the id list
        /// is loginNouveauGestionnaire; the blocking call forwards all three values unchanged.
        /// </summary>
        public void ModifierGestionnaireList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire) {
            base.Channel.ModifierGestionnaireList(credentials, listIdTarification, loginNouveauGestionnaire);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModifierGestionnaireList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire, System.AsyncCallback callback, object asyncState) {
            // Hands the list and login to the channel; completion is signalled through the
            // callback or by polling the returned IAsyncResult.
            return base.Channel.BeginModifierGestionnaireList(credentials, listIdTarification, loginNouveauGestionnaire, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndModifierGestionnaireList(System.IAsyncResult result) {
            // Blocks until the reply arrives if it has not already come, and rethrows any failure.
            base.Channel.EndModifierGestionnaireList(result);
        }
        
        /// <summary>
        /// Casts slot 1 to List&lt;long&gt; and slot 2 to string. Because both casts are reference
        /// casts, a null in either slot passes through to the channel rather than throwing here.
        /// </summary>
        private System.IAsyncResult OnBeginModifierGestionnaireList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<long> listIdTarification = ((System.Collections.Generic.List<long>)(inValues[1]));
            string loginNouveauGestionnaire = ((string)(inValues[2]));
            return this.BeginModifierGestionnaireList(credentials, listIdTarification, loginNouveauGestionnaire, callback, asyncState);
        }
        
        /// <summary>
        /// Null result array, since the remote operation is void.
        /// </summary>
        private object[] OnEndModifierGestionnaireList(System.IAsyncResult result) {
            this.EndModifierGestionnaireList(result);
            return null;
        }
        
        /// <summary>
        /// Skips raising when no handler is attached to ModifierGestionnaireListCompleted.
        /// </summary>
        private void OnModifierGestionnaireListCompleted(object state) {
            if ((this.ModifierGestionnaireListCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModifierGestionnaireListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void ModifierGestionnaireListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire) {
            this.ModifierGestionnaireListAsync(credentials, listIdTarification, loginNouveauGestionnaire, null);
        }
        
        /// <summary>
        /// Builds each delegate only if its field is still null. The call then runs in the
        /// background and reports through ModifierGestionnaireListCompleted.
        /// </summary>
        public void ModifierGestionnaireListAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire, object userState) {
            if ((this.onBeginModifierGestionnaireListDelegate == null)) {
                this.onBeginModifierGestionnaireListDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModifierGestionnaireList);
            }
            if ((this.onEndModifierGestionnaireListDelegate == null)) {
                this.onEndModifierGestionnaireListDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModifierGestionnaireList);
            }
            if ((this.onModifierGestionnaireListCompletedDelegate == null)) {
                this.onModifierGestionnaireListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifierGestionnaireListCompleted);
            }
            // Array order credentials, listIdTarification, loginNouveauGestionnaire mirrors
            // indexes 0 to 2 in OnBeginModifierGestionnaireList.
            base.InvokeAsync(this.onBeginModifierGestionnaireListDelegate, new object[] {
                        credentials,
                        listIdTarification,
                        loginNouveauGestionnaire}, this.onEndModifierGestionnaireListDelegate, this.onModifierGestionnaireListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the Modifier operations, takes no Credentials. The estimate is requested from
        /// eight plain values, and a ReponseCotation comes back.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.ReponseCotation EstimerEngagementReprise(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise) {
            return base.Channel.EstimerEngagementReprise(codeModeleCysatix, dureeFinancement, kilometragePrevisionnel, montantAccessoireHT, montantOptionHT, dateTarification, codeSocieteGestion, tauxRemise);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEstimerEngagementReprise(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise, System.AsyncCallback callback, object asyncState) {
            // All eight inputs are passed in declaration order, followed by the callback and
            // state.
            return base.Channel.BeginEstimerEngagementReprise(codeModeleCysatix, dureeFinancement, kilometragePrevisionnel, montantAccessoireHT, montantOptionHT, dateTarification, codeSocieteGestion, tauxRemise, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.ReponseCotation EndEstimerEngagementReprise(System.IAsyncResult result) {
            // Returns the ReponseCotation for the IAsyncResult from BeginEstimerEngagementReprise,
            // or rethrows the failure.
            return base.Channel.EndEstimerEngagementReprise(result);
        }
        
        /// <summary>
        /// Eight positional slots with mixed types: 0 string, 1 int, 2 to 4 double, 5 DateTime, 6
        /// string, 7 double. Each unbox must match the exact boxed type, so moving dureeFinancement
        /// (int) into a double slot would throw InvalidCastException. Swapping two double slots,
        /// such as montantAccessoireHT at 3 and montantOptionHT at 4, would not throw but would
        /// send the two amounts exchanged.
        /// </summary>
        private System.IAsyncResult OnBeginEstimerEngagementReprise(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeModeleCysatix = ((string)(inValues[0]));
            int dureeFinancement = ((int)(inValues[1]));
            double kilometragePrevisionnel = ((double)(inValues[2]));
            double montantAccessoireHT = ((double)(inValues[3]));
            double montantOptionHT = ((double)(inValues[4]));
            System.DateTime dateTarification = ((System.DateTime)(inValues[5]));
            string codeSocieteGestion = ((string)(inValues[6]));
            double tauxRemise = ((double)(inValues[7]));
            return this.BeginEstimerEngagementReprise(codeModeleCysatix, dureeFinancement, kilometragePrevisionnel, montantAccessoireHT, montantOptionHT, dateTarification, codeSocieteGestion, tauxRemise, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. That array becomes e.Results,
        /// which OnEstimerEngagementRepriseCompleted passes to the typed event args.
        /// </summary>
        private object[] OnEndEstimerEngagementReprise(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.ReponseCotation retVal = this.EndEstimerEngagementReprise(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted to the captured context when the estimate call ends.
        /// </summary>
        private void OnEstimerEngagementRepriseCompleted(object state) {
            if ((this.EstimerEngagementRepriseCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Passes e.Results into the typed args. If End threw, InvokeAsync leaves Results
                // null and puts the exception in Error, so handlers should check Error before
                // using the result.
                this.EstimerEngagementRepriseCompleted(this, new EstimerEngagementRepriseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without state; it supplies null for userState.
        /// </summary>
        public void EstimerEngagementRepriseAsync(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise) {
            this.EstimerEngagementRepriseAsync(codeModeleCysatix, dureeFinancement, kilometragePrevisionnel, montantAccessoireHT, montantOptionHT, dateTarification, codeSocieteGestion, tauxRemise, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods. The array below is what
        /// OnBeginEstimerEngagementReprise unpacks by index.
        /// </summary>
        public void EstimerEngagementRepriseAsync(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise, object userState) {
            if ((this.onBeginEstimerEngagementRepriseDelegate == null)) {
                this.onBeginEstimerEngagementRepriseDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEstimerEngagementReprise);
            }
            if ((this.onEndEstimerEngagementRepriseDelegate == null)) {
                this.onEndEstimerEngagementRepriseDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEstimerEngagementReprise);
            }
            if ((this.onEstimerEngagementRepriseCompletedDelegate == null)) {
                this.onEstimerEngagementRepriseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEstimerEngagementRepriseCompleted);
            }
            // The value types dureeFinancement, the three doubles, dateTarification and tauxRemise
            // are boxed into this array; their boxed types are what the unboxing casts rely on.
            base.InvokeAsync(this.onBeginEstimerEngagementRepriseDelegate, new object[] {
                        codeModeleCysatix,
                        dureeFinancement,
                        kilometragePrevisionnel,
                        montantAccessoireHT,
                        montantOptionHT,
                        dateTarification,
                        codeSocieteGestion,
                        tauxRemise}, this.onEndEstimerEngagementRepriseDelegate, this.onEstimerEngagementRepriseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the same ReponseCotation type as EstimerEngagementReprise, but the inputs arrive
        /// bundled in one CotationDonneesEntrees object instead of eight separate values, and no
        /// Credentials are sent.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.ReponseCotation EstimerEngagementReprisePrevar(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees) {
            return base.Channel.EstimerEngagementReprisePrevar(cotationDonneesEntrees);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEstimerEngagementReprisePrevar(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees, System.AsyncCallback callback, object asyncState) {
            // Forwards the single input object with the callback and state.
            return base.Channel.BeginEstimerEngagementReprisePrevar(cotationDonneesEntrees, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.ReponseCotation EndEstimerEngagementReprisePrevar(System.IAsyncResult result) {
            // Finishes the call and returns its ReponseCotation.
            return base.Channel.EndEstimerEngagementReprisePrevar(result);
        }
        
        /// <summary>
        /// Only one slot, a reference cast, so a null cotationDonneesEntrees reaches the channel
        /// unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginEstimerEngagementReprisePrevar(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees = ((Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees)(inValues[0]));
            return this.BeginEstimerEngagementReprisePrevar(cotationDonneesEntrees, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the returned ReponseCotation in slot 0 of the results array, where the typed
        /// completion args expect it.
        /// </summary>
        private object[] OnEndEstimerEngagementReprisePrevar(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.ReponseCotation retVal = this.EndEstimerEngagementReprisePrevar(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the typed completion event on the captured context when a handler is attached.
        /// </summary>
        private void OnEstimerEngagementReprisePrevarCompleted(object state) {
            if ((this.EstimerEngagementReprisePrevarCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // If the call failed, Results is null and Error carries the exception.
                this.EstimerEngagementReprisePrevarCompleted(this, new EstimerEngagementReprisePrevarCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void EstimerEngagementReprisePrevarAsync(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees) {
            this.EstimerEngagementReprisePrevarAsync(cotationDonneesEntrees, null);
        }
        
        /// <summary>
        /// Caches the three delegates per instance, then starts the call with a one-element
        /// argument array.
        /// </summary>
        public void EstimerEngagementReprisePrevarAsync(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees, object userState) {
            if ((this.onBeginEstimerEngagementReprisePrevarDelegate == null)) {
                this.onBeginEstimerEngagementReprisePrevarDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEstimerEngagementReprisePrevar);
            }
            if ((this.onEndEstimerEngagementReprisePrevarDelegate == null)) {
                this.onEndEstimerEngagementReprisePrevarDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEstimerEngagementReprisePrevar);
            }
            if ((this.onEstimerEngagementReprisePrevarCompletedDelegate == null)) {
                this.onEstimerEngagementReprisePrevarCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEstimerEngagementReprisePrevarCompleted);
            }
            base.InvokeAsync(this.onBeginEstimerEngagementReprisePrevarDelegate, new object[] {
                        cotationDonneesEntrees}, this.onEndEstimerEngagementReprisePrevarDelegate, this.onEstimerEngagementReprisePrevarCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Void call taking credentials and a list of ids; nothing is returned, so success is
        /// signalled only by the absence of an exception.
        /// </summary>
        public void EnvoyerDevis(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification) {
            base.Channel.EnvoyerDevis(credentials, listIdTarification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnvoyerDevis(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, System.AsyncCallback callback, object asyncState) {
            // Starts the call with the caller's callback and state.
            return base.Channel.BeginEnvoyerDevis(credentials, listIdTarification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnvoyerDevis(System.IAsyncResult result) {
            // Rethrows any failure; returns nothing on success.
            base.Channel.EndEnvoyerDevis(result);
        }
        
        /// <summary>
        /// Two slots: credentials at 0, the id list at 1, both unpacked with reference casts.
        /// </summary>
        private System.IAsyncResult OnBeginEnvoyerDevis(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<long> listIdTarification = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginEnvoyerDevis(credentials, listIdTarification, callback, asyncState);
        }
        
        /// <summary>
        /// No result to collect, so null is returned.
        /// </summary>
        private object[] OnEndEnvoyerDevis(System.IAsyncResult result) {
            this.EndEnvoyerDevis(result);
            return null;
        }
        
        /// <summary>
        /// Plain AsyncCompletedEventArgs are raised, carrying only error, cancellation and user
        /// state.
        /// </summary>
        private void OnEnvoyerDevisCompleted(object state) {
            if ((this.EnvoyerDevisCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EnvoyerDevisCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void EnvoyerDevisAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification) {
            this.EnvoyerDevisAsync(credentials, listIdTarification, null);
        }
        
        /// <summary>
        /// Lazily builds the delegates, then starts the call with the two-slot array that
        /// OnBeginEnvoyerDevis expects.
        /// </summary>
        public void EnvoyerDevisAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, object userState) {
            if ((this.onBeginEnvoyerDevisDelegate == null)) {
                this.onBeginEnvoyerDevisDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEnvoyerDevis);
            }
            if ((this.onEndEnvoyerDevisDelegate == null)) {
                this.onEndEnvoyerDevisDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEnvoyerDevis);
            }
            if ((this.onEnvoyerDevisCompletedDelegate == null)) {
                this.onEnvoyerDevisCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnvoyerDevisCompleted);
            }
            base.InvokeAsync(this.onBeginEnvoyerDevisDelegate, new object[] {
                        credentials,
                        listIdTarification}, this.onEndEnvoyerDevisDelegate, this.onEnvoyerDevisCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Looks up by an int idCotation, where the Modifier operations use long ids, and sends no
        /// Credentials.
        /// </summary>
        public Pribenia.Telefi.Bo.Biens.ReponseCotation GetCotation(int idCotation) {
            return base.Channel.GetCotation(idCotation);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCotation(int idCotation, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup; the result is read later through EndGetCotation.
            return base.Channel.BeginGetCotation(idCotation, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Biens.ReponseCotation EndGetCotation(System.IAsyncResult result) {
            // Returns the ReponseCotation for the given IAsyncResult or rethrows the failure.
            return base.Channel.EndGetCotation(result);
        }
        
        /// <summary>
        /// Slot 0 must hold a boxed int; GetCotationAsync guarantees this because its parameter is
        /// typed int, whereas a boxed long there would fail the unbox.
        /// </summary>
        private System.IAsyncResult OnBeginGetCotation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int idCotation = ((int)(inValues[0]));
            return this.BeginGetCotation(idCotation, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element results array that GetCotationCompletedEventArgs receives as e.Results.
        /// </summary>
        private object[] OnEndGetCotation(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Biens.ReponseCotation retVal = this.EndGetCotation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured when GetCotationAsync was called.
        /// </summary>
        private void OnGetCotationCompleted(object state) {
            if ((this.GetCotationCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive Results, Error, Cancelled and UserState. On failure
                // Results is null.
                this.GetCotationCompleted(this, new GetCotationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetCotationAsync(int idCotation) {
            this.GetCotationAsync(idCotation, null);
        }
        
        /// <summary>
        /// Delegates are created once per instance, then InvokeAsync starts the call with the id
        /// boxed in a one-element array.
        /// </summary>
        public void GetCotationAsync(int idCotation, object userState) {
            if ((this.onBeginGetCotationDelegate == null)) {
                this.onBeginGetCotationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetCotation);
            }
            if ((this.onEndGetCotationDelegate == null)) {
                this.onEndGetCotationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetCotation);
            }
            if ((this.onGetCotationCompletedDelegate == null)) {
                this.onGetCotationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCotationCompleted);
            }
            base.InvokeAsync(this.onBeginGetCotationDelegate, new object[] {
                        idCotation}, this.onEndGetCotationDelegate, this.onGetCotationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the list of Statut for a language code. langIso is forwarded untouched, so a
        /// null or unknown code goes to the service as it is.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> FindAllStatut(string langIso) {
            return base.Channel.FindAllStatut(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllStatut(string langIso, System.AsyncCallback callback, object asyncState) {
            // Begins the lookup with the language code, callback and state.
            return base.Channel.BeginFindAllStatut(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> EndFindAllStatut(System.IAsyncResult result) {
            // Returns the list from the completed call, or rethrows the failure.
            return base.Channel.EndFindAllStatut(result);
        }
        
        /// <summary>
        /// Slot 0 is cast to string; null passes through.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllStatut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllStatut(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned list as the single element of the results array.
        /// </summary>
        private object[] OnEndFindAllStatut(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> retVal = this.EndFindAllStatut(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllStatutCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnFindAllStatutCompleted(object state) {
            if ((this.FindAllStatutCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Typed args receive the one-element results array, which is null if the call
                // failed.
                this.FindAllStatutCompleted(this, new FindAllStatutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void FindAllStatutAsync(string langIso) {
            this.FindAllStatutAsync(langIso, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use, then starts the call with langIso in slot 0.
        /// </summary>
        public void FindAllStatutAsync(string langIso, object userState) {
            if ((this.onBeginFindAllStatutDelegate == null)) {
                this.onBeginFindAllStatutDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllStatut);
            }
            if ((this.onEndFindAllStatutDelegate == null)) {
                this.onEndFindAllStatutDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllStatut);
            }
            if ((this.onFindAllStatutCompletedDelegate == null)) {
                this.onFindAllStatutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllStatutCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllStatutDelegate, new object[] {
                        langIso}, this.onEndFindAllStatutDelegate, this.onFindAllStatutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same pattern as FindAllStatut but returns StatutMandat entries; langIso is forwarded
        /// unchanged.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> FindAllStatutMandat(string langIso) {
            return base.Channel.FindAllStatutMandat(langIso);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllStatutMandat(string langIso, System.AsyncCallback callback, object asyncState) {
            // Starts the StatutMandat lookup with the caller's callback and state.
            return base.Channel.BeginFindAllStatutMandat(langIso, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> EndFindAllStatutMandat(System.IAsyncResult result) {
            // Returns the StatutMandat list for the given IAsyncResult, or rethrows the failure.
            return base.Channel.EndFindAllStatutMandat(result);
        }
        
        /// <summary>
        /// Unpacks the language code from slot 0 with a reference cast.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllStatutMandat(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllStatutMandat(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Places the returned list in slot 0 of the results array that InvokeAsync stores as
        /// Results in its completion args.
        /// </summary>
        private object[] OnEndFindAllStatutMandat(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> retVal = this.EndFindAllStatutMandat(result);
            return new object[] {
                    retVal};
        }
    }
}
