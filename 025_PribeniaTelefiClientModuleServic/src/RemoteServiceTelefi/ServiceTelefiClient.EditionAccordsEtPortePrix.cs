namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi
{
    #pragma warning disable  1591
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi
    {
        /// <summary>
        /// ClientBase invokes this through the SendOrPostCallback passed to InvokeAsync, on the
        /// synchronization context captured when the call began. When nobody subscribes, the
        /// results and any error are dropped without being reported.
        /// </summary>
        private void OnEditerDevisAvecDureeValiditeeCompleted(object state)
        {
            if ((this.EditerDevisAvecDureeValiditeeCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDevisAvecDureeValiditeeCompleted(this, new EditerDevisAvecDureeValiditeeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so results of overlapping calls cannot be matched to their
        /// callers.
        /// </summary>
        public void EditerDevisAvecDureeValiditeeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee)
        {
            this.EditerDevisAvecDureeValiditeeAsync(credentials, idTarification, dureeValiditee, null);
        }

        /// <summary>
        /// Each delegate is created on first use and kept in its field, so later calls on this
        /// client reuse the same instances. When userState is null, handlers cannot tell apart
        /// concurrent calls of this operation.
        /// </summary>
        public void EditerDevisAvecDureeValiditeeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee, object userState)
        {
            if ((this.onBeginEditerDevisAvecDureeValiditeeDelegate == null))
            {
                this.onBeginEditerDevisAvecDureeValiditeeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDevisAvecDureeValiditee);
            }
            if ((this.onEndEditerDevisAvecDureeValiditeeDelegate == null))
            {
                this.onEndEditerDevisAvecDureeValiditeeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDevisAvecDureeValiditee);
            }
            if ((this.onEditerDevisAvecDureeValiditeeCompletedDelegate == null))
            {
                this.onEditerDevisAvecDureeValiditeeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDevisAvecDureeValiditeeCompleted);
            }
            // Exceptions thrown while ending the call are not raised to the caller here.
            // ClientBase captures them and hands them to the completed event as e.Error.
            base.InvokeAsync(this.onBeginEditerDevisAvecDureeValiditeeDelegate, new object[] {
                        credentials,
                        idTarification,
                        dureeValiditee}, this.onEndEditerDevisAvecDureeValiditeeDelegate, this.onEditerDevisAvecDureeValiditeeCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the calling thread until the reply arrives, and faults or communication errors
        /// are thrown here. This variant sends the complete Tarif object rather than an identifier.
        /// </summary>
        public System.IO.Stream EditerDevisDirectAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee)
        {
            return base.Channel.EditerDevisDirectAvecDureeValiditee(credentials, tarification, dureeValiditee);
        }

        /// <summary>
        /// Hidden from default member listings. Every Begin must be matched by
        /// EndEditerDevisDirectAvecDureeValiditee with the returned IAsyncResult to get the stream
        /// or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerDevisDirectAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerDevisDirectAvecDureeValiditee(credentials, tarification, dureeValiditee, callback, asyncState);
        }

        /// <summary>
        /// Waits if the call has not finished yet. Service faults surface here, not in the Begin
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerDevisDirectAvecDureeValiditee(System.IAsyncResult result)
        {
            return base.Channel.EndEditerDevisDirectAvecDureeValiditee(result);
        }

        /// <summary>
        /// Unpacks the positional array built in EditerDevisDirectAvecDureeValiditeeAsync. The
        /// indices must match that array exactly.
        /// </summary>
        private System.IAsyncResult OnBeginEditerDevisDirectAvecDureeValiditee(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tarification.Tarif tarification = ((Pribenia.Telefi.Bo.Tarification.Tarif)(inValues[1]));
            // Unboxing a null or non-int element throws here, before any request is sent.
            int dureeValiditee = ((int)(inValues[2]));
            return this.BeginEditerDevisDirectAvecDureeValiditee(credentials, tarification, dureeValiditee, callback, asyncState);
        }

        private object[] OnEndEditerDevisDirectAvecDureeValiditee(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerDevisDirectAvecDureeValiditee(result);
            // This single-element array becomes e.Results in the completion callback. The stream
            // must stay at index 0 for EditerDevisDirectAvecDureeValiditeeCompletedEventArgs to
            // find it.
            return new object[] {
                    retVal};
        }

        private void OnEditerDevisDirectAvecDureeValiditeeCompleted(object state)
        {
            if ((this.EditerDevisDirectAvecDureeValiditeeCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerDevisDirectAvecDureeValiditeeCompleted(this, new EditerDevisDirectAvecDureeValiditeeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerDevisDirectAvecDureeValiditeeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee)
        {
            this.EditerDevisDirectAvecDureeValiditeeAsync(credentials, tarification, dureeValiditee, null);
        }

        /// <summary>
        /// Shares the lazy delegate caching of the other Async methods. Any error reaches
        /// subscribers only through the completed event.
        /// </summary>
        public void EditerDevisDirectAvecDureeValiditeeAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee, object userState)
        {
            if ((this.onBeginEditerDevisDirectAvecDureeValiditeeDelegate == null))
            {
                this.onBeginEditerDevisDirectAvecDureeValiditeeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerDevisDirectAvecDureeValiditee);
            }
            if ((this.onEndEditerDevisDirectAvecDureeValiditeeDelegate == null))
            {
                this.onEndEditerDevisDirectAvecDureeValiditeeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerDevisDirectAvecDureeValiditee);
            }
            if ((this.onEditerDevisDirectAvecDureeValiditeeCompletedDelegate == null))
            {
                this.onEditerDevisDirectAvecDureeValiditeeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerDevisDirectAvecDureeValiditeeCompleted);
            }
            // The order of this array is the contract with
            // OnBeginEditerDevisDirectAvecDureeValiditee, which reads credentials at index 0, the
            // tariff at 1 and the duration at 2. If one side is reordered and the other is not,
            // the casts fail when the call starts.
            base.InvokeAsync(this.onBeginEditerDevisDirectAvecDureeValiditeeDelegate, new object[] {
                        credentials,
                        tarification,
                        dureeValiditee}, this.onEndEditerDevisDirectAvecDureeValiditeeDelegate, this.onEditerDevisDirectAvecDureeValiditeeCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous and blocking. A null list passes through to the channel unchanged, because
        /// no check is made here.
        /// </summary>
        public System.IO.Stream EditerAccordFinancementAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs)
        {
            return base.Channel.EditerAccordFinancementAgence(credentials, idTarification, justificatifs);
        }

        /// <summary>
        /// Must be paired with EndEditerAccordFinancementAgence using the same IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerAccordFinancementAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerAccordFinancementAgence(credentials, idTarification, justificatifs, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerAccordFinancementAgence(System.IAsyncResult result)
        {
            return base.Channel.EndEditerAccordFinancementAgence(result);
        }

        /// <summary>
        /// Indices follow the array in EditerAccordFinancementAgenceAsync: credentials, then
        /// identifier, then justificatifs.
        /// </summary>
        private System.IAsyncResult OnBeginEditerAccordFinancementAgence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // This cast unboxes, so index 1 must hold a boxed long. A boxed int there would throw
            // InvalidCastException instead of widening. The Async overload ensures a long because
            // its parameter is typed long.
            long idTarification = ((long)(inValues[1]));
            // A reference cast lets null through, so a null list given to the Async method reaches
            // the service call as null.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement>)(inValues[2]));
            return this.BeginEditerAccordFinancementAgence(credentials, idTarification, justificatifs, callback, asyncState);
        }

        private object[] OnEndEditerAccordFinancementAgence(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerAccordFinancementAgence(result);
            // The stream sits at index 0, where EditerAccordFinancementAgenceCompletedEventArgs
            // reads it.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raised on the context captured at the start of the call. Nothing is reported when there
        /// are no subscribers.
        /// </summary>
        private void OnEditerAccordFinancementAgenceCompleted(object state)
        {
            if ((this.EditerAccordFinancementAgenceCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerAccordFinancementAgenceCompleted(this, new EditerAccordFinancementAgenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerAccordFinancementAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs)
        {
            this.EditerAccordFinancementAgenceAsync(credentials, idTarification, justificatifs, null);
        }

        /// <summary>
        /// Delegates are built once per client instance. The array below must keep the order that
        /// OnBeginEditerAccordFinancementAgence expects.
        /// </summary>
        public void EditerAccordFinancementAgenceAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, object userState)
        {
            if ((this.onBeginEditerAccordFinancementAgenceDelegate == null))
            {
                this.onBeginEditerAccordFinancementAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerAccordFinancementAgence);
            }
            if ((this.onEndEditerAccordFinancementAgenceDelegate == null))
            {
                this.onEndEditerAccordFinancementAgenceDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerAccordFinancementAgence);
            }
            if ((this.onEditerAccordFinancementAgenceCompletedDelegate == null))
            {
                this.onEditerAccordFinancementAgenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerAccordFinancementAgenceCompleted);
            }
            // A boxed long goes in at index 1, which matches the unboxing cast on the begin side.
            base.InvokeAsync(this.onBeginEditerAccordFinancementAgenceDelegate, new object[] {
                        credentials,
                        idTarification,
                        justificatifs}, this.onEndEditerAccordFinancementAgenceDelegate, this.onEditerAccordFinancementAgenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks until the service replies. Faults are thrown to the caller.
        /// </summary>
        public System.IO.Stream EditerBonDeCommande(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            return base.Channel.EditerBonDeCommande(credentials, idTarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerBonDeCommande(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerBonDeCommande(credentials, idTarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerBonDeCommande(System.IAsyncResult result)
        {
            return base.Channel.EndEditerBonDeCommande(result);
        }

        /// <summary>
        /// The identifier must be at index 1 as a boxed long, or the cast throws.
        /// </summary>
        private System.IAsyncResult OnBeginEditerBonDeCommande(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerBonDeCommande(credentials, idTarification, callback, asyncState);
        }

        private object[] OnEndEditerBonDeCommande(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerBonDeCommande(result);
            // The stream must remain the only element for the completed event args to read it.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Delivered on the captured synchronization context. Results and errors are lost if
        /// nothing is subscribed.
        /// </summary>
        private void OnEditerBonDeCommandeCompleted(object state)
        {
            if ((this.EditerBonDeCommandeCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerBonDeCommandeCompleted(this, new EditerBonDeCommandeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerBonDeCommandeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.EditerBonDeCommandeAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// The two-element array below must match the indices read in OnBeginEditerBonDeCommande.
        /// </summary>
        public void EditerBonDeCommandeAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginEditerBonDeCommandeDelegate == null))
            {
                this.onBeginEditerBonDeCommandeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerBonDeCommande);
            }
            if ((this.onEndEditerBonDeCommandeDelegate == null))
            {
                this.onEndEditerBonDeCommandeDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerBonDeCommande);
            }
            if ((this.onEditerBonDeCommandeCompletedDelegate == null))
            {
                this.onEditerBonDeCommandeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerBonDeCommandeCompleted);
            }
            base.InvokeAsync(this.onBeginEditerBonDeCommandeDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerBonDeCommandeDelegate, this.onEditerBonDeCommandeCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns nothing. The call succeeded only if no exception is thrown.
        /// </summary>
        public void EditerAccordFinancementAgenceMultiDiffusion(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires)
        {
            base.Channel.EditerAccordFinancementAgenceMultiDiffusion(credentials, idTarif, justificatifs, destinataires);
        }

        /// <summary>
        /// Pair with EndEditerAccordFinancementAgenceMultiDiffusion. The End call is the point
        /// where faults surface, even though there is no result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerAccordFinancementAgenceMultiDiffusion(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerAccordFinancementAgenceMultiDiffusion(credentials, idTarif, justificatifs, destinataires, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEditerAccordFinancementAgenceMultiDiffusion(System.IAsyncResult result)
        {
            base.Channel.EndEditerAccordFinancementAgenceMultiDiffusion(result);
        }

        /// <summary>
        /// Four positional arguments. Their order matches the array built in
        /// EditerAccordFinancementAgenceMultiDiffusionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEditerAccordFinancementAgenceMultiDiffusion(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            // The identifier is named idTarif here but plays the same role as idTarification
            // elsewhere. It must be a boxed long.
            long idTarif = ((long)(inValues[1]));
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement>)(inValues[2]));
            // Two lists of different element types occupy indices 2 and 3. Swapping them in the
            // array would throw at these casts.
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires = ((System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord>)(inValues[3]));
            return this.BeginEditerAccordFinancementAgenceMultiDiffusion(credentials, idTarif, justificatifs, destinataires, callback, asyncState);
        }

        /// <summary>
        /// End is still called even though nothing is returned, so that faults from the service are
        /// observed and passed on as e.Error.
        /// </summary>
        private object[] OnEndEditerAccordFinancementAgenceMultiDiffusion(System.IAsyncResult result)
        {
            this.EndEditerAccordFinancementAgenceMultiDiffusion(result);
            // The operation returns nothing, so no results array is produced. The completion
            // handler therefore builds a plain AsyncCompletedEventArgs with no Results.
            return null;
        }

        private void OnEditerAccordFinancementAgenceMultiDiffusionCompleted(object state)
        {
            if ((this.EditerAccordFinancementAgenceMultiDiffusionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers can only tell success by Error being null and Cancelled being false,
                // because no result value exists for this operation.
                this.EditerAccordFinancementAgenceMultiDiffusionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerAccordFinancementAgenceMultiDiffusionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires)
        {
            this.EditerAccordFinancementAgenceMultiDiffusionAsync(credentials, idTarif, justificatifs, destinataires, null);
        }

        /// <summary>
        /// Uses the same lazy delegate caching as the other operations. The completion only carries
        /// error, cancellation and user state.
        /// </summary>
        public void EditerAccordFinancementAgenceMultiDiffusionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires, object userState)
        {
            if ((this.onBeginEditerAccordFinancementAgenceMultiDiffusionDelegate == null))
            {
                this.onBeginEditerAccordFinancementAgenceMultiDiffusionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerAccordFinancementAgenceMultiDiffusion);
            }
            if ((this.onEndEditerAccordFinancementAgenceMultiDiffusionDelegate == null))
            {
                this.onEndEditerAccordFinancementAgenceMultiDiffusionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerAccordFinancementAgenceMultiDiffusion);
            }
            if ((this.onEditerAccordFinancementAgenceMultiDiffusionCompletedDelegate == null))
            {
                this.onEditerAccordFinancementAgenceMultiDiffusionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerAccordFinancementAgenceMultiDiffusionCompleted);
            }
            // The order below is read back by index in
            // OnBeginEditerAccordFinancementAgenceMultiDiffusion.
            base.InvokeAsync(this.onBeginEditerAccordFinancementAgenceMultiDiffusionDelegate, new object[] {
                        credentials,
                        idTarif,
                        justificatifs,
                        destinataires}, this.onEndEditerAccordFinancementAgenceMultiDiffusionDelegate, this.onEditerAccordFinancementAgenceMultiDiffusionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the caller until the stream arrives or a fault is thrown.
        /// </summary>
        public System.IO.Stream EditerAccordFinancementConcession(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            return base.Channel.EditerAccordFinancementConcession(credentials, idTarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerAccordFinancementConcession(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerAccordFinancementConcession(credentials, idTarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerAccordFinancementConcession(System.IAsyncResult result)
        {
            return base.Channel.EndEditerAccordFinancementConcession(result);
        }

        /// <summary>
        /// The indices match the two-element array in EditerAccordFinancementConcessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEditerAccordFinancementConcession(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerAccordFinancementConcession(credentials, idTarification, callback, asyncState);
        }

        private object[] OnEndEditerAccordFinancementConcession(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerAccordFinancementConcession(result);
            // The stream is kept at index 0 for
            // EditerAccordFinancementConcessionCompletedEventArgs.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the captured context. Without subscribers the outcome is discarded.
        /// </summary>
        private void OnEditerAccordFinancementConcessionCompleted(object state)
        {
            if ((this.EditerAccordFinancementConcessionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerAccordFinancementConcessionCompleted(this, new EditerAccordFinancementConcessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerAccordFinancementConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.EditerAccordFinancementConcessionAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// The delegates are cached after the first call. The array below must keep credentials
        /// first and the identifier second.
        /// </summary>
        public void EditerAccordFinancementConcessionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginEditerAccordFinancementConcessionDelegate == null))
            {
                this.onBeginEditerAccordFinancementConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerAccordFinancementConcession);
            }
            if ((this.onEndEditerAccordFinancementConcessionDelegate == null))
            {
                this.onEndEditerAccordFinancementConcessionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerAccordFinancementConcession);
            }
            if ((this.onEditerAccordFinancementConcessionCompletedDelegate == null))
            {
                this.onEditerAccordFinancementConcessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerAccordFinancementConcessionCompleted);
            }
            base.InvokeAsync(this.onBeginEditerAccordFinancementConcessionDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerAccordFinancementConcessionDelegate, this.onEditerAccordFinancementConcessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous. Faults are thrown directly to the caller.
        /// </summary>
        public System.IO.Stream EditerFicheDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            return base.Channel.EditerFicheDecision(credentials, idTarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerFicheDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerFicheDecision(credentials, idTarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerFicheDecision(System.IAsyncResult result)
        {
            return base.Channel.EndEditerFicheDecision(result);
        }

        /// <summary>
        /// Credentials are at index 0 and the long identifier is at index 1, matching
        /// EditerFicheDecisionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEditerFicheDecision(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            long idTarification = ((long)(inValues[1]));
            return this.BeginEditerFicheDecision(credentials, idTarification, callback, asyncState);
        }

        private object[] OnEndEditerFicheDecision(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerFicheDecision(result);
            // Results[0] carries the stream to EditerFicheDecisionCompletedEventArgs.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raised on the captured context. Nothing happens when nobody subscribes.
        /// </summary>
        private void OnEditerFicheDecisionCompleted(object state)
        {
            if ((this.EditerFicheDecisionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerFicheDecisionCompleted(this, new EditerFicheDecisionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerFicheDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification)
        {
            this.EditerFicheDecisionAsync(credentials, idTarification, null);
        }

        /// <summary>
        /// The positional array below must stay aligned with OnBeginEditerFicheDecision.
        /// </summary>
        public void EditerFicheDecisionAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState)
        {
            if ((this.onBeginEditerFicheDecisionDelegate == null))
            {
                this.onBeginEditerFicheDecisionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerFicheDecision);
            }
            if ((this.onEndEditerFicheDecisionDelegate == null))
            {
                this.onEndEditerFicheDecisionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerFicheDecision);
            }
            if ((this.onEditerFicheDecisionCompletedDelegate == null))
            {
                this.onEditerFicheDecisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerFicheDecisionCompleted);
            }
            base.InvokeAsync(this.onBeginEditerFicheDecisionDelegate, new object[] {
                        credentials,
                        idTarification}, this.onEndEditerFicheDecisionDelegate, this.onEditerFicheDecisionCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the other identifier-based operations, the options list comes before the
        /// identifier. Keep this order when adding arguments.
        /// </summary>
        public System.IO.Stream EditerPortePrix(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification)
        {
            return base.Channel.EditerPortePrix(credentials, listeOptions, idTarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerPortePrix(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerPortePrix(credentials, listeOptions, idTarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerPortePrix(System.IAsyncResult result)
        {
            return base.Channel.EndEditerPortePrix(result);
        }

        /// <summary>
        /// Index 1 is the options list and index 2 is the identifier. This is the reverse of the
        /// position the identifier takes in the other operations.
        /// </summary>
        private System.IAsyncResult OnBeginEditerPortePrix(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listeOptions = ((System.Collections.Generic.List<string>)(inValues[1]));
            // The identifier at index 2 must be a boxed long. A list placed there by mistake fails
            // at this cast.
            long idTarification = ((long)(inValues[2]));
            return this.BeginEditerPortePrix(credentials, listeOptions, idTarification, callback, asyncState);
        }

        private object[] OnEndEditerPortePrix(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerPortePrix(result);
            // The stream stays at index 0 for EditerPortePrixCompletedEventArgs.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Delivered on the captured synchronization context. The result is lost without a
        /// subscriber.
        /// </summary>
        private void OnEditerPortePrixCompleted(object state)
        {
            if ((this.EditerPortePrixCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerPortePrixCompleted(this, new EditerPortePrixCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void EditerPortePrixAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification)
        {
            this.EditerPortePrixAsync(credentials, listeOptions, idTarification, null);
        }

        /// <summary>
        /// The array order below, with credentials, then options, then identifier, is what
        /// OnBeginEditerPortePrix reads back.
        /// </summary>
        public void EditerPortePrixAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification, object userState)
        {
            if ((this.onBeginEditerPortePrixDelegate == null))
            {
                this.onBeginEditerPortePrixDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginEditerPortePrix);
            }
            if ((this.onEndEditerPortePrixDelegate == null))
            {
                this.onEndEditerPortePrixDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndEditerPortePrix);
            }
            if ((this.onEditerPortePrixCompletedDelegate == null))
            {
                this.onEditerPortePrixCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditerPortePrixCompleted);
            }
            base.InvokeAsync(this.onBeginEditerPortePrixDelegate, new object[] {
                        credentials,
                        listeOptions,
                        idTarification}, this.onEndEditerPortePrixDelegate, this.onEditerPortePrixCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the whole Tarif instead of an identifier. The options list still comes second.
        /// </summary>
        public System.IO.Stream EditerPortePrixDirect(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification)
        {
            return base.Channel.EditerPortePrixDirect(credentials, listeOptions, tarification);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditerPortePrixDirect(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginEditerPortePrixDirect(credentials, listeOptions, tarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndEditerPortePrixDirect(System.IAsyncResult result)
        {
            return base.Channel.EndEditerPortePrixDirect(result);
        }

        /// <summary>
        /// The tariff object is at index 2. The options list stays at index 1, as in the
        /// identifier-based variant.
        /// </summary>
        private System.IAsyncResult OnBeginEditerPortePrixDirect(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            System.Collections.Generic.List<string> listeOptions = ((System.Collections.Generic.List<string>)(inValues[1]));
            // A reference cast passes null through, so a null tariff reaches the channel
            // unchanged.
            Pribenia.Telefi.Bo.Tarification.Tarif tarification = ((Pribenia.Telefi.Bo.Tarification.Tarif)(inValues[2]));
            return this.BeginEditerPortePrixDirect(credentials, listeOptions, tarification, callback, asyncState);
        }

        private object[] OnEndEditerPortePrixDirect(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndEditerPortePrixDirect(result);
            // Results[0] holds the stream read by EditerPortePrixDirectCompletedEventArgs.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Invoked on the context captured at the start of the call. When there is no subscriber,
        /// the stream and any error go unreported.
        /// </summary>
        private void OnEditerPortePrixDirectCompleted(object state)
        {
            if ((this.EditerPortePrixDirectCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.EditerPortePrixDirectCompleted(this, new EditerPortePrixDirectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so concurrent calls cannot be told apart in the completed
        /// event.
        /// </summary>
        public void EditerPortePrixDirectAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification)
        {
            this.EditerPortePrixDirectAsync(credentials, listeOptions, tarification, null);
        }
    }
    #pragma warning restore  1591
}
