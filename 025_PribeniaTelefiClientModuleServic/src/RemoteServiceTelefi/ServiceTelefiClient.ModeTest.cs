/*
 * Forwards remote service operations from this client to the WCF channel that ClientBase exposes.
 * Each operation comes in three forms: a blocking call, a Begin/End pair, and an event-based Async
 * call. The Async form runs through base.InvokeAsync. The public Async method packs its arguments
 * into an object array, and the OnBegin method unpacks them by position and calls the Begin
 * method. The OnEnd method calls the matching End method and wraps any return value in an array,
 * and the On…Completed method raises the public Completed event with typed event args. The three
 * helper delegates for each operation live in instance fields, are built on the first Async call
 * and are reused afterwards.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;


    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi
    {
        /// <summary>
        /// Finishes a call started with BeginNecessiteQuestionnaireSante and returns the service's
        /// result. It needs the IAsyncResult that Begin returned, blocks until the reply is there,
        /// and raises any error of the call as an exception.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.ResultatNecessiteQuestionnaireSante EndNecessiteQuestionnaireSante(System.IAsyncResult result)
        {
            return base.Channel.EndNecessiteQuestionnaireSante(result);
        }

        /// <summary>
        /// Begin delegate given to InvokeAsync. It receives the array built by
        /// NecessiteQuestionnaireSanteAsync and casts each element back to its type. The callback
        /// and asyncState come from ClientBase and are passed through unchanged, since ClientBase
        /// relies on them to finish the call.
        /// </summary>
        private System.IAsyncResult OnBeginNecessiteQuestionnaireSante(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Index 0 holds the credentials and index 1 the request, matching the order in which
            // the Async method fills the array.
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande = ((Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante)(inValues[1]));
            return this.BeginNecessiteQuestionnaireSante(credentials, demande, callback, asyncState);
        }

        /// <summary>
        /// End delegate. It completes the call and returns the result as a one-element array, which
        /// ClientBase later hands to the completion handler as e.Results. If the End call throws,
        /// ClientBase records the exception as e.Error instead of letting it escape.
        /// </summary>
        private object[] OnEndNecessiteQuestionnaireSante(System.IAsyncResult result)
        {
            Pribenia.Telefi.Bo.Tarification.ResultatNecessiteQuestionnaireSante retVal = this.EndNecessiteQuestionnaireSante(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion callback. ClientBase posts it through the synchronization context captured
        /// when the call started, so a handler attached from a UI thread runs on that thread. state
        /// carries the outcome that ClientBase built. When no handler is attached, the result and
        /// any error are dropped without notice.
        /// </summary>
        private void OnNecessiteQuestionnaireSanteCompleted(object state)
        {
            if ((this.NecessiteQuestionnaireSanteCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into this operation's own
                // event args type. Subscribers read the returned value from that type rather than
                // from the raw object array.
                this.NecessiteQuestionnaireSanteCompleted(this, new NecessiteQuestionnaireSanteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with a null user state, so handlers see e.UserState as null.
        /// </summary>
        public void NecessiteQuestionnaireSanteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande)
        {
            this.NecessiteQuestionnaireSanteAsync(credentials, demande, null);
        }

        /// <summary>
        /// Starts the call without blocking. The outcome reaches the caller only through
        /// NecessiteQuestionnaireSanteCompleted. userState comes back unchanged as e.UserState,
        /// which lets one handler tell several pending calls apart.
        /// </summary>
        public void NecessiteQuestionnaireSanteAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande, object userState)
        {
            // Each of the three delegates is created on the first Async call and stored in a
            // field, so later calls reuse the same instances rather than allocating new ones.
            if ((this.onBeginNecessiteQuestionnaireSanteDelegate == null))
            {
                this.onBeginNecessiteQuestionnaireSanteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginNecessiteQuestionnaireSante);
            }
            if ((this.onEndNecessiteQuestionnaireSanteDelegate == null))
            {
                this.onEndNecessiteQuestionnaireSanteDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndNecessiteQuestionnaireSante);
            }
            if ((this.onNecessiteQuestionnaireSanteCompletedDelegate == null))
            {
                this.onNecessiteQuestionnaireSanteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNecessiteQuestionnaireSanteCompleted);
            }
            // The order credentials, then demande, is the contract with
            // OnBeginNecessiteQuestionnaireSante, which reads them back at indices 0 and 1.
            // Changing one side without the other makes the casts there fail.
            base.InvokeAsync(this.onBeginNecessiteQuestionnaireSanteDelegate, new object[] {
                        credentials,
                        demande}, this.onEndNecessiteQuestionnaireSanteDelegate, this.onNecessiteQuestionnaireSanteCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits for the service and returns its DateTime? reply, which can be
        /// null.
        /// </summary>
        public System.Nullable<System.DateTime> MettreAJourFlagVADEtDateLivraison(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD)
        {
            return base.Channel.MettreAJourFlagVADEtDateLivraison(credentials, idTarif, VAD);
        }

        /// <summary>
        /// Starts the operation on the channel without blocking. The returned IAsyncResult must
        /// later go to EndMettreAJourFlagVADEtDateLivraison. callback runs when the reply is
        /// available, and asyncState travels inside the IAsyncResult.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMettreAJourFlagVADEtDateLivraison(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginMettreAJourFlagVADEtDateLivraison(credentials, idTarif, VAD, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the call started by the matching Begin completes, then returns its
        /// DateTime? result or raises the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Nullable<System.DateTime> EndMettreAJourFlagVADEtDateLivraison(System.IAsyncResult result)
        {
            return base.Channel.EndMettreAJourFlagVADEtDateLivraison(result);
        }

        /// <summary>
        /// Begin delegate for the update. It unpacks three positional values from
        /// MettreAJourFlagVADEtDateLivraisonAsync: index 0 credentials, index 1 idTarif, index 2
        /// VAD.
        /// </summary>
        private System.IAsyncResult OnBeginMettreAJourFlagVADEtDateLivraison(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // These are unboxing casts. They succeed because the typed parameters of the Async
            // method boxed a long and a bool. A boxed int at index 1, for example, would raise
            // InvalidCastException here.
            long idTarif = ((long)(inValues[1]));
            bool VAD = ((bool)(inValues[2]));
            return this.BeginMettreAJourFlagVADEtDateLivraison(credentials, idTarif, VAD, callback, asyncState);
        }

        /// <summary>
        /// Wraps the nullable date for ClientBase, which hands the array on to the completion
        /// handler.
        /// </summary>
        private object[] OnEndMettreAJourFlagVADEtDateLivraison(System.IAsyncResult result)
        {
            // Boxing a DateTime? gives a null element when it has no value, and a boxed DateTime
            // otherwise. In both cases the array has exactly one element.
            System.Nullable<System.DateTime> retVal = this.EndMettreAJourFlagVADEtDateLivraison(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises MettreAJourFlagVADEtDateLivraisonCompleted with its typed args built from the
        /// ClientBase state, or does nothing when no handler is attached.
        /// </summary>
        private void OnMettreAJourFlagVADEtDateLivraisonCompleted(object state)
        {
            if ((this.MettreAJourFlagVADEtDateLivraisonCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.MettreAJourFlagVADEtDateLivraisonCompleted(this, new MettreAJourFlagVADEtDateLivraisonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the update with a null user state.
        /// </summary>
        public void MettreAJourFlagVADEtDateLivraisonAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD)
        {
            this.MettreAJourFlagVADEtDateLivraisonAsync(credentials, idTarif, VAD, null);
        }

        /// <summary>
        /// Non-blocking form of MettreAJourFlagVADEtDateLivraison. idTarif and VAD are boxed into
        /// the array here and unboxed again in OnBeginMettreAJourFlagVADEtDateLivraison before they
        /// reach the channel.
        /// </summary>
        public void MettreAJourFlagVADEtDateLivraisonAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD, object userState)
        {
            if ((this.onBeginMettreAJourFlagVADEtDateLivraisonDelegate == null))
            {
                this.onBeginMettreAJourFlagVADEtDateLivraisonDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginMettreAJourFlagVADEtDateLivraison);
            }
            if ((this.onEndMettreAJourFlagVADEtDateLivraisonDelegate == null))
            {
                this.onEndMettreAJourFlagVADEtDateLivraisonDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndMettreAJourFlagVADEtDateLivraison);
            }
            if ((this.onMettreAJourFlagVADEtDateLivraisonCompletedDelegate == null))
            {
                this.onMettreAJourFlagVADEtDateLivraisonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMettreAJourFlagVADEtDateLivraisonCompleted);
            }
            // Three values in the order credentials, idTarif, VAD. They must match indices 0 to 2
            // read by the Begin delegate.
            base.InvokeAsync(this.onBeginMettreAJourFlagVADEtDateLivraisonDelegate, new object[] {
                        credentials,
                        idTarif,
                        VAD}, this.onEndMettreAJourFlagVADEtDateLivraisonDelegate, this.onMettreAJourFlagVADEtDateLivraisonCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no return value. It returns once the channel call returns, and any
        /// failure surfaces as an exception.
        /// </summary>
        public void ModeTestControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            base.Channel.ModeTestControlerAvantTransfertAgence(credentials, idTarification);
        }

        /// <summary>
        /// Starts the check for idTarification without blocking. The IAsyncResult must later be
        /// passed to EndModeTestControlerAvantTransfertAgence.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestControlerAvantTransfertAgence(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// There is no value to return, but this call still completes the Begin call, and any error
        /// of the operation is raised here.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndModeTestControlerAvantTransfertAgence(System.IAsyncResult result)
        {
            base.Channel.EndModeTestControlerAvantTransfertAgence(result);
        }

        /// <summary>
        /// Reads the credentials from index 0 and the long idTarification from index 1 of the array
        /// built by ModeTestControlerAvantTransfertAgenceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestControlerAvantTransfertAgence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginModeTestControlerAvantTransfertAgence(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// Calls End so the operation completes and any error is captured by ClientBase.
        /// </summary>
        private object[] OnEndModeTestControlerAvantTransfertAgence(System.IAsyncResult result)
        {
            this.EndModeTestControlerAvantTransfertAgence(result);
            // Returns null because the operation yields nothing, so there are no Results for the
            // completion handler to pass on.
            return null;
        }

        /// <summary>
        /// Completion handler for the check. It is a no-op when nobody subscribed.
        /// </summary>
        private void OnModeTestControlerAvantTransfertAgenceCompleted(object state)
        {
            if ((this.ModeTestControlerAvantTransfertAgenceCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because there is no result. Handlers get
                // only Error, Cancelled and UserState, so they should check Error to learn whether
                // the check failed.
                this.ModeTestControlerAvantTransfertAgenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the check with a null user state.
        /// </summary>
        public void ModeTestControlerAvantTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.ModeTestControlerAvantTransfertAgenceAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// Event-based form of ModeTestControlerAvantTransfertAgence. Completion, including any
        /// error, is reported only through ModeTestControlerAvantTransfertAgenceCompleted.
        /// </summary>
        public void ModeTestControlerAvantTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginModeTestControlerAvantTransfertAgenceDelegate == null))
            {
                this.onBeginModeTestControlerAvantTransfertAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestControlerAvantTransfertAgence);
            }
            if ((this.onEndModeTestControlerAvantTransfertAgenceDelegate == null))
            {
                this.onEndModeTestControlerAvantTransfertAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestControlerAvantTransfertAgence);
            }
            if ((this.onModeTestControlerAvantTransfertAgenceCompletedDelegate == null))
            {
                this.onModeTestControlerAvantTransfertAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestControlerAvantTransfertAgenceCompleted);
            }
            // Order credentials, idTarification, matching indices 0 and 1 in
            // OnBeginModeTestControlerAvantTransfertAgence. idTarification is boxed as a long.
            base.InvokeAsync(this.onBeginModeTestControlerAvantTransfertAgenceDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndModeTestControlerAvantTransfertAgenceDelegate, this.onModeTestControlerAvantTransfertAgenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous form of the transfer for idTarification. It returns nothing and returns when
        /// the channel call returns.
        /// </summary>
        public void ModeTestTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            base.Channel.ModeTestTransfertToAgenceOneWay(credentials, idTarification);
        }

        /// <summary>
        /// Starts the transfer on the channel without blocking. The returned IAsyncResult goes to
        /// EndModeTestTransfertToAgenceOneWay.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestTransfertToAgenceOneWay(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// Completes the Begin call. It has no result, but it is where a failure of the channel
        /// call is raised.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndModeTestTransfertToAgenceOneWay(System.IAsyncResult result)
        {
            base.Channel.EndModeTestTransfertToAgenceOneWay(result);
        }

        /// <summary>
        /// Begin delegate for the transfer. It unpacks the credentials at index 0 and the long
        /// idTarification at index 1, then starts the channel call with ClientBase's callback and
        /// state.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestTransfertToAgenceOneWay(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginModeTestTransfertToAgenceOneWay(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// Finishes the transfer, letting ClientBase capture any exception as e.Error.
        /// </summary>
        private object[] OnEndModeTestTransfertToAgenceOneWay(System.IAsyncResult result)
        {
            this.EndModeTestTransfertToAgenceOneWay(result);
            // Returns null since the transfer has no result to carry.
            return null;
        }

        /// <summary>
        /// Raises ModeTestTransfertToAgenceOneWayCompleted when a handler is attached. Otherwise
        /// the outcome is discarded.
        /// </summary>
        private void OnModeTestTransfertToAgenceOneWayCompleted(object state)
        {
            if ((this.ModeTestTransfertToAgenceOneWayCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The args are the plain AsyncCompletedEventArgs because the transfer returns
                // nothing, so handlers see only Error, Cancelled and UserState.
                this.ModeTestTransfertToAgenceOneWayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the transfer with a null user state.
        /// </summary>
        public void ModeTestTransfertToAgenceOneWayAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.ModeTestTransfertToAgenceOneWayAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// Event-based form of the transfer. The delegates are created once and reused, and the
        /// outcome arrives through ModeTestTransfertToAgenceOneWayCompleted.
        /// </summary>
        public void ModeTestTransfertToAgenceOneWayAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginModeTestTransfertToAgenceOneWayDelegate == null))
            {
                this.onBeginModeTestTransfertToAgenceOneWayDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestTransfertToAgenceOneWay);
            }
            if ((this.onEndModeTestTransfertToAgenceOneWayDelegate == null))
            {
                this.onEndModeTestTransfertToAgenceOneWayDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestTransfertToAgenceOneWay);
            }
            if ((this.onModeTestTransfertToAgenceOneWayCompletedDelegate == null))
            {
                this.onModeTestTransfertToAgenceOneWayCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestTransfertToAgenceOneWayCompleted);
            }
            // Array order credentials, idTarification, which
            // OnBeginModeTestTransfertToAgenceOneWay reads back at indices 0 and 1.
            base.InvokeAsync(this.onBeginModeTestTransfertToAgenceOneWayDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndModeTestTransfertToAgenceOneWayDelegate, this.onModeTestTransfertToAgenceOneWayCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns the RetourPreconisation object the service sends for
        /// idTarification.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation ModeTestLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            return base.Channel.ModeTestLectureRetourTransfertAgence(credentials, idTarification);
        }

        /// <summary>
        /// Starts the read without blocking. The returned IAsyncResult must be passed to
        /// EndModeTestLectureRetourTransfertAgence.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestLectureRetourTransfertAgence(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the read started by Begin completes, then returns the RetourPreconisation
        /// or raises the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndModeTestLectureRetourTransfertAgence(System.IAsyncResult result)
        {
            return base.Channel.EndModeTestLectureRetourTransfertAgence(result);
        }

        /// <summary>
        /// Begin delegate for the read. It casts index 0 to the credentials and unboxes index 1 as
        /// the long idTarification.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestLectureRetourTransfertAgence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginModeTestLectureRetourTransfertAgence(credentials, idTarification, callback, asyncState);
        }

        /// <summary>
        /// Wraps the read's result in a one-element array so ClientBase can pass it on as
        /// e.Results.
        /// </summary>
        private object[] OnEndModeTestLectureRetourTransfertAgence(System.IAsyncResult result)
        {
            Pribenia.Telefi.Bo.Tarification.RetourPreconisation retVal = this.EndModeTestLectureRetourTransfertAgence(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion handler for the read. It is a no-op without subscribers.
        /// </summary>
        private void OnModeTestLectureRetourTransfertAgenceCompleted(object state)
        {
            if ((this.ModeTestLectureRetourTransfertAgenceCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive e.Results, the one-element array from
                // OnEndModeTestLectureRetourTransfertAgence, along with the error, cancel flag and
                // user state.
                this.ModeTestLectureRetourTransfertAgenceCompleted(this, new ModeTestLectureRetourTransfertAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the read with a null user state.
        /// </summary>
        public void ModeTestLectureRetourTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.ModeTestLectureRetourTransfertAgenceAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// Event-based form of ModeTestLectureRetourTransfertAgence. The RetourPreconisation
        /// arrives through ModeTestLectureRetourTransfertAgenceCompleted.
        /// </summary>
        public void ModeTestLectureRetourTransfertAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginModeTestLectureRetourTransfertAgenceDelegate == null))
            {
                this.onBeginModeTestLectureRetourTransfertAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestLectureRetourTransfertAgence);
            }
            if ((this.onEndModeTestLectureRetourTransfertAgenceDelegate == null))
            {
                this.onEndModeTestLectureRetourTransfertAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestLectureRetourTransfertAgence);
            }
            if ((this.onModeTestLectureRetourTransfertAgenceCompletedDelegate == null))
            {
                this.onModeTestLectureRetourTransfertAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestLectureRetourTransfertAgenceCompleted);
            }
            // Array order credentials, idTarification, which must stay in step with indices 0 and
            // 1 in OnBeginModeTestLectureRetourTransfertAgence.
            base.InvokeAsync(this.onBeginModeTestLectureRetourTransfertAgenceDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndModeTestLectureRetourTransfertAgenceDelegate, this.onModeTestLectureRetourTransfertAgenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends tarif with the credentials and returns the Tarif object from the service's reply.
        /// </summary>
        public Pribenia.Telefi.Bo.Tarification.Tarif ModeTestSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif)
        {
            return base.Channel.ModeTestSaveTarification(credentials, tarif);
        }

        /// <summary>
        /// Starts the save without blocking. Pair the returned IAsyncResult with
        /// EndModeTestSaveTarification.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestSaveTarification(credentials, tarif, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the save completes, then returns the Tarif from the reply or raises the
        /// call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.Tarification.Tarif EndModeTestSaveTarification(System.IAsyncResult result)
        {
            return base.Channel.EndModeTestSaveTarification(result);
        }

        /// <summary>
        /// Begin delegate for the save. Index 0 is cast to the credentials and index 1 to Tarif.
        /// These are reference casts, so a null element passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestSaveTarification(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Tarif tarif = ((Pribenia.Telefi.Bo.Tarification.Tarif)(inValues[1]));
            return this.BeginModeTestSaveTarification(credentials, tarif, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned Tarif in a one-element array for the completion handler.
        /// </summary>
        private object[] OnEndModeTestSaveTarification(System.IAsyncResult result)
        {
            Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndModeTestSaveTarification(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises ModeTestSaveTarificationCompleted with its typed args, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnModeTestSaveTarificationCompleted(object state)
        {
            if ((this.ModeTestSaveTarificationCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModeTestSaveTarificationCompleted(this, new ModeTestSaveTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the save with a null user state.
        /// </summary>
        public void ModeTestSaveTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif)
        {
            this.ModeTestSaveTarificationAsync(credentials, tarif, null);
        }

        /// <summary>
        /// Event-based form of ModeTestSaveTarification. The saved Tarif reaches handlers through
        /// ModeTestSaveTarificationCompleted.
        /// </summary>
        public void ModeTestSaveTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, object userState)
        {
            if ((this.onBeginModeTestSaveTarificationDelegate == null))
            {
                this.onBeginModeTestSaveTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestSaveTarification);
            }
            if ((this.onEndModeTestSaveTarificationDelegate == null))
            {
                this.onEndModeTestSaveTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestSaveTarification);
            }
            if ((this.onModeTestSaveTarificationCompletedDelegate == null))
            {
                this.onModeTestSaveTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestSaveTarificationCompleted);
            }
            // Array order credentials, tarif, which OnBeginModeTestSaveTarification reads back at
            // indices 0 and 1.
            base.InvokeAsync(this.onBeginModeTestSaveTarificationDelegate, new object[] {
                        credentials,
                        tarif}, this.onEndModeTestSaveTarificationDelegate, this.onModeTestSaveTarificationCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking search that returns a list of TarifList rows. All nine filter and sort
        /// arguments are passed to the channel unchanged, so null strings, dates and flags reach
        /// the service as they are.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            return base.Channel.ModeTestFindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc);
        }

        /// <summary>
        /// Starts the search without blocking. The nine filter and sort arguments precede
        /// ClientBase's callback and state, and the returned IAsyncResult goes to
        /// EndModeTestFindTarificationEnCoursConcession.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestFindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the search completes, then returns the list or raises the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationEnCoursConcession(System.IAsyncResult result)
        {
            return base.Channel.EndModeTestFindTarificationEnCoursConcession(result);
        }

        /// <summary>
        /// Unpacks nine positional values. Indices 0 to 8 must stay in step with the array built in
        /// ModeTestFindTarificationEnCoursConcessionAsync, and each cast must match the type stored
        /// there.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestFindTarificationEnCoursConcession(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            // Casting to Nullable<DateTime> turns a null element back into an empty date and a
            // boxed DateTime into a value. Unset date filters therefore survive the trip through
            // the object array.
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            // The nullable bool works the same way: a null element yields a null filter, and a
            // boxed bool yields true or false.
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            // orderAsc is a plain bool, so its element has to be a boxed bool. Unboxing a null
            // here would throw NullReferenceException, which the typed parameter of the Async
            // method prevents.
            bool orderAsc = ((bool)(inValues[8]));
            return this.BeginModeTestFindTarificationEnCoursConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list in a one-element array for the completion handler.
        /// </summary>
        private object[] OnEndModeTestFindTarificationEnCoursConcession(System.IAsyncResult result)
        {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndModeTestFindTarificationEnCoursConcession(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises ModeTestFindTarificationEnCoursConcessionCompleted with the list, error, cancel
        /// flag and user state. Without a handler the outcome is dropped.
        /// </summary>
        private void OnModeTestFindTarificationEnCoursConcessionCompleted(object state)
        {
            if ((this.ModeTestFindTarificationEnCoursConcessionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModeTestFindTarificationEnCoursConcessionCompleted(this, new ModeTestFindTarificationEnCoursConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the search with a null user state, forwarding all nine arguments unchanged.
        /// </summary>
        public void ModeTestFindTarificationEnCoursConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            this.ModeTestFindTarificationEnCoursConcessionAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, null);
        }

        /// <summary>
        /// Event-based form of the search. The list reaches handlers through
        /// ModeTestFindTarificationEnCoursConcessionCompleted.
        /// </summary>
        public void ModeTestFindTarificationEnCoursConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, object userState)
        {
            if ((this.onBeginModeTestFindTarificationEnCoursConcessionDelegate == null))
            {
                this.onBeginModeTestFindTarificationEnCoursConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginModeTestFindTarificationEnCoursConcession);
            }
            if ((this.onEndModeTestFindTarificationEnCoursConcessionDelegate == null))
            {
                this.onEndModeTestFindTarificationEnCoursConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndModeTestFindTarificationEnCoursConcession);
            }
            if ((this.onModeTestFindTarificationEnCoursConcessionCompletedDelegate == null))
            {
                this.onModeTestFindTarificationEnCoursConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModeTestFindTarificationEnCoursConcessionCompleted);
            }
            // Nine values in declaration order, credentials through orderAsc. Inserting or
            // reordering a parameter requires the same change to the indices in
            // OnBeginModeTestFindTarificationEnCoursConcession.
            base.InvokeAsync(this.onBeginModeTestFindTarificationEnCoursConcessionDelegate, new object[] {
                        credentials,
                        statut,
                        contractant,
                        dateDebutTarification,
                        dateFinTarification,
                        idTarification,
                        affaireIntegreeParWeb,
                        orderProperty,
                        orderAsc}, this.onEndModeTestFindTarificationEnCoursConcessionDelegate, this.onModeTestFindTarificationEnCoursConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Has the same parameters and return type as ModeTestFindTarificationEnCoursConcession but
        /// forwards to a different channel operation. The two cannot be swapped without changing
        /// which service call runs.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            return base.Channel.ModeTestFindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc);
        }

        /// <summary>
        /// Starts this search without blocking. The returned IAsyncResult must go to
        /// EndModeTestFindTarificationTransfereeConcession, not to the EnCours End method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginModeTestFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModeTestFindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }

        /// <summary>
        /// Blocks until this search completes, then returns the list or raises the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationTransfereeConcession(System.IAsyncResult result)
        {
            return base.Channel.EndModeTestFindTarificationTransfereeConcession(result);
        }

        /// <summary>
        /// Unpacks the same nine positional values as the EnCours Begin delegate. The nullable
        /// casts keep null dates and a null flag as null, while orderAsc at index 8 must be a boxed
        /// bool.
        /// </summary>
        private System.IAsyncResult OnBeginModeTestFindTarificationTransfereeConcession(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string statut = ((string)(inValues[1]));
            string contractant = ((string)(inValues[2]));
            System.Nullable<System.DateTime> dateDebutTarification = ((System.Nullable<System.DateTime>)(inValues[3]));
            System.Nullable<System.DateTime> dateFinTarification = ((System.Nullable<System.DateTime>)(inValues[4]));
            string idTarification = ((string)(inValues[5]));
            System.Nullable<bool> affaireIntegreeParWeb = ((System.Nullable<bool>)(inValues[6]));
            string orderProperty = ((string)(inValues[7]));
            bool orderAsc = ((bool)(inValues[8]));
            return this.BeginModeTestFindTarificationTransfereeConcession(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list in a one-element array, which ClientBase passes on as e.Results.
        /// </summary>
        private object[] OnEndModeTestFindTarificationTransfereeConcession(System.IAsyncResult result)
        {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndModeTestFindTarificationTransfereeConcession(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises ModeTestFindTarificationTransfereeConcessionCompleted with its typed args, or
        /// does nothing without a handler.
        /// </summary>
        private void OnModeTestFindTarificationTransfereeConcessionCompleted(object state)
        {
            if ((this.ModeTestFindTarificationTransfereeConcessionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ModeTestFindTarificationTransfereeConcessionCompleted(this, new ModeTestFindTarificationTransfereeConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards all nine arguments to the overload that takes userState, passing null, so
        /// handlers see a null e.UserState.
        /// </summary>
        public void ModeTestFindTarificationTransfereeConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            this.ModeTestFindTarificationTransfereeConcessionAsync(credentials, statut, contractant, dateDebutTarification, dateFinTarification, idTarification, affaireIntegreeParWeb, orderProperty, orderAsc, null);
        }
    }
}
