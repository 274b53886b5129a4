/*
 * Wraps the remote contract IServiceTelefi for client code, offering each operation in three
 * shapes: a blocking call, a Begin/End pair, and an event-based Async call whose outcome arrives
 * through a matching Completed event. The blocking and Begin/End shapes forward straight to the
 * channel that ClientBase holds. The event-based shape hands three cached delegates to
 * ClientBase.InvokeAsync. An OnBegin method unpacks the object[] of arguments and starts the Begin
 * call, an OnEnd method finishes it and packs any return value into an object[], and an
 * OnCompleted method turns the base completion arguments into typed event arguments and raises the
 * event. For each operation, the order in which its Async method fills the argument array must
 * match the indexes its OnBegin method reads back.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System;


    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        /// <summary>
        /// Field-like events typed with EventHandler&lt;T&gt;, so each one is null until a handler
        /// subscribes. Each T is a CompletedEventArgs type named after an operation, and the
        /// handler receives that operation's outcome through it.
        /// </summary>
        public event System.EventHandler<FindAllSegmentCompletedEventArgs> FindAllSegmentCompleted;
        
        public event System.EventHandler<FindAllSeuilTauxVRCompletedEventArgs> FindAllSeuilTauxVRCompleted;
        
        public event System.EventHandler<GetEnvironnementServeurCompletedEventArgs> GetEnvironnementServeurCompleted;
        
        public event System.EventHandler<FindAllErreurCompletedEventArgs> FindAllErreurCompleted;
        
        public event System.EventHandler<FindAllLangueCompletedEventArgs> FindAllLangueCompleted;
        
        public event System.EventHandler<FindAllCodeLangueCompletedEventArgs> FindAllCodeLangueCompleted;
        
        public event System.EventHandler<FindAllCiviliteCompletedEventArgs> FindAllCiviliteCompleted;
        
        public event System.EventHandler<FindAllAgenceCompletedEventArgs> FindAllAgenceCompleted;
        
        public event System.EventHandler<FindAllReseauxCompletedEventArgs> FindAllReseauxCompleted;
        
        public event System.EventHandler<FindAllSecteurCompletedEventArgs> FindAllSecteurCompleted;
        
        public event System.EventHandler<FindAllServiceCompletedEventArgs> FindAllServiceCompleted;
        
        public event System.EventHandler<FindAllProfessionCompletedEventArgs> FindAllProfessionCompleted;
        
        public event System.EventHandler<FindAllTypeRevenuCompletedEventArgs> FindAllTypeRevenuCompleted;
        
        public event System.EventHandler<FindAllTypeChargeCompletedEventArgs> FindAllTypeChargeCompleted;
        
        public event System.EventHandler<FindAllTrancheAgeCompletedEventArgs> FindAllTrancheAgeCompleted;
        
        public event System.EventHandler<FindAllContratTravailCompletedEventArgs> FindAllContratTravailCompleted;
        
        public event System.EventHandler<FindAllSituationFamilialeCompletedEventArgs> FindAllSituationFamilialeCompleted;
        
        public event System.EventHandler<FindAllSituationImmoCompletedEventArgs> FindAllSituationImmoCompleted;
        
        public event System.EventHandler<FindAllFormeJuridiqueCompletedEventArgs> FindAllFormeJuridiqueCompleted;
        
        public event System.EventHandler<FindAllCodeBanqueCompletedEventArgs> FindAllCodeBanqueCompleted;
        
        public event System.EventHandler<FindBanqueByCodeBanqueCodeGuichetCompletedEventArgs> FindBanqueByCodeBanqueCodeGuichetCompleted;
        
        public event System.EventHandler<FindAllQuantiemeCompletedEventArgs> FindAllQuantiemeCompleted;
        
        public event System.EventHandler<FindAllCodeApeCompletedEventArgs> FindAllCodeApeCompleted;
        
        public event System.EventHandler<FindAllTypeRelationTiersCompletedEventArgs> FindAllTypeRelationTiersCompleted;
        
        public event System.EventHandler<FindAllTypeContractantCompletedEventArgs> FindAllTypeContractantCompleted;
        
        public event System.EventHandler<FindAllPaysCompletedEventArgs> FindAllPaysCompleted;
        
        public event System.EventHandler<FindAllVilleRCSCompletedEventArgs> FindAllVilleRCSCompleted;
        
        public event System.EventHandler<FindVilleByVilleOrCodePostalCompletedEventArgs> FindVilleByVilleOrCodePostalCompleted;
        
        public event System.EventHandler<FindAllMotifQSCompletedEventArgs> FindAllMotifQSCompleted;
        
        public event System.EventHandler<FindMotifQSByCodeCompletedEventArgs> FindMotifQSByCodeCompleted;
        
        public event System.EventHandler<FindFicheProduitOrderByCompletedEventArgs> FindFicheProduitOrderByCompleted;
        
        public event System.EventHandler<GetVilleByCodePostalAndCodeInseeCompletedEventArgs> GetVilleByCodePostalAndCodeInseeCompleted;
        
        public event System.EventHandler<FindPaysByCodePaysCompletedEventArgs> FindPaysByCodePaysCompleted;
        
        public event System.EventHandler<FindallBeStatutCompletedEventArgs> FindallBeStatutCompleted;
        
        public event System.EventHandler<FindallBeSourceCompletedEventArgs> FindallBeSourceCompleted;
        
        public event System.EventHandler<GetPaysCompletedEventArgs> GetPaysCompleted;
        
        public event System.EventHandler<FindPanonceauByConcessionCompletedEventArgs> FindPanonceauByConcessionCompleted;
        
        public event System.EventHandler<FindPanonceauByConcessionMarcheCompletedEventArgs> FindPanonceauByConcessionMarcheCompleted;
        
        public event System.EventHandler<GetConcessionCompletedEventArgs> GetConcessionCompleted;
        
        public event System.EventHandler<GetConcessionLibelleByCodeConcessionCompletedEventArgs> GetConcessionLibelleByCodeConcessionCompleted;
        
        public event System.EventHandler<GetConcessionLibellesByCodeCompletedEventArgs> GetConcessionLibellesByCodeCompleted;
        
        public event System.EventHandler<GetFournisseurCompletedEventArgs> GetFournisseurCompleted;
        
        public event System.EventHandler<GetRaisonSocialeByCodeTiersEkipCompletedEventArgs> GetRaisonSocialeByCodeTiersEkipCompleted;
        
        public event System.EventHandler<FindConcessionByLoginCompletedEventArgs> FindConcessionByLoginCompleted;
        
        public event System.EventHandler<FindAllDepreciationMarcheCompletedEventArgs> FindAllDepreciationMarcheCompleted;
        
        public event System.EventHandler<FindAllDepreciationMarcheMarqueCompletedEventArgs> FindAllDepreciationMarcheMarqueCompleted;
        
        public event System.EventHandler<FindAllGarantieConstructeurCompletedEventArgs> FindAllGarantieConstructeurCompleted;
        
        public event System.EventHandler<FindAllGroupeCompletedEventArgs> FindAllGroupeCompleted;
        
        public event System.EventHandler<FindAllCategorieAffaireCompletedEventArgs> FindAllCategorieAffaireCompleted;
        
        public event System.EventHandler<FindCategorieAffaireCompletedEventArgs> FindCategorieAffaireCompleted;
        
        public event System.EventHandler<FindAllSocietesGestionCompletedEventArgs> FindAllSocietesGestionCompleted;
        
        public event System.EventHandler<FindAllPeriodiciteCompletedEventArgs> FindAllPeriodiciteCompleted;
        
        public event System.EventHandler<FindAllMarchesCompletedEventArgs> FindAllMarchesCompleted;
        
        public event System.EventHandler<FindAllCanalCompletedEventArgs> FindAllCanalCompleted;
        
        public event System.EventHandler<FindAllOrigineCompletedEventArgs> FindAllOrigineCompleted;
        
        public event System.EventHandler<FindAllCampagneCompletedEventArgs> FindAllCampagneCompleted;
        
        public event System.EventHandler<FindAllDescriptifCampagneCompletedEventArgs> FindAllDescriptifCampagneCompleted;
        
        public event System.EventHandler<FindAllTypeEngagementRepriseCompletedEventArgs> FindAllTypeEngagementRepriseCompleted;
        
        public event System.EventHandler<FindAllMarquesCompletedEventArgs> FindAllMarquesCompleted;
        
        public event System.EventHandler<FindAllMarqueCommercialeCompletedEventArgs> FindAllMarqueCommercialeCompleted;
        
        public event System.EventHandler<FindAllMarqueCommercialeRegleCompletedEventArgs> FindAllMarqueCommercialeRegleCompleted;
        
        public event System.EventHandler<FindGammesByMarqueCompletedEventArgs> FindGammesByMarqueCompleted;
        
        /// <summary>
        /// Blocks the calling thread until the service replies. The operation returns nothing, so
        /// success is only the absence of an exception. A fault or communication failure from the
        /// channel propagates to the caller. The first use of base.Channel makes ClientBase create
        /// its channel.
        /// </summary>
        public void SavePiecesAttendues(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues) {
            base.Channel.SavePiecesAttendues(credentials, tarifIdentifiant, piecesAttendues);
        }
        
        /// <summary>
        /// Starts the call without blocking. The callback runs when the reply arrives, and the
        /// returned IAsyncResult must then be passed to EndSavePiecesAttendues to finish the call
        /// and observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePiecesAttendues(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePiecesAttendues(credentials, tarifIdentifiant, piecesAttendues, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginSavePiecesAttendues. Any fault raised during the call
        /// is thrown here rather than in Begin. If the call has not finished yet, this waits for
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSavePiecesAttendues(System.IAsyncResult result) {
            base.Channel.EndSavePiecesAttendues(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array built in SavePiecesAttenduesAsync. The indexes 0, 1
        /// and 2 match that array's order: credentials, tarifIdentifiant, piecesAttendues. If the
        /// array put the list first, the cast at index 0 to Credentials would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSavePiecesAttendues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
            // A null list passes the cast unchanged and is sent on as null.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue>)(inValues[2]));
            return this.BeginSavePiecesAttendues(credentials, tarifIdentifiant, piecesAttendues, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the reply has arrived. Calling End here is what surfaces a service fault to
        /// InvokeAsync, which then reports it through the Error of the completion arguments.
        /// </summary>
        private object[] OnEndSavePiecesAttendues(System.IAsyncResult result) {
            this.EndSavePiecesAttendues(result);
            // The operation has no return value, so there is no result array for the completion
            // handler to read.
            return null;
        }
        
        /// <summary>
        /// Raised through the callback that InvokeAsync posts on the synchronization context
        /// captured when the Async call started, so a UI caller gets it on its own thread. The
        /// state object is always InvokeAsyncCompletedEventArgs.
        /// </summary>
        private void OnSavePiecesAttenduesCompleted(object state) {
            // With no subscriber, the completion, including any error, is dropped without notice.
            if ((this.SavePiecesAttenduesCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough here because there is no result to
                // carry, only the error, the cancellation flag and the caller's userState.
                this.SavePiecesAttenduesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the caller cannot tell apart
        /// overlapping completions of this operation by state.
        /// </summary>
        public void SavePiecesAttenduesAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues) {
            this.SavePiecesAttenduesAsync(credentials, tarifIdentifiant, piecesAttendues, null);
        }
        
        /// <summary>
        /// Starts the call through the event-based pattern and returns at once; the outcome arrives
        /// through SavePiecesAttenduesCompleted. The userState travels unchanged to the event
        /// arguments, letting a caller match each completion to its request.
        /// </summary>
        public void SavePiecesAttenduesAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginSavePiecesAttenduesDelegate == null)) {
                this.onBeginSavePiecesAttenduesDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginSavePiecesAttendues);
            }
            if ((this.onEndSavePiecesAttenduesDelegate == null)) {
                this.onEndSavePiecesAttenduesDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndSavePiecesAttendues);
            }
            if ((this.onSavePiecesAttenduesCompletedDelegate == null)) {
                this.onSavePiecesAttenduesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePiecesAttenduesCompleted);
            }
            // The argument order here is the contract with OnBeginSavePiecesAttendues, which reads
            // index 0 as credentials, 1 as tarifIdentifiant and 2 as piecesAttendues. Adding or
            // reordering a parameter means changing both places together.
            base.InvokeAsync(this.onBeginSavePiecesAttenduesDelegate, new object[] {
                        credentials,
                        tarifIdentifiant,
                        piecesAttendues}, this.onEndSavePiecesAttenduesDelegate, this.onSavePiecesAttenduesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; langIso is sent unchanged, and the returned list comes from the service
        /// as deserialized.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> FindAllGestionDocReferentielCategorie(string langIso) {
            return base.Channel.FindAllGestionDocReferentielCategorie(langIso);
        }
        
        /// <summary>
        /// Starts the call without blocking. The IAsyncResult handed to the callback must be passed
        /// to EndFindAllGestionDocReferentielCategorie to obtain the list or the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllGestionDocReferentielCategorie(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllGestionDocReferentielCategorie(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list for a finished call and rethrows any fault raised during it. This waits
        /// if the call is still running.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> EndFindAllGestionDocReferentielCategorie(System.IAsyncResult result) {
            return base.Channel.EndFindAllGestionDocReferentielCategorie(result);
        }
        
        /// <summary>
        /// The array holds one element, langIso at index 0, as built in
        /// FindAllGestionDocReferentielCategorieAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllGestionDocReferentielCategorie(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllGestionDocReferentielCategorie(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call for InvokeAsync. If End throws, InvokeAsync records the exception as
        /// the Error instead of a result.
        /// </summary>
        private object[] OnEndFindAllGestionDocReferentielCategorie(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> retVal = this.EndFindAllGestionDocReferentielCategorie(result);
            // The list is wrapped as the single element of Results. The typed completion arguments
            // receive this whole array, so their result is element 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync on the caller's captured synchronization context. The state is
        /// cast back to the base completion arguments so that Results, Error, Cancelled and
        /// UserState can be copied into the typed arguments.
        /// </summary>
        private void OnFindAllGestionDocReferentielCategorieCompleted(object state) {
            // No subscriber means the result is discarded.
            if ((this.FindAllGestionDocReferentielCategorieCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllGestionDocReferentielCategorieCompleted(this, new FindAllGestionDocReferentielCategorieCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void FindAllGestionDocReferentielCategorieAsync(string langIso) {
            this.FindAllGestionDocReferentielCategorieAsync(langIso, null);
        }
        
        /// <summary>
        /// Event-based form. The three delegates are built once and cached in fields, and the
        /// single-element array must match the index read in
        /// OnBeginFindAllGestionDocReferentielCategorie.
        /// </summary>
        public void FindAllGestionDocReferentielCategorieAsync(string langIso, object userState) {
            if ((this.onBeginFindAllGestionDocReferentielCategorieDelegate == null)) {
                this.onBeginFindAllGestionDocReferentielCategorieDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllGestionDocReferentielCategorie);
            }
            if ((this.onEndFindAllGestionDocReferentielCategorieDelegate == null)) {
                this.onEndFindAllGestionDocReferentielCategorieDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllGestionDocReferentielCategorie);
            }
            if ((this.onFindAllGestionDocReferentielCategorieCompletedDelegate == null)) {
                this.onFindAllGestionDocReferentielCategorieCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllGestionDocReferentielCategorieCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllGestionDocReferentielCategorieDelegate, new object[] {
                        langIso}, this.onEndFindAllGestionDocReferentielCategorieDelegate, this.onFindAllGestionDocReferentielCategorieCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the pieces list for the given langIso directly from the
        /// channel.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> FindAllGestionDocReferentielPiece(string langIso) {
            return base.Channel.FindAllGestionDocReferentielPiece(langIso);
        }
        
        /// <summary>
        /// Non-blocking start. Pair each call with exactly one call to
        /// EndFindAllGestionDocReferentielPiece, using the IAsyncResult it returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllGestionDocReferentielPiece(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllGestionDocReferentielPiece(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call, returning the list or throwing the fault the call produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> EndFindAllGestionDocReferentielPiece(System.IAsyncResult result) {
            return base.Channel.EndFindAllGestionDocReferentielPiece(result);
        }
        
        /// <summary>
        /// Reads langIso from index 0, the only element placed in the array by
        /// FindAllGestionDocReferentielPieceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllGestionDocReferentielPiece(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllGestionDocReferentielPiece(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the list as element 0 of the result array, where the typed completion arguments
        /// expect to find it.
        /// </summary>
        private object[] OnEndFindAllGestionDocReferentielPiece(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> retVal = this.EndFindAllGestionDocReferentielPiece(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion arguments into
        /// FindAllGestionDocReferentielPieceCompletedEventArgs. This only happens when a handler is
        /// attached; otherwise the outcome is ignored.
        /// </summary>
        private void OnFindAllGestionDocReferentielPieceCompleted(object state) {
            if ((this.FindAllGestionDocReferentielPieceCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllGestionDocReferentielPieceCompleted(this, new FindAllGestionDocReferentielPieceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState; null is forwarded.
        /// </summary>
        public void FindAllGestionDocReferentielPieceAsync(string langIso) {
            this.FindAllGestionDocReferentielPieceAsync(langIso, null);
        }
        
        /// <summary>
        /// Starts the call and returns immediately. Delegates are cached after the first call, and
        /// the outcome comes back through FindAllGestionDocReferentielPieceCompleted with the given
        /// userState.
        /// </summary>
        public void FindAllGestionDocReferentielPieceAsync(string langIso, object userState) {
            if ((this.onBeginFindAllGestionDocReferentielPieceDelegate == null)) {
                this.onBeginFindAllGestionDocReferentielPieceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllGestionDocReferentielPiece);
            }
            if ((this.onEndFindAllGestionDocReferentielPieceDelegate == null)) {
                this.onEndFindAllGestionDocReferentielPieceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllGestionDocReferentielPiece);
            }
            if ((this.onFindAllGestionDocReferentielPieceCompletedDelegate == null)) {
                this.onFindAllGestionDocReferentielPieceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllGestionDocReferentielPieceCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllGestionDocReferentielPieceDelegate, new object[] {
                        langIso}, this.onEndFindAllGestionDocReferentielPieceDelegate, this.onFindAllGestionDocReferentielPieceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the Extranet list for langIso as received from the service.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> FindAllExtranet(string langIso) {
            return base.Channel.FindAllExtranet(langIso);
        }
        
        /// <summary>
        /// Starts the Extranet lookup without blocking; EndFindAllExtranet must later be called
        /// with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllExtranet(string langIso, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllExtranet(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list for a completed call, or throws the call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> EndFindAllExtranet(System.IAsyncResult result) {
            return base.Channel.EndFindAllExtranet(result);
        }
        
        /// <summary>
        /// Index 0 holds langIso, matching the one-element array built in FindAllExtranetAsync.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllExtranet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllExtranet(langIso, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and puts the list as the sole element of Results for
        /// OnFindAllExtranetCompleted.
        /// </summary>
        private object[] OnEndFindAllExtranet(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> retVal = this.EndFindAllExtranet(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises FindAllExtranetCompleted on the captured context with the result array, error,
        /// cancellation flag and userState. Nothing is raised if no handler is attached.
        /// </summary>
        private void OnFindAllExtranetCompleted(object state) {
            if ((this.FindAllExtranetCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllExtranetCompleted(this, new FindAllExtranetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindAllExtranetAsync(string langIso) {
            this.FindAllExtranetAsync(langIso, null);
        }
        
        /// <summary>
        /// Event-based start. The first call creates and caches the delegates, and each call packs
        /// langIso as the single array element.
        /// </summary>
        public void FindAllExtranetAsync(string langIso, object userState) {
            if ((this.onBeginFindAllExtranetDelegate == null)) {
                this.onBeginFindAllExtranetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllExtranet);
            }
            if ((this.onEndFindAllExtranetDelegate == null)) {
                this.onEndFindAllExtranetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllExtranet);
            }
            if ((this.onFindAllExtranetCompletedDelegate == null)) {
                this.onFindAllExtranetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllExtranetCompleted);
            }
            base.InvokeAsync(this.onBeginFindAllExtranetDelegate, new object[] {
                        langIso}, this.onEndFindAllExtranetDelegate, this.onFindAllExtranetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call taking two codes and a Concession named apporteur; all three are sent
        /// unchanged and the service's ServiceGestionnaire is returned.
        /// </summary>
        public Pribenia.Telefi.Bo.ReseauCommercial.ServiceGestionnaire GetServiceGestionnaire(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur) {
            return base.Channel.GetServiceGestionnaire(codeSocieteGestion, codeCanalOrigine, apporteur);
        }
        
        /// <summary>
        /// Non-blocking start with the same three arguments in the same order as the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServiceGestionnaire(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceGestionnaire(codeSocieteGestion, codeCanalOrigine, apporteur, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call, returning the ServiceGestionnaire or rethrowing the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.ServiceGestionnaire EndGetServiceGestionnaire(System.IAsyncResult result) {
            return base.Channel.EndGetServiceGestionnaire(result);
        }
        
        /// <summary>
        /// Both codes are strings, so a swap in the array order would not fail the casts. For
        /// example, if GetServiceGestionnaireAsync placed codeCanalOrigine at index 0, the two
        /// codes would be sent exchanged with no exception, so the order 0, 1, 2 must be kept
        /// exactly.
        /// </summary>
        private System.IAsyncResult OnBeginGetServiceGestionnaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeSocieteGestion = ((string)(inValues[0]));
            string codeCanalOrigine = ((string)(inValues[1]));
            // Index 2 must hold a Concession or null; any other type makes this cast throw
            // InvalidCastException.
            Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur = ((Pribenia.Telefi.Bo.ReseauCommercial.Concession)(inValues[2]));
            return this.BeginGetServiceGestionnaire(codeSocieteGestion, codeCanalOrigine, apporteur, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single ServiceGestionnaire as element 0 of Results.
        /// </summary>
        private object[] OnEndGetServiceGestionnaire(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.ReseauCommercial.ServiceGestionnaire retVal = this.EndGetServiceGestionnaire(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetServiceGestionnaireCompletedEventArgs from the posted state and raises the
        /// event when a handler exists.
        /// </summary>
        private void OnGetServiceGestionnaireCompleted(object state) {
            if ((this.GetServiceGestionnaireCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceGestionnaireCompleted(this, new GetServiceGestionnaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void GetServiceGestionnaireAsync(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur) {
            this.GetServiceGestionnaireAsync(codeSocieteGestion, codeCanalOrigine, apporteur, null);
        }
        
        /// <summary>
        /// Starts the call and returns immediately. The delegates are cached in fields after the
        /// first call, and the array below fixes the order read back by
        /// OnBeginGetServiceGestionnaire.
        /// </summary>
        public void GetServiceGestionnaireAsync(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur, object userState) {
            if ((this.onBeginGetServiceGestionnaireDelegate == null)) {
                this.onBeginGetServiceGestionnaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetServiceGestionnaire);
            }
            if ((this.onEndGetServiceGestionnaireDelegate == null)) {
                this.onEndGetServiceGestionnaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetServiceGestionnaire);
            }
            if ((this.onGetServiceGestionnaireCompletedDelegate == null)) {
                this.onGetServiceGestionnaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceGestionnaireCompleted);
            }
            // Order here is codeSocieteGestion, codeCanalOrigine, apporteur, the same indexes 0 to
            // 2 used in OnBeginGetServiceGestionnaire.
            base.InvokeAsync(this.onBeginGetServiceGestionnaireDelegate, new object[] {
                        codeSocieteGestion,
                        codeCanalOrigine,
                        apporteur}, this.onEndGetServiceGestionnaireDelegate, this.onGetServiceGestionnaireCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the credentials together with the client's System.Version and
        /// returns the Utilisateur the service replies with. A fault from the service is thrown to
        /// the caller.
        /// </summary>
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur AuthenticateUserWithClientVersion(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion) {
            return base.Channel.AuthenticateUserWithClientVersion(credentials, clientVersion);
        }
        
        /// <summary>
        /// Non-blocking start of the same authentication call; finish it with
        /// EndAuthenticateUserWithClientVersion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateUserWithClientVersion(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUserWithClientVersion(credentials, clientVersion, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Utilisateur for a finished call, or throws the fault raised during
        /// authentication.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Habilitation.Utilisateur EndAuthenticateUserWithClientVersion(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUserWithClientVersion(result);
        }
        
        /// <summary>
        /// Index 0 is read as Credentials and index 1 as System.Version, matching the array in
        /// AuthenticateUserWithClientVersionAsync. Putting the version first would make the cast at
        /// index 0 throw.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateUserWithClientVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Version clientVersion = ((System.Version)(inValues[1]));
            return this.BeginAuthenticateUserWithClientVersion(credentials, clientVersion, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the Utilisateur as the only element of Results. If End throws, InvokeAsync reports
        /// the error instead and no result is packed.
        /// </summary>
        private object[] OnEndAuthenticateUserWithClientVersion(System.IAsyncResult result) {
            Pribenia.Telefi.Bo.Habilitation.Utilisateur retVal = this.EndAuthenticateUserWithClientVersion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AuthenticateUserWithClientVersionCompleted on the captured context with the typed
        /// arguments. Without a handler, both the user and any authentication error are lost.
        /// </summary>
        private void OnAuthenticateUserWithClientVersionCompleted(object state) {
            if ((this.AuthenticateUserWithClientVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserWithClientVersionCompleted(this, new AuthenticateUserWithClientVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void AuthenticateUserWithClientVersionAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion) {
            this.AuthenticateUserWithClientVersionAsync(credentials, clientVersion, null);
        }
        
        /// <summary>
        /// Event-based authentication. The delegates are built once and reused, and the arguments
        /// are packed as credentials then clientVersion.
        /// </summary>
        public void AuthenticateUserWithClientVersionAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion, object userState) {
            if ((this.onBeginAuthenticateUserWithClientVersionDelegate == null)) {
                this.onBeginAuthenticateUserWithClientVersionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginAuthenticateUserWithClientVersion);
            }
            if ((this.onEndAuthenticateUserWithClientVersionDelegate == null)) {
                this.onEndAuthenticateUserWithClientVersionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndAuthenticateUserWithClientVersion);
            }
            if ((this.onAuthenticateUserWithClientVersionCompletedDelegate == null)) {
                this.onAuthenticateUserWithClientVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserWithClientVersionCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateUserWithClientVersionDelegate, new object[] {
                        credentials,
                        clientVersion}, this.onEndAuthenticateUserWithClientVersionDelegate, this.onAuthenticateUserWithClientVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends credentials plus a ClientApplicationInformations object. Unlike
        /// AuthenticateUserWithClientVersion, it returns a list of Utilisateur rather than a single
        /// one.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Habilitation.Utilisateur> AuthenticateUserWithClientApplicationInformations(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations) {
            return base.Channel.AuthenticateUserWithClientApplicationInformations(credentials, clientApplicationInformations);
        }
        
        /// <summary>
        /// Starts the call without blocking. The returned IAsyncResult must go to
        /// EndAuthenticateUserWithClientApplicationInformations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateUserWithClientApplicationInformations(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUserWithClientApplicationInformations(credentials, clientApplicationInformations, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call, returning the list or throwing the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Habilitation.Utilisateur> EndAuthenticateUserWithClientApplicationInformations(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUserWithClientApplicationInformations(result);
        }
        
        /// <summary>
        /// Expects credentials at index 0 and the application information at index 1; any other
        /// order fails the casts.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateUserWithClientApplicationInformations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations = ((Pribenia.Telefi.Bo.Application.ClientApplicationInformations)(inValues[1]));
            return this.BeginAuthenticateUserWithClientApplicationInformations(credentials, clientApplicationInformations, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and wraps the list as element 0 of a result array, the same layout used by
        /// the other OnEnd methods.
        /// </summary>
        private object[] OnEndAuthenticateUserWithClientApplicationInformations(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Habilitation.Utilisateur> retVal = this.EndAuthenticateUserWithClientApplicationInformations(result);
            return new object[] {
                    retVal};
        }
    }
}
