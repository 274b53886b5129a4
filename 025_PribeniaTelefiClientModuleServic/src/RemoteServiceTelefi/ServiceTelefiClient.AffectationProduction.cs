/*
 * Forwards a group of remote service operations to the WCF channel of IServiceTelefi, and offers
 * each one in up to three forms: a blocking call, a Begin/End pair, and an event-based XxxAsync
 * method that later raises XxxCompleted. In the event-based path, XxxAsync creates three delegates
 * on first use and stores them in fields for reuse. It packs its arguments into an object array
 * and hands everything to ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx, which unpacks the
 * array by index and calls BeginXxx on the Channel. When the call finishes, OnEndXxx calls EndXxx
 * and wraps any return value in an array. OnXxxCompleted is then posted back to raise the public
 * event. The order of values in each packed array must match the indices OnBeginXxx reads.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.ServiceModel.Channels;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Common;
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// End step of the event-based ValiderBeneficiaireEffectif call, run by
        /// ClientBase.InvokeAsync once the Begin call completes. The operation returns nothing, so
        /// null is handed back as the results array. A fault thrown by
        /// EndValiderBeneficiaireEffectif is caught by InvokeAsync and reaches the subscriber as
        /// the Error of the completion event.
        /// </summary>
        private object[] OnEndValiderBeneficiaireEffectif(System.IAsyncResult result)
        {
            // Calling End is what finishes the asynchronous operation on the channel, and it
            // rethrows any server or communication fault from the call.
            this.EndValiderBeneficiaireEffectif(result);
            return null;
        }

        /// <summary>
        /// Completion callback that InvokeAsync posts through a SendOrPostCallback. It runs on the
        /// synchronization context captured when the Async method was called, such as a UI thread,
        /// so handlers can touch that context's objects directly. The state is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync built.
        /// </summary>
        private void OnValiderBeneficiaireEffectifCompleted(object state)
        {
            // With no subscriber, nothing is raised, and the outcome of the call, including any
            // error, is not seen by anyone.
            if ((this.ValiderBeneficiaireEffectifCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // The operation has no return value, so plain AsyncCompletedEventArgs is enough:
                // it carries only the error, the cancel flag and the caller's userState.
                this.ValiderBeneficiaireEffectifCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the call with a null userState; callers that run
        /// several of these calls at once need the other overload to tell their completions apart.
        /// </summary>
        public void ValiderBeneficiaireEffectifAsync(Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise)
        {
            this.ValiderBeneficiaireEffectifAsync(credentials, beneficiaireEffectif, codeTiersEntreprise, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates only when their fields are still null,
        /// so later calls reuse the same instances. It then lets InvokeAsync drive the Begin, End
        /// and completion steps and returns at once, without waiting for the server.
        /// </summary>
        public void ValiderBeneficiaireEffectifAsync(Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise, object userState)
        {
            if ((this.onBeginValiderBeneficiaireEffectifDelegate == null))
            {
                this.onBeginValiderBeneficiaireEffectifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginValiderBeneficiaireEffectif);
            }
            if ((this.onEndValiderBeneficiaireEffectifDelegate == null))
            {
                this.onEndValiderBeneficiaireEffectifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndValiderBeneficiaireEffectif);
            }
            if ((this.onValiderBeneficiaireEffectifCompletedDelegate == null))
            {
                this.onValiderBeneficiaireEffectifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValiderBeneficiaireEffectifCompleted);
            }
            // The array order is the contract with OnBeginValiderBeneficiaireEffectif: credentials
            // in slot 0, the beneficiary in slot 1, codeTiersEntreprise in slot 2. The last is
            // boxed as an int, so the reader must unbox it as int.
            this.InvokeAsync(this.onBeginValiderBeneficiaireEffectifDelegate, new object[] {
                        credentials,
                        beneficiaireEffectif,
                        codeTiersEntreprise}, this.onEndValiderBeneficiaireEffectifDelegate, this.onValiderBeneficiaireEffectifCompletedDelegate, userState);
        }

        /// <summary>
        ///     Méthode de validation des données du module beneficiaire effectif
        /// </summary>
        /// <param name="beneficiaireEffectif">le bénéficiaire à valider</param>
        public void ValiderBeneficiaireEffectifByTarif(Credentials credentials,
            Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif,
            long idTarif)
        {
            // Blocking form: the calling thread waits on the channel until the server answers, and
            // faults are thrown straight to the caller instead of going into event args.
            Channel.ValiderBeneficiaireEffectifByTarif(credentials, beneficiaireEffectif, idTarif);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this classic Begin/End pair from IntelliSense under
        /// default settings. A caller using it directly must pass the returned IAsyncResult to
        /// EndValiderBeneficiaireEffectifByTarif to complete the call and see its faults.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValiderBeneficiaireEffectifByTarif(Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, long idTarif, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginValiderBeneficiaireEffectifByTarif(credentials, beneficiaireEffectif, idTarif, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndValiderBeneficiaireEffectifByTarif(System.IAsyncResult result)
        {
            // Blocks if the operation has not finished yet, then returns or rethrows the fault
            // recorded for the call.
            Channel.EndValiderBeneficiaireEffectifByTarif(result);
        }

        /// <summary>
        /// Unpacks the array built by ValiderBeneficiaireEffectifByTarifAsync by position and
        /// starts the channel call. The callback passed in belongs to InvokeAsync, which uses it to
        /// run the end and completion steps.
        /// </summary>
        private System.IAsyncResult OnBeginValiderBeneficiaireEffectifByTarif(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif = ((Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif)(inValues[1]));
            // Unboxing needs the exact boxed type. idTarif is boxed from a long parameter, so the
            // long cast succeeds. A boxed int such as 42 in slot 2 would throw
            // InvalidCastException even though 42 fits in a long.
            long idTarif = ((long)(inValues[2]));
            return this.BeginValiderBeneficiaireEffectifByTarif(credentials, beneficiaireEffectif, idTarif, callback, asyncState);
        }

        /// <summary>
        /// Void operation: End is still called to complete the call and surface faults, and null
        /// stands in for the results array.
        /// </summary>
        private object[] OnEndValiderBeneficiaireEffectifByTarif(System.IAsyncResult result)
        {
            this.EndValiderBeneficiaireEffectifByTarif(result);
            return null;
        }

        /// <summary>
        /// Raises ValiderBeneficiaireEffectifByTarifCompleted when the posted completion arrives;
        /// with no subscriber, the result is dropped.
        /// </summary>
        private void OnValiderBeneficiaireEffectifByTarifCompleted(object state)
        {
            if ((this.ValiderBeneficiaireEffectifByTarifCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs because there is no result to carry, only the
                // error, the cancel flag and the userState.
                this.ValiderBeneficiaireEffectifByTarifCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call without a userState token.
        /// </summary>
        public void ValiderBeneficiaireEffectifByTarifAsync(Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, long idTarif)
        {
            this.ValiderBeneficiaireEffectifByTarifAsync(credentials, beneficiaireEffectif, idTarif, null);
        }

        /// <summary>
        /// Same delegate caching as the other Async methods. Each of the three fields is assigned
        /// once and then reused for every later ValiderBeneficiaireEffectifByTarif call on this
        /// client.
        /// </summary>
        public void ValiderBeneficiaireEffectifByTarifAsync(Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, long idTarif, object userState)
        {
            if ((this.onBeginValiderBeneficiaireEffectifByTarifDelegate == null))
            {
                this.onBeginValiderBeneficiaireEffectifByTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginValiderBeneficiaireEffectifByTarif);
            }
            if ((this.onEndValiderBeneficiaireEffectifByTarifDelegate == null))
            {
                this.onEndValiderBeneficiaireEffectifByTarifDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndValiderBeneficiaireEffectifByTarif);
            }
            if ((this.onValiderBeneficiaireEffectifByTarifCompletedDelegate == null))
            {
                this.onValiderBeneficiaireEffectifByTarifCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValiderBeneficiaireEffectifByTarifCompleted);
            }
            // Slot order credentials, beneficiary, idTarif must match the casts in
            // OnBeginValiderBeneficiaireEffectifByTarif; idTarif is boxed as a long here.
            this.InvokeAsync(this.onBeginValiderBeneficiaireEffectifByTarifDelegate, new object[] {
                        credentials,
                        beneficiaireEffectif,
                        idTarif}, this.onEndValiderBeneficiaireEffectifByTarifDelegate, this.onValiderBeneficiaireEffectifByTarifCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: asks the server for an AffectationApi from the apporteur code, the
        /// new-vehicle flag and the brand code, and returns whatever object the channel
        /// deserializes.
        /// </summary>
        public Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApi DeterminerAffectationProduction(Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque)
        {
            return Channel.DeterminerAffectationProduction(credentials, codeApporteur, estVehiculeNeuf, codeMarque);
        }

        /// <summary>
        /// Begin half of the manual asynchronous pattern; the AffectationApi is only obtained by
        /// passing the returned IAsyncResult to EndDeterminerAffectationProduction.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeterminerAffectationProduction(Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginDeterminerAffectationProduction(credentials, codeApporteur, estVehiculeNeuf, codeMarque, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApi EndDeterminerAffectationProduction(System.IAsyncResult result)
        {
            // Returns the AffectationApi of the finished call, waiting first if needed, or
            // rethrows its fault.
            return Channel.EndDeterminerAffectationProduction(result);
        }

        /// <summary>
        /// Unpacks four values in the order DeterminerAffectationProductionAsync stored them. The
        /// bool in slot 2 is unboxed and must have been boxed as a bool.
        /// </summary>
        private System.IAsyncResult OnBeginDeterminerAffectationProduction(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            string codeApporteur = ((string)(inValues[1]));
            bool estVehiculeNeuf = ((bool)(inValues[2]));
            string codeMarque = ((string)(inValues[3]));
            return this.BeginDeterminerAffectationProduction(credentials, codeApporteur, estVehiculeNeuf, codeMarque, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single return value in a one-element array, so retVal sits at index 0.
        /// InvokeAsync passes this array on as e.Results to the completion callback.
        /// </summary>
        private object[] OnEndDeterminerAffectationProduction(System.IAsyncResult result)
        {
            Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApi retVal = this.EndDeterminerAffectationProduction(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// When the call failed, InvokeAsync reports the exception in e.Error, and there is no
        /// results array from this method to pass on.
        /// </summary>
        private void OnDeterminerAffectationProductionCompleted(object state)
        {
            if ((this.DeterminerAffectationProductionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the results array together with the error, cancel flag and userState to
                // DeterminerAffectationProductionCompletedEventArgs, the typed args through which
                // subscribers get the AffectationApi.
                this.DeterminerAffectationProductionCompleted(this, new DeterminerAffectationProductionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void DeterminerAffectationProductionAsync(Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque)
        {
            this.DeterminerAffectationProductionAsync(credentials, codeApporteur, estVehiculeNeuf, codeMarque, null);
        }

        /// <summary>
        /// Creates the three delegates on first use, then queues the call through InvokeAsync. The
        /// method returns before the server answers; the result arrives through
        /// DeterminerAffectationProductionCompleted.
        /// </summary>
        public void DeterminerAffectationProductionAsync(Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque, object userState)
        {
            if ((this.onBeginDeterminerAffectationProductionDelegate == null))
            {
                this.onBeginDeterminerAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginDeterminerAffectationProduction);
            }
            if ((this.onEndDeterminerAffectationProductionDelegate == null))
            {
                this.onEndDeterminerAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndDeterminerAffectationProduction);
            }
            if ((this.onDeterminerAffectationProductionCompletedDelegate == null))
            {
                this.onDeterminerAffectationProductionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeterminerAffectationProductionCompleted);
            }
            // Four slots, in the order OnBeginDeterminerAffectationProduction reads them:
            // credentials, codeApporteur, estVehiculeNeuf, codeMarque.
            this.InvokeAsync(this.onBeginDeterminerAffectationProductionDelegate, new object[] {
                        credentials,
                        codeApporteur,
                        estVehiculeNeuf,
                        codeMarque}, this.onEndDeterminerAffectationProductionDelegate, this.onDeterminerAffectationProductionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: sends a CalculerAffectationProductionRequest with the credentials and
        /// returns the server's CalculerAffectationProductionResponse.
        /// </summary>
        public Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionResponse CalculerAffectationProduction(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere)
        {
            return Channel.CalculerAffectationProduction(credentials, calculerAffectationProductionCritere);
        }

        /// <summary>
        /// Manual Begin for the calculation; EndCalculerAffectationProduction must be called with
        /// the returned IAsyncResult to get the response.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCalculerAffectationProduction(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginCalculerAffectationProduction(credentials, calculerAffectationProductionCritere, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionResponse EndCalculerAffectationProduction(System.IAsyncResult result)
        {
            return Channel.EndCalculerAffectationProduction(result);
        }

        /// <summary>
        /// Slot 0 holds credentials and slot 1 holds the request object, as packed by
        /// CalculerAffectationProductionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCalculerAffectationProduction(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere = ((Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest)(inValues[1]));
            return this.BeginCalculerAffectationProduction(credentials, calculerAffectationProductionCritere, callback, asyncState);
        }

        /// <summary>
        /// Puts the response at index 0 of the results array that becomes e.Results.
        /// </summary>
        private object[] OnEndCalculerAffectationProduction(System.IAsyncResult result)
        {
            Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionResponse retVal = this.EndCalculerAffectationProduction(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises CalculerAffectationProductionCompleted with typed args built from e.Results; with
        /// no subscriber, the response is discarded.
        /// </summary>
        private void OnCalculerAffectationProductionCompleted(object state)
        {
            if ((this.CalculerAffectationProductionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.CalculerAffectationProductionCompleted(this, new CalculerAffectationProductionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CalculerAffectationProductionAsync(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere)
        {
            this.CalculerAffectationProductionAsync(credentials, calculerAffectationProductionCritere, null);
        }

        /// <summary>
        /// Uses the same lazily created delegate trio as the other operations, then hands the
        /// two-value array to InvokeAsync.
        /// </summary>
        public void CalculerAffectationProductionAsync(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere, object userState)
        {
            if ((this.onBeginCalculerAffectationProductionDelegate == null))
            {
                this.onBeginCalculerAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginCalculerAffectationProduction);
            }
            if ((this.onEndCalculerAffectationProductionDelegate == null))
            {
                this.onEndCalculerAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndCalculerAffectationProduction);
            }
            if ((this.onCalculerAffectationProductionCompletedDelegate == null))
            {
                this.onCalculerAffectationProductionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCalculerAffectationProductionCompleted);
            }
            // Array order credentials, then request, matches the indices read in
            // OnBeginCalculerAffectationProduction.
            this.InvokeAsync(this.onBeginCalculerAffectationProductionDelegate, new object[] {
                        credentials,
                        calculerAffectationProductionCritere}, this.onEndCalculerAffectationProductionDelegate, this.onCalculerAffectationProductionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: sends an AffectationApiLog to the server with the credentials. Nothing is
        /// returned, so only an exception signals failure.
        /// </summary>
        public void SauvegarderLogsCalculAffectationProduction(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog)
        {
            Channel.SauvegarderLogsCalculAffectationProduction(credentials, affectationApiLog);
        }

        /// <summary>
        /// Manual Begin for the log save; EndSauvegarderLogsCalculAffectationProduction must be
        /// called to complete it and observe any fault.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSauvegarderLogsCalculAffectationProduction(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginSauvegarderLogsCalculAffectationProduction(credentials, affectationApiLog, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSauvegarderLogsCalculAffectationProduction(System.IAsyncResult result)
        {
            Channel.EndSauvegarderLogsCalculAffectationProduction(result);
        }

        /// <summary>
        /// Reads credentials from slot 0 and the log object from slot 1 of the array packed by
        /// SauvegarderLogsCalculAffectationProductionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSauvegarderLogsCalculAffectationProduction(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog = ((Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog)(inValues[1]));
            return this.BeginSauvegarderLogsCalculAffectationProduction(credentials, affectationApiLog, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so null is returned as the results array once End has completed the
        /// call.
        /// </summary>
        private object[] OnEndSauvegarderLogsCalculAffectationProduction(System.IAsyncResult result)
        {
            this.EndSauvegarderLogsCalculAffectationProduction(result);
            return null;
        }

        /// <summary>
        /// Raises SauvegarderLogsCalculAffectationProductionCompleted with plain
        /// AsyncCompletedEventArgs, because there is no return value to carry.
        /// </summary>
        private void OnSauvegarderLogsCalculAffectationProductionCompleted(object state)
        {
            if ((this.SauvegarderLogsCalculAffectationProductionCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.SauvegarderLogsCalculAffectationProductionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SauvegarderLogsCalculAffectationProductionAsync(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog)
        {
            this.SauvegarderLogsCalculAffectationProductionAsync(credentials, affectationApiLog, null);
        }

        /// <summary>
        /// A caller that does not subscribe to the completed event gets no sign of whether the log
        /// save failed, because errors only travel through that event.
        /// </summary>
        public void SauvegarderLogsCalculAffectationProductionAsync(Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog, object userState)
        {
            if ((this.onBeginSauvegarderLogsCalculAffectationProductionDelegate == null))
            {
                this.onBeginSauvegarderLogsCalculAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginSauvegarderLogsCalculAffectationProduction);
            }
            if ((this.onEndSauvegarderLogsCalculAffectationProductionDelegate == null))
            {
                this.onEndSauvegarderLogsCalculAffectationProductionDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndSauvegarderLogsCalculAffectationProduction);
            }
            if ((this.onSauvegarderLogsCalculAffectationProductionCompletedDelegate == null))
            {
                this.onSauvegarderLogsCalculAffectationProductionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSauvegarderLogsCalculAffectationProductionCompleted);
            }
            // Two slots, credentials and affectationApiLog, in the order the OnBegin method reads
            // them.
            this.InvokeAsync(this.onBeginSauvegarderLogsCalculAffectationProductionDelegate, new object[] {
                        credentials,
                        affectationApiLog}, this.onEndSauvegarderLogsCalculAffectationProductionDelegate, this.onSauvegarderLogsCalculAffectationProductionCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: sends idTarif with the credentials and returns the DateTime the server
        /// sends back.
        /// </summary>
        public System.DateTime ProlongerDateTransfertEkipAuto(Credentials credentials, long idTarif)
        {
            return Channel.ProlongerDateTransfertEkipAuto(credentials, idTarif);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProlongerDateTransfertEkipAuto(Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState)
        {
            // Manual Begin; the resulting DateTime is only available from
            // EndProlongerDateTransfertEkipAuto.
            return Channel.BeginProlongerDateTransfertEkipAuto(credentials, idTarif, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime EndProlongerDateTransfertEkipAuto(System.IAsyncResult result)
        {
            return Channel.EndProlongerDateTransfertEkipAuto(result);
        }

        /// <summary>
        /// idTarif is read from slot 1 with a long cast, which matches the long boxed by
        /// ProlongerDateTransfertEkipAutoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginProlongerDateTransfertEkipAuto(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            return this.BeginProlongerDateTransfertEkipAuto(credentials, idTarif, callback, asyncState);
        }

        /// <summary>
        /// DateTime is a value type, so storing it in the object array boxes it. The typed
        /// completion args receive it at index 0 of e.Results.
        /// </summary>
        private object[] OnEndProlongerDateTransfertEkipAuto(System.IAsyncResult result)
        {
            System.DateTime retVal = this.EndProlongerDateTransfertEkipAuto(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises ProlongerDateTransfertEkipAutoCompleted with
        /// ProlongerDateTransfertEkipAutoCompletedEventArgs built from the results array; on
        /// failure the exception arrives in e.Error.
        /// </summary>
        private void OnProlongerDateTransfertEkipAutoCompleted(object state)
        {
            if ((this.ProlongerDateTransfertEkipAutoCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.ProlongerDateTransfertEkipAutoCompleted(this, new ProlongerDateTransfertEkipAutoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ProlongerDateTransfertEkipAutoAsync(Credentials credentials, long idTarif)
        {
            this.ProlongerDateTransfertEkipAutoAsync(credentials, idTarif, null);
        }

        /// <summary>
        /// Creates the delegates on first use and queues the call; the new date comes back only
        /// through ProlongerDateTransfertEkipAutoCompleted.
        /// </summary>
        public void ProlongerDateTransfertEkipAutoAsync(Credentials credentials, long idTarif, object userState)
        {
            if ((this.onBeginProlongerDateTransfertEkipAutoDelegate == null))
            {
                this.onBeginProlongerDateTransfertEkipAutoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginProlongerDateTransfertEkipAuto);
            }
            if ((this.onEndProlongerDateTransfertEkipAutoDelegate == null))
            {
                this.onEndProlongerDateTransfertEkipAutoDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndProlongerDateTransfertEkipAuto);
            }
            if ((this.onProlongerDateTransfertEkipAutoCompletedDelegate == null))
            {
                this.onProlongerDateTransfertEkipAutoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProlongerDateTransfertEkipAutoCompleted);
            }
            this.InvokeAsync(this.onBeginProlongerDateTransfertEkipAutoDelegate, new object[] {
                        credentials,
                        idTarif}, this.onEndProlongerDateTransfertEkipAutoDelegate, this.onProlongerDateTransfertEkipAutoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form with no arguments, not even credentials: returns the list of
        /// PackPrestationsCommerciales that the channel deserializes.
        /// </summary>
        public List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> GetListePackPrestationCommercialeValide()
        {
            return Channel.GetListePackPrestationCommercialeValide();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetListePackPrestationCommercialeValide(System.AsyncCallback callback, object asyncState)
        {
            // Manual Begin takes only the callback and state, because the operation has no
            // parameters.
            return Channel.BeginGetListePackPrestationCommercialeValide(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> EndGetListePackPrestationCommercialeValide(System.IAsyncResult result)
        {
            return Channel.EndGetListePackPrestationCommercialeValide(result);
        }

        /// <summary>
        /// The operation has no parameters, so inValues is ignored. That is why the Async method
        /// can pass null instead of an array.
        /// </summary>
        private System.IAsyncResult OnBeginGetListePackPrestationCommercialeValide(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetListePackPrestationCommercialeValide(callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list in a one-element array, so it becomes index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetListePackPrestationCommercialeValide(System.IAsyncResult result)
        {
            List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> retVal = this.EndGetListePackPrestationCommercialeValide(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises GetListePackPrestationCommercialeValideCompleted with typed args over e.Results,
        /// or does nothing if no one subscribed.
        /// </summary>
        private void OnGetListePackPrestationCommercialeValideCompleted(object state)
        {
            if ((this.GetListePackPrestationCommercialeValideCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.GetListePackPrestationCommercialeValideCompleted(this, new GetListePackPrestationCommercialeValideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetListePackPrestationCommercialeValideAsync()
        {
            this.GetListePackPrestationCommercialeValideAsync(null);
        }

        public void GetListePackPrestationCommercialeValideAsync(object userState)
        {
            if ((this.onBeginGetListePackPrestationCommercialeValideDelegate == null))
            {
                this.onBeginGetListePackPrestationCommercialeValideDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetListePackPrestationCommercialeValide);
            }
            if ((this.onEndGetListePackPrestationCommercialeValideDelegate == null))
            {
                this.onEndGetListePackPrestationCommercialeValideDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetListePackPrestationCommercialeValide);
            }
            if ((this.onGetListePackPrestationCommercialeValideCompletedDelegate == null))
            {
                this.onGetListePackPrestationCommercialeValideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListePackPrestationCommercialeValideCompleted);
            }
            // Null is passed as the argument array, which is safe only because
            // OnBeginGetListePackPrestationCommercialeValide never reads it.
            this.InvokeAsync(this.onBeginGetListePackPrestationCommercialeValideDelegate, null, this.onEndGetListePackPrestationCommercialeValideDelegate, this.onGetListePackPrestationCommercialeValideCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: fetches the JustificatifsEditique list for the given langIso string,
        /// which is sent as is and needs no credentials.
        /// </summary>
        public List<Pribenia.Telefi.Bo.Editique.JustificatifsEditique> FindAllJustificatifsEditique(string langIso)
        {
            return Channel.FindAllJustificatifsEditique(langIso);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindAllJustificatifsEditique(string langIso, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginFindAllJustificatifsEditique(langIso, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public List<Pribenia.Telefi.Bo.Editique.JustificatifsEditique> EndFindAllJustificatifsEditique(System.IAsyncResult result)
        {
            return Channel.EndFindAllJustificatifsEditique(result);
        }

        /// <summary>
        /// The single slot holds langIso, cast back to string. A null langIso stays null after the
        /// cast instead of throwing.
        /// </summary>
        private System.IAsyncResult OnBeginFindAllJustificatifsEditique(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string langIso = ((string)(inValues[0]));
            return this.BeginFindAllJustificatifsEditique(langIso, callback, asyncState);
        }

        /// <summary>
        /// Puts the returned list at index 0 of the results array for the completion event.
        /// </summary>
        private object[] OnEndFindAllJustificatifsEditique(System.IAsyncResult result)
        {
            List<Pribenia.Telefi.Bo.Editique.JustificatifsEditique> retVal = this.EndFindAllJustificatifsEditique(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises FindAllJustificatifsEditiqueCompleted with typed args built from e.Results, plus
        /// the error, cancel flag and userState.
        /// </summary>
        private void OnFindAllJustificatifsEditiqueCompleted(object state)
        {
            if ((this.FindAllJustificatifsEditiqueCompleted != null))
            {
                System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
                this.FindAllJustificatifsEditiqueCompleted(this, new FindAllJustificatifsEditiqueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void FindAllJustificatifsEditiqueAsync(string langIso)
        {
            this.FindAllJustificatifsEditiqueAsync(langIso, null);
        }

        /// <summary>
        /// Creates the three delegates on first use and sends a one-element array holding langIso
        /// through InvokeAsync.
        /// </summary>
        public void FindAllJustificatifsEditiqueAsync(string langIso, object userState)
        {
            if ((this.onBeginFindAllJustificatifsEditiqueDelegate == null))
            {
                this.onBeginFindAllJustificatifsEditiqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindAllJustificatifsEditique);
            }
            if ((this.onEndFindAllJustificatifsEditiqueDelegate == null))
            {
                this.onEndFindAllJustificatifsEditiqueDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindAllJustificatifsEditique);
            }
            if ((this.onFindAllJustificatifsEditiqueCompletedDelegate == null))
            {
                this.onFindAllJustificatifsEditiqueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindAllJustificatifsEditiqueCompleted);
            }
            this.InvokeAsync(this.onBeginFindAllJustificatifsEditiqueDelegate, new object[] {
                        langIso}, this.onEndFindAllJustificatifsEditiqueDelegate, this.onFindAllJustificatifsEditiqueCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: returns the JustificatifAccordFinancement list for idTarif in the
        /// requested culture, using the credentials.
        /// </summary>
        public List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> FindJustificatifsAccordAgence(Credentials credentials, long idTarif, string culture)
        {
            return Channel.FindJustificatifsAccordAgence(credentials, idTarif, culture);
        }

        /// <summary>
        /// Manual Begin with credentials, idTarif and culture; the list is obtained through
        /// EndFindJustificatifsAccordAgence.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindJustificatifsAccordAgence(Credentials credentials, long idTarif, string culture, System.AsyncCallback callback, object asyncState)
        {
            return Channel.BeginFindJustificatifsAccordAgence(credentials, idTarif, culture, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> EndFindJustificatifsAccordAgence(System.IAsyncResult result)
        {
            return Channel.EndFindJustificatifsAccordAgence(result);
        }

        /// <summary>
        /// Expects three slots: credentials, a long boxed as long in slot 1, and the culture string
        /// in slot 2. A boxed int in slot 1 would make the long cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginFindJustificatifsAccordAgence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Credentials credentials = ((Credentials)(inValues[0]));
            long idTarif = ((long)(inValues[1]));
            string culture = ((string)(inValues[2]));
            return this.BeginFindJustificatifsAccordAgence(credentials, idTarif, culture, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list in a one-element array, with the list at index 0, ready to serve
        /// as the results of an InvokeAsync completion.
        /// </summary>
        private object[] OnEndFindJustificatifsAccordAgence(System.IAsyncResult result)
        {
            List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> retVal = this.EndFindJustificatifsAccordAgence(result);
            return new object[] {
                        retVal};
        }
    }
}
