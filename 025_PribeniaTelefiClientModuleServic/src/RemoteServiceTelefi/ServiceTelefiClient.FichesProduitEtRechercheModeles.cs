/*
 * Gives callers three ways to call each remote operation on product sheet links and on brand,
 * range and model searches, all through the WCF channel that the ClientBase base class holds. The
 * blocking method and the Begin/End pair pass straight through to base.Channel. The event-based
 * Async overloads instead hand ClientBase.InvokeAsync three delegates: an OnBegin helper that
 * unpacks an object array and calls Begin, an OnEnd helper that calls End and wraps the result in
 * a one-element array, and an OnCompleted callback that raises the matching Completed event. Those
 * delegates are created on first use and kept in per-operation fields, so later calls reuse them.
 * For each operation, the order of values in the array built by the Async overload must match the
 * indexes that OnBegin reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tiers;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        /// <summary>
        /// Blocks the calling thread until the service replies, then returns the string it sends
        /// back. Service faults and transport errors come back as exceptions from the channel call,
        /// not as a null result.
        /// </summary>
        public string GetUrlFicheProduitFinancement(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification) {
            return base.Channel.GetUrlFicheProduitFinancement(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codeProduitFinancier, codeTypeTarification);
        }

        /// <summary>
        /// The Advanced editor-browsable state hides this member from default IntelliSense lists,
        /// so the Async overloads are the form offered first. The callback and asyncState go to the
        /// channel unchanged, and the returned IAsyncResult must later be given to
        /// EndGetUrlFicheProduitFinancement to get the string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUrlFicheProduitFinancement(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUrlFicheProduitFinancement(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codeProduitFinancier, codeTypeTarification, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetUrlFicheProduitFinancement(System.IAsyncResult result) {
            return base.Channel.EndGetUrlFicheProduitFinancement(result);
        }

        /// <summary>
        /// InvokeAsync calls this through onBeginGetUrlFicheProduitFinancementDelegate. Slots 0 to
        /// 6 are read in the order GetUrlFicheProduitFinancementAsync packs them. For example, the
        /// call GetUrlFicheProduitFinancementAsync(c, "M1", "K2", e, ...) puts "M1" at index 1,
        /// which becomes codeMarche here. If both sides are not changed together, swapping two
        /// string slots would silently send the wrong codes, while a wrong type in slot 0 or 3
        /// would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetUrlFicheProduitFinancement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeMarque = ((string)(inValues[2]));
            Pribenia.Telefi.Bo.Biens.EtatBien etatBien = ((Pribenia.Telefi.Bo.Biens.EtatBien)(inValues[3]));
            string codeSocieteGestion = ((string)(inValues[4]));
            string codeProduitFinancier = ((string)(inValues[5]));
            string codeTypeTarification = ((string)(inValues[6]));
            return this.BeginGetUrlFicheProduitFinancement(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codeProduitFinancier, codeTypeTarification, callback, asyncState);
        }

        /// <summary>
        /// InvokeAsync calls this once the channel operation has completed. Wrapping the single
        /// string in an object array makes it the only entry of Results, which is handed on to
        /// GetUrlFicheProduitFinancementCompletedEventArgs. If EndGetUrlFicheProduitFinancement
        /// throws, ClientBase reports that exception through the completed arguments instead of
        /// letting it escape.
        /// </summary>
        private object[] OnEndGetUrlFicheProduitFinancement(System.IAsyncResult result) {
            string retVal = this.EndGetUrlFicheProduitFinancement(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Runs as a SendOrPostCallback that ClientBase posts through the synchronization context
        /// captured when the Async call started, so with a UI context handlers run on that thread.
        /// With no subscriber the result is dropped without any cast. The result, error, cancel
        /// flag and user state from ClientBase are copied into the event's own argument type.
        /// </summary>
        private void OnGetUrlFicheProduitFinancementCompleted(object state) {
            if ((this.GetUrlFicheProduitFinancementCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUrlFicheProduitFinancementCompleted(this, new GetUrlFicheProduitFinancementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Same as the overload below, with a null user state, so handlers cannot tell apart
        /// several calls that are running at the same time.
        /// </summary>
        public void GetUrlFicheProduitFinancementAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification) {
            this.GetUrlFicheProduitFinancementAsync(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codeProduitFinancier, codeTypeTarification, null);
        }

        /// <summary>
        /// Starts the call without blocking and reports the outcome only through
        /// GetUrlFicheProduitFinancementCompleted. Each of the three delegates is built only while
        /// its field is still null, so it is created once per client instance and reused by every
        /// later call.
        /// </summary>
        public void GetUrlFicheProduitFinancementAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification, object userState) {
            if ((this.onBeginGetUrlFicheProduitFinancementDelegate == null)) {
                this.onBeginGetUrlFicheProduitFinancementDelegate = new BeginOperationDelegate(this.OnBeginGetUrlFicheProduitFinancement);
            }
            if ((this.onEndGetUrlFicheProduitFinancementDelegate == null)) {
                this.onEndGetUrlFicheProduitFinancementDelegate = new EndOperationDelegate(this.OnEndGetUrlFicheProduitFinancement);
            }
            if ((this.onGetUrlFicheProduitFinancementCompletedDelegate == null)) {
                this.onGetUrlFicheProduitFinancementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUrlFicheProduitFinancementCompleted);
            }
            // Packs the seven parameters in the exact index order that
            // OnBeginGetUrlFicheProduitFinancement reads. userState goes to InvokeAsync and comes
            // back as UserState in the event arguments.
            this.InvokeAsync(this.onBeginGetUrlFicheProduitFinancementDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeMarque,
                        etatBien,
                        codeSocieteGestion,
                        codeProduitFinancier,
                        codeTypeTarification}, this.onEndGetUrlFicheProduitFinancementDelegate, this.onGetUrlFicheProduitFinancementCompletedDelegate, userState);
        }

        /// <summary>
        /// Same blocking pass-through as GetUrlFicheProduitFinancement, but with codePrestation as
        /// the last argument in place of the product and pricing codes.
        /// </summary>
        public string GetUrlFicheProduitPrestationCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation) {
            return base.Channel.GetUrlFicheProduitPrestationCommerciale(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codePrestation);
        }

        /// <summary>
        /// APM start for the prestation link. The IAsyncResult it returns must be passed to
        /// EndGetUrlFicheProduitPrestationCommerciale.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUrlFicheProduitPrestationCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUrlFicheProduitPrestationCommerciale(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codePrestation, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetUrlFicheProduitPrestationCommerciale(System.IAsyncResult result) {
            return base.Channel.EndGetUrlFicheProduitPrestationCommerciale(result);
        }

        /// <summary>
        /// Reads six slots, one fewer than the financing variant. Index 5 is codePrestation, so the
        /// array built in GetUrlFicheProduitPrestationCommercialeAsync must keep the same order:
        /// credentials, marche, marque, etat, societe, prestation.
        /// </summary>
        private System.IAsyncResult OnBeginGetUrlFicheProduitPrestationCommerciale(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            string codeMarche = ((string)(inValues[1]));
            string codeMarque = ((string)(inValues[2]));
            Pribenia.Telefi.Bo.Biens.EtatBien etatBien = ((Pribenia.Telefi.Bo.Biens.EtatBien)(inValues[3]));
            string codeSocieteGestion = ((string)(inValues[4]));
            string codePrestation = ((string)(inValues[5]));
            return this.BeginGetUrlFicheProduitPrestationCommerciale(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codePrestation, callback, asyncState);
        }

        /// <summary>
        /// Puts the string alone at index 0 of the results array that InvokeAsync passes to the
        /// completion callback.
        /// </summary>
        private object[] OnEndGetUrlFicheProduitPrestationCommerciale(System.IAsyncResult result) {
            string retVal = this.EndGetUrlFicheProduitPrestationCommerciale(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Raises GetUrlFicheProduitPrestationCommercialeCompleted only when someone has
        /// subscribed. The state object is always the InvokeAsyncCompletedEventArgs that ClientBase
        /// builds for this call.
        /// </summary>
        private void OnGetUrlFicheProduitPrestationCommercialeCompleted(object state) {
            if ((this.GetUrlFicheProduitPrestationCommercialeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUrlFicheProduitPrestationCommercialeCompleted(this, new GetUrlFicheProduitPrestationCommercialeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shortcut that passes a null userState.
        /// </summary>
        public void GetUrlFicheProduitPrestationCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation) {
            this.GetUrlFicheProduitPrestationCommercialeAsync(credentials, codeMarche, codeMarque, etatBien, codeSocieteGestion, codePrestation, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates the first time they are needed, then
        /// starts the call through InvokeAsync without blocking.
        /// </summary>
        public void GetUrlFicheProduitPrestationCommercialeAsync(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation, object userState) {
            if ((this.onBeginGetUrlFicheProduitPrestationCommercialeDelegate == null)) {
                this.onBeginGetUrlFicheProduitPrestationCommercialeDelegate = new BeginOperationDelegate(this.OnBeginGetUrlFicheProduitPrestationCommerciale);
            }
            if ((this.onEndGetUrlFicheProduitPrestationCommercialeDelegate == null)) {
                this.onEndGetUrlFicheProduitPrestationCommercialeDelegate = new EndOperationDelegate(this.OnEndGetUrlFicheProduitPrestationCommerciale);
            }
            if ((this.onGetUrlFicheProduitPrestationCommercialeCompletedDelegate == null)) {
                this.onGetUrlFicheProduitPrestationCommercialeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUrlFicheProduitPrestationCommercialeCompleted);
            }
            // Six values, packed in the same order that
            // OnBeginGetUrlFicheProduitPrestationCommerciale unpacks them.
            this.InvokeAsync(this.onBeginGetUrlFicheProduitPrestationCommercialeDelegate, new object[] {
                        credentials,
                        codeMarche,
                        codeMarque,
                        etatBien,
                        codeSocieteGestion,
                        codePrestation}, this.onEndGetUrlFicheProduitPrestationCommercialeDelegate, this.onGetUrlFicheProduitPrestationCommercialeCompletedDelegate, userState);
        }

        /// <summary>
        /// The only operation in this group that takes nothing but credentials. It blocks and
        /// returns the service's string.
        /// </summary>
        public string GetUrlFicheProduitEcotaxe(Pribenia.Telefi.Bo.Credentials credentials) {
            return base.Channel.GetUrlFicheProduitEcotaxe(credentials);
        }

        /// <summary>
        /// APM start for the eco-tax link. Complete it with EndGetUrlFicheProduitEcotaxe.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUrlFicheProduitEcotaxe(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUrlFicheProduitEcotaxe(credentials, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetUrlFicheProduitEcotaxe(System.IAsyncResult result) {
            return base.Channel.EndGetUrlFicheProduitEcotaxe(result);
        }

        /// <summary>
        /// There is a single slot here, so index 0 must hold a Credentials object.
        /// </summary>
        private System.IAsyncResult OnBeginGetUrlFicheProduitEcotaxe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Credentials credentials = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
            return this.BeginGetUrlFicheProduitEcotaxe(credentials, callback, asyncState);
        }

        /// <summary>
        /// Wraps the string in a one-element array for the results that InvokeAsync passes on.
        /// </summary>
        private object[] OnEndGetUrlFicheProduitEcotaxe(System.IAsyncResult result) {
            string retVal = this.EndGetUrlFicheProduitEcotaxe(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Without a handler attached to GetUrlFicheProduitEcotaxeCompleted, the result is dropped.
        /// </summary>
        private void OnGetUrlFicheProduitEcotaxeCompleted(object state) {
            if ((this.GetUrlFicheProduitEcotaxeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUrlFicheProduitEcotaxeCompleted(this, new GetUrlFicheProduitEcotaxeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void GetUrlFicheProduitEcotaxeAsync(Pribenia.Telefi.Bo.Credentials credentials) {
            this.GetUrlFicheProduitEcotaxeAsync(credentials, null);
        }

        /// <summary>
        /// The delegate fields are filled lazily and kept for reuse. The one-element array matches
        /// what OnBeginGetUrlFicheProduitEcotaxe reads.
        /// </summary>
        public void GetUrlFicheProduitEcotaxeAsync(Pribenia.Telefi.Bo.Credentials credentials, object userState) {
            if ((this.onBeginGetUrlFicheProduitEcotaxeDelegate == null)) {
                this.onBeginGetUrlFicheProduitEcotaxeDelegate = new BeginOperationDelegate(this.OnBeginGetUrlFicheProduitEcotaxe);
            }
            if ((this.onEndGetUrlFicheProduitEcotaxeDelegate == null)) {
                this.onEndGetUrlFicheProduitEcotaxeDelegate = new EndOperationDelegate(this.OnEndGetUrlFicheProduitEcotaxe);
            }
            if ((this.onGetUrlFicheProduitEcotaxeCompletedDelegate == null)) {
                this.onGetUrlFicheProduitEcotaxeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUrlFicheProduitEcotaxeCompleted);
            }
            this.InvokeAsync(this.onBeginGetUrlFicheProduitEcotaxeDelegate, new object[] {
                        credentials}, this.onEndGetUrlFicheProduitEcotaxeDelegate, this.onGetUrlFicheProduitEcotaxeCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the search criteria object, without separate credentials, and blocks until the
        /// service returns a List of Marque. The list is built by the data contract serializer from
        /// the reply.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> FindMarquesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            return base.Channel.FindMarquesByCritereRecherche(critereRecherche);
        }

        /// <summary>
        /// APM start for the brand search. The list is obtained from
        /// EndFindMarquesByCritereRecherche.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindMarquesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindMarquesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> EndFindMarquesByCritereRecherche(System.IAsyncResult result) {
            return base.Channel.EndFindMarquesByCritereRecherche(result);
        }

        /// <summary>
        /// Index 0 must be a CritereRechercheMgm. A null criterion passes the cast and goes to the
        /// service as null.
        /// </summary>
        private System.IAsyncResult OnBeginFindMarquesByCritereRecherche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche = ((Pribenia.Telefi.Bo.Biens.CritereRechercheMgm)(inValues[0]));
            return this.BeginFindMarquesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        /// <summary>
        /// The whole list becomes the single entry of the results array.
        /// </summary>
        private object[] OnEndFindMarquesByCritereRecherche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> retVal = this.EndFindMarquesByCritereRecherche(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Copies the ClientBase outcome into FindMarquesByCritereRechercheCompletedEventArgs and
        /// raises the event, but only if it has subscribers.
        /// </summary>
        private void OnFindMarquesByCritereRechercheCompleted(object state) {
            if ((this.FindMarquesByCritereRechercheCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindMarquesByCritereRechercheCompleted(this, new FindMarquesByCritereRechercheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void FindMarquesByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            this.FindMarquesByCritereRechercheAsync(critereRecherche, null);
        }

        /// <summary>
        /// Lazily creates and caches the three delegates, then starts the brand search through
        /// InvokeAsync.
        /// </summary>
        public void FindMarquesByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, object userState) {
            if ((this.onBeginFindMarquesByCritereRechercheDelegate == null)) {
                this.onBeginFindMarquesByCritereRechercheDelegate = new BeginOperationDelegate(this.OnBeginFindMarquesByCritereRecherche);
            }
            if ((this.onEndFindMarquesByCritereRechercheDelegate == null)) {
                this.onEndFindMarquesByCritereRechercheDelegate = new EndOperationDelegate(this.OnEndFindMarquesByCritereRecherche);
            }
            if ((this.onFindMarquesByCritereRechercheCompletedDelegate == null)) {
                this.onFindMarquesByCritereRechercheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindMarquesByCritereRechercheCompleted);
            }
            // One-element array, matching the single index that
            // OnBeginFindMarquesByCritereRecherche reads.
            this.InvokeAsync(this.onBeginFindMarquesByCritereRechercheDelegate, new object[] {
                        critereRecherche}, this.onEndFindMarquesByCritereRechercheDelegate, this.onFindMarquesByCritereRechercheCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes two plain codes and no credentials. It blocks and returns a List of Modele.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByMarqueGamme(string codeMarque, string codeGamme) {
            return base.Channel.FindModelesByMarqueGamme(codeMarque, codeGamme);
        }

        /// <summary>
        /// APM start. The argument order is codeMarque, then codeGamme, the same as the blocking
        /// method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindModelesByMarqueGamme(string codeMarque, string codeGamme, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindModelesByMarqueGamme(codeMarque, codeGamme, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByMarqueGamme(System.IAsyncResult result) {
            return base.Channel.EndFindModelesByMarqueGamme(result);
        }

        /// <summary>
        /// Both slots are strings, so if codeMarque and codeGamme were swapped on the packing side,
        /// no exception would occur and the service would simply get the codes reversed.
        /// </summary>
        private System.IAsyncResult OnBeginFindModelesByMarqueGamme(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeMarque = ((string)(inValues[0]));
            string codeGamme = ((string)(inValues[1]));
            return this.BeginFindModelesByMarqueGamme(codeMarque, codeGamme, callback, asyncState);
        }

        /// <summary>
        /// Wraps the list for the InvokeAsync results array.
        /// </summary>
        private object[] OnEndFindModelesByMarqueGamme(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> retVal = this.EndFindModelesByMarqueGamme(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Raises FindModelesByMarqueGammeCompleted only when it has a handler.
        /// </summary>
        private void OnFindModelesByMarqueGammeCompleted(object state) {
            if ((this.FindModelesByMarqueGammeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindModelesByMarqueGammeCompleted(this, new FindModelesByMarqueGammeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void FindModelesByMarqueGammeAsync(string codeMarque, string codeGamme) {
            this.FindModelesByMarqueGammeAsync(codeMarque, codeGamme, null);
        }

        /// <summary>
        /// Caches the delegates on first use, then starts the call without blocking.
        /// </summary>
        public void FindModelesByMarqueGammeAsync(string codeMarque, string codeGamme, object userState) {
            if ((this.onBeginFindModelesByMarqueGammeDelegate == null)) {
                this.onBeginFindModelesByMarqueGammeDelegate = new BeginOperationDelegate(this.OnBeginFindModelesByMarqueGamme);
            }
            if ((this.onEndFindModelesByMarqueGammeDelegate == null)) {
                this.onEndFindModelesByMarqueGammeDelegate = new EndOperationDelegate(this.OnEndFindModelesByMarqueGamme);
            }
            if ((this.onFindModelesByMarqueGammeCompletedDelegate == null)) {
                this.onFindModelesByMarqueGammeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindModelesByMarqueGammeCompleted);
            }
            // codeMarque at index 0 and codeGamme at index 1, as OnBeginFindModelesByMarqueGamme
            // expects.
            this.InvokeAsync(this.onBeginFindModelesByMarqueGammeDelegate, new object[] {
                        codeMarque,
                        codeGamme}, this.onEndFindModelesByMarqueGammeDelegate, this.onFindModelesByMarqueGammeCompletedDelegate, userState);
        }

        /// <summary>
        /// Same search as FindModelesByMarqueGamme, with codeLangue added as the first parameter.
        /// It blocks and returns the service's Modele list.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByMarqueGammeWithModeleNonTrouve(string codeLangue, string codeMarque, string codeGamme) {
            return base.Channel.FindModelesByMarqueGammeWithModeleNonTrouve(codeLangue, codeMarque, codeGamme);
        }

        /// <summary>
        /// APM start. The parameter order is codeLangue, codeMarque, codeGamme.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindModelesByMarqueGammeWithModeleNonTrouve(string codeLangue, string codeMarque, string codeGamme, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindModelesByMarqueGammeWithModeleNonTrouve(codeLangue, codeMarque, codeGamme, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByMarqueGammeWithModeleNonTrouve(System.IAsyncResult result) {
            return base.Channel.EndFindModelesByMarqueGammeWithModeleNonTrouve(result);
        }

        /// <summary>
        /// Three string slots in the order codeLangue, codeMarque, codeGamme. Any mismatch with the
        /// packing order in the Async overload goes unnoticed, because every slot has the same
        /// type.
        /// </summary>
        private System.IAsyncResult OnBeginFindModelesByMarqueGammeWithModeleNonTrouve(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeLangue = ((string)(inValues[0]));
            string codeMarque = ((string)(inValues[1]));
            string codeGamme = ((string)(inValues[2]));
            return this.BeginFindModelesByMarqueGammeWithModeleNonTrouve(codeLangue, codeMarque, codeGamme, callback, asyncState);
        }

        /// <summary>
        /// The list becomes entry 0 of the results array.
        /// </summary>
        private object[] OnEndFindModelesByMarqueGammeWithModeleNonTrouve(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> retVal = this.EndFindModelesByMarqueGammeWithModeleNonTrouve(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// The outcome is copied into FindModelesByMarqueGammeWithModeleNonTrouveCompletedEventArgs
        /// and raised only if the event has subscribers.
        /// </summary>
        private void OnFindModelesByMarqueGammeWithModeleNonTrouveCompleted(object state) {
            if ((this.FindModelesByMarqueGammeWithModeleNonTrouveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindModelesByMarqueGammeWithModeleNonTrouveCompleted(this, new FindModelesByMarqueGammeWithModeleNonTrouveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void FindModelesByMarqueGammeWithModeleNonTrouveAsync(string codeLangue, string codeMarque, string codeGamme) {
            this.FindModelesByMarqueGammeWithModeleNonTrouveAsync(codeLangue, codeMarque, codeGamme, null);
        }

        /// <summary>
        /// Caches the three delegates on first use, then starts the call through InvokeAsync.
        /// </summary>
        public void FindModelesByMarqueGammeWithModeleNonTrouveAsync(string codeLangue, string codeMarque, string codeGamme, object userState) {
            if ((this.onBeginFindModelesByMarqueGammeWithModeleNonTrouveDelegate == null)) {
                this.onBeginFindModelesByMarqueGammeWithModeleNonTrouveDelegate = new BeginOperationDelegate(this.OnBeginFindModelesByMarqueGammeWithModeleNonTrouve);
            }
            if ((this.onEndFindModelesByMarqueGammeWithModeleNonTrouveDelegate == null)) {
                this.onEndFindModelesByMarqueGammeWithModeleNonTrouveDelegate = new EndOperationDelegate(this.OnEndFindModelesByMarqueGammeWithModeleNonTrouve);
            }
            if ((this.onFindModelesByMarqueGammeWithModeleNonTrouveCompletedDelegate == null)) {
                this.onFindModelesByMarqueGammeWithModeleNonTrouveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindModelesByMarqueGammeWithModeleNonTrouveCompleted);
            }
            // Packs the three codes in the order that
            // OnBeginFindModelesByMarqueGammeWithModeleNonTrouve unpacks them.
            this.InvokeAsync(this.onBeginFindModelesByMarqueGammeWithModeleNonTrouveDelegate, new object[] {
                        codeLangue,
                        codeMarque,
                        codeGamme}, this.onEndFindModelesByMarqueGammeWithModeleNonTrouveDelegate, this.onFindModelesByMarqueGammeWithModeleNonTrouveCompletedDelegate, userState);
        }

        /// <summary>
        /// Uses the same criteria type as the brand and model searches but returns a List of Gamme.
        /// It blocks until the service replies.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> FindGammesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            return base.Channel.FindGammesByCritereRecherche(critereRecherche);
        }

        /// <summary>
        /// APM start for the range search. Complete it with EndFindGammesByCritereRecherche.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindGammesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindGammesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> EndFindGammesByCritereRecherche(System.IAsyncResult result) {
            return base.Channel.EndFindGammesByCritereRecherche(result);
        }

        /// <summary>
        /// Unpacks the single criteria slot and starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginFindGammesByCritereRecherche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche = ((Pribenia.Telefi.Bo.Biens.CritereRechercheMgm)(inValues[0]));
            return this.BeginFindGammesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        /// <summary>
        /// Wraps the range list for the results array that InvokeAsync passes on.
        /// </summary>
        private object[] OnEndFindGammesByCritereRecherche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> retVal = this.EndFindGammesByCritereRecherche(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Raises FindGammesByCritereRechercheCompleted only when it has a handler. Error and
        /// Cancelled are passed through from ClientBase.
        /// </summary>
        private void OnFindGammesByCritereRechercheCompleted(object state) {
            if ((this.FindGammesByCritereRechercheCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindGammesByCritereRechercheCompleted(this, new FindGammesByCritereRechercheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void FindGammesByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            this.FindGammesByCritereRechercheAsync(critereRecherche, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates once per client instance, then starts
        /// the call without blocking.
        /// </summary>
        public void FindGammesByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, object userState) {
            if ((this.onBeginFindGammesByCritereRechercheDelegate == null)) {
                this.onBeginFindGammesByCritereRechercheDelegate = new BeginOperationDelegate(this.OnBeginFindGammesByCritereRecherche);
            }
            if ((this.onEndFindGammesByCritereRechercheDelegate == null)) {
                this.onEndFindGammesByCritereRechercheDelegate = new EndOperationDelegate(this.OnEndFindGammesByCritereRecherche);
            }
            if ((this.onFindGammesByCritereRechercheCompletedDelegate == null)) {
                this.onFindGammesByCritereRechercheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindGammesByCritereRechercheCompleted);
            }
            // One-element array, matching index 0 in OnBeginFindGammesByCritereRecherche.
            this.InvokeAsync(this.onBeginFindGammesByCritereRechercheDelegate, new object[] {
                        critereRecherche}, this.onEndFindGammesByCritereRechercheDelegate, this.onFindGammesByCritereRechercheCompletedDelegate, userState);
        }

        /// <summary>
        /// Criteria-based model search. It returns a List of Modele, like FindModelesByMarqueGamme,
        /// but the filters come from a CritereRechercheMgm object instead of separate codes.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            return base.Channel.FindModelesByCritereRecherche(critereRecherche);
        }

        /// <summary>
        /// APM start for the criteria-based model search.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindModelesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindModelesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByCritereRecherche(System.IAsyncResult result) {
            return base.Channel.EndFindModelesByCritereRecherche(result);
        }

        /// <summary>
        /// Index 0 must hold the CritereRechercheMgm passed to the Async call.
        /// </summary>
        private System.IAsyncResult OnBeginFindModelesByCritereRecherche(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche = ((Pribenia.Telefi.Bo.Biens.CritereRechercheMgm)(inValues[0]));
            return this.BeginFindModelesByCritereRecherche(critereRecherche, callback, asyncState);
        }

        /// <summary>
        /// Wraps the model list as the single entry of the results array.
        /// </summary>
        private object[] OnEndFindModelesByCritereRecherche(System.IAsyncResult result) {
            System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> retVal = this.EndFindModelesByCritereRecherche(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// Raises FindModelesByCritereRechercheCompleted with the copied result, error, cancel flag
        /// and user state, but only when it has subscribers.
        /// </summary>
        private void OnFindModelesByCritereRechercheCompleted(object state) {
            if ((this.FindModelesByCritereRechercheCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindModelesByCritereRechercheCompleted(this, new FindModelesByCritereRechercheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards to the user-state overload with null.
        /// </summary>
        public void FindModelesByCritereRechercheAsync(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche) {
            this.FindModelesByCritereRechercheAsync(critereRecherche, null);
        }
    }
}
