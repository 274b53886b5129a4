/*
 * Exposes remote tarification and user-search operations of IServiceTelefi in up to three call
 * styles: a blocking method and a Begin/End pair, both forwarding straight to base.Channel, plus
 * an event-based Async method. The event path runs through ClientBase.InvokeAsync. The Async
 * method boxes its arguments into an object array. The OnBegin helper unpacks that array by
 * position and calls Begin. The OnEnd helper calls End and packs the reply into a new array. The
 * On…Completed helper wraps that array in typed event args and raises the matching Completed
 * event. Each operation caches its three bridging delegates in fields that are filled on first
 * use.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {

public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {

    /// <summary>
    /// Starts FindTarificationEnEtudeAgenceByProjet without blocking the caller. The fifteen
    /// arguments are boxed into an array in declaration order and handed to InvokeAsync with the
    /// three cached callbacks. userState travels with the call so the completed callback can tell
    /// overlapping requests apart.
    /// </summary>
    public void FindTarificationEnEtudeAgenceByProjetAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
        // The delegate fields start null and are created only on the first call; later calls reuse
        // the same instances instead of allocating new delegates each time.
        if ((this.onBeginFindTarificationEnEtudeAgenceByProjetDelegate == null)) {
            this.onBeginFindTarificationEnEtudeAgenceByProjetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationEnEtudeAgenceByProjet);
        }
        // The end delegate turns the finished IAsyncResult into the results array that the
        // completion step receives.
        if ((this.onEndFindTarificationEnEtudeAgenceByProjetDelegate == null)) {
            this.onEndFindTarificationEnEtudeAgenceByProjetDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationEnEtudeAgenceByProjet);
        }
        // InvokeAsync posts this SendOrPostCallback through the synchronization context captured
        // when the call started, so the completed event is raised there and not on the channel's
        // I/O thread.
        if ((this.onFindTarificationEnEtudeAgenceByProjetCompletedDelegate == null)) {
            this.onFindTarificationEnEtudeAgenceByProjetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationEnEtudeAgenceByProjetCompleted);
        }
        // InvokeAsync calls the begin delegate with this array, then the end delegate with the
        // resulting IAsyncResult, and finally posts the completed callback with either the end
        // delegate's results or the exception it threw.
        base.InvokeAsync(this.onBeginFindTarificationEnEtudeAgenceByProjetDelegate, new object[] {
                    credentials,
                    statut,
                    contractant,
                    siren,
                    codeConcession,
                    dateDebutTarification,
                    dateFinTarification,
                    idTarification,
                    listCodeService,
                    codeGroupe,
                    idProjet,
                    orderProperty,
                    orderAsc,
                    page,
                    pageSize}, this.onEndFindTarificationEnEtudeAgenceByProjetDelegate, this.onFindTarificationEnEtudeAgenceByProjetCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocks the calling thread until the service replies or faults. count is delivered separately
    /// from the returned TarifList list, through the out parameter. Null strings, null dates, a
    /// null service-code list and any page or pageSize values go to the channel unchanged, because
    /// nothing is checked here.
    /// </summary>
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationByTarificationPFP(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
        // Communication errors and service faults raised by the channel propagate to the caller as
        // exceptions.
        return base.Channel.FindTarificationByTarificationPFP(out count, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize);
    }
    
    /// <summary>
    /// The Advanced browsable state lets editors hide this raw Begin/End form behind the simpler
    /// blocking and Async forms. The IAsyncResult it returns must later be handed to
    /// EndFindTarificationByTarificationPFP to get the list and count.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginFindTarificationByTarificationPFP(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginFindTarificationByTarificationPFP(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, callback, asyncState);
    }
    
    /// <summary>
    /// Completes a call begun by BeginFindTarificationByTarificationPFP and must receive that exact
    /// IAsyncResult. A remote fault surfaces here as an exception, not in Begin.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationByTarificationPFP(out long count, System.IAsyncResult result) {
        return base.Channel.EndFindTarificationByTarificationPFP(out count, result);
    }
    
    /// <summary>
    /// Bridges InvokeAsync's untyped array to the typed Begin method. inValues holds fifteen
    /// entries in the order FindTarificationByTarificationPFPAsync stored them, and each entry is
    /// cast back to its parameter type by index.
    /// </summary>
    private System.IAsyncResult OnBeginFindTarificationByTarificationPFP(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        string inValue1 = ((string)(inValues[1]));
        string inValue2 = ((string)(inValues[2]));
        string inValue3 = ((string)(inValues[3]));
        string inValue4 = ((string)(inValues[4]));
        // Unboxing a null object to Nullable<DateTime> gives a null date instead of throwing, so a
        // missing start or end date survives the round trip through the array.
        System.Nullable<System.DateTime> inValue5 = ((System.Nullable<System.DateTime>)(inValues[5]));
        System.Nullable<System.DateTime> inValue6 = ((System.Nullable<System.DateTime>)(inValues[6]));
        string inValue7 = ((string)(inValues[7]));
        System.Collections.Generic.List<string> inValue8 = ((System.Collections.Generic.List<string>)(inValues[8]));
        string inValue9 = ((string)(inValues[9]));
        string inValue10 = ((string)(inValues[10]));
        string inValue11 = ((string)(inValues[11]));
        // Unboxing needs the exact boxed type. orderAsc was boxed as bool and page and pageSize as
        // int, so these casts match. If the array order drifted, for example an int landing at
        // index 12, the cast would throw InvalidCastException.
        bool inValue12 = ((bool)(inValues[12]));
        int inValue13 = ((int)(inValues[13]));
        int inValue14 = ((int)(inValues[14]));
        // callback and asyncState come from InvokeAsync and are passed through untouched, because
        // InvokeAsync relies on them to run the end step when the channel finishes.
        return this.BeginFindTarificationByTarificationPFP(inValue0, inValue1, inValue2, inValue3, inValue4, inValue5, inValue6, inValue7, inValue8, inValue9, inValue10, inValue11, inValue12, inValue13, inValue14, callback, asyncState);
    }
    
    /// <summary>
    /// Runs after the remote call finishes. The array it returns becomes e.Results in the
    /// completion callback, and an exception thrown by End becomes e.Error instead.
    /// </summary>
    private object[] OnEndFindTarificationByTarificationPFP(System.IAsyncResult result) {
        // count starts at default(long), which is 0. EndFindTarificationByTarificationPFP assigns
        // it through out, so when End succeeds the value packed below is the one from the reply.
        long count = this.GetDefaultValueForInitialization<long>();
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationByTarificationPFP(out count, result);
        // The order is count first, then the list.
        // FindTarificationByTarificationPFPCompletedEventArgs receives this array as Results, so
        // count sits at index 0 and the list at index 1, and swapping them here changes what those
        // indexes hold.
        return new object[] {
                count,
                retVal};
    }
    
    /// <summary>
    /// InvokeAsync posts this when the operation is over. state is the
    /// InvokeAsyncCompletedEventArgs carrying the results array, any error, the cancellation flag
    /// and the caller's userState.
    /// </summary>
    private void OnFindTarificationByTarificationPFPCompleted(object state) {
        // If nothing subscribes, the outcome is dropped without notice, even though the remote
        // call has already run.
        if ((this.FindTarificationByTarificationPFPCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            // Error, Cancelled and UserState are copied as received, so a failed call still raises
            // the event, with Error set in place of a usable reply.
            this.FindTarificationByTarificationPFPCompleted(this, new FindTarificationByTarificationPFPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Convenience overload that passes a null userState. Overlapping calls started this way cannot
    /// be told apart by state in the completed event.
    /// </summary>
    public void FindTarificationByTarificationPFPAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize) {
        this.FindTarificationByTarificationPFPAsync(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize, null);
    }
    
    /// <summary>
    /// Starts the PFP search in event-based style. The list and count arrive later through
    /// FindTarificationByTarificationPFPCompleted, not as a return value.
    /// </summary>
    public void FindTarificationByTarificationPFPAsync(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, object userState) {
        // The three delegates are built once per client instance and reused by every later call to
        // this method.
        if ((this.onBeginFindTarificationByTarificationPFPDelegate == null)) {
            this.onBeginFindTarificationByTarificationPFPDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationByTarificationPFP);
        }
        if ((this.onEndFindTarificationByTarificationPFPDelegate == null)) {
            this.onEndFindTarificationByTarificationPFPDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationByTarificationPFP);
        }
        if ((this.onFindTarificationByTarificationPFPCompletedDelegate == null)) {
            this.onFindTarificationByTarificationPFPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationByTarificationPFPCompleted);
        }
        // The fifteen values sit at indexes 0 to 14 in parameter order, matching the casts in
        // OnBeginFindTarificationByTarificationPFP. For example, page is at 13 and pageSize at 14,
        // so adding or moving a parameter means changing both places together.
        base.InvokeAsync(this.onBeginFindTarificationByTarificationPFPDelegate, new object[] {
                    credentials,
                    statut,
                    contractant,
                    siren,
                    codeConcession,
                    dateDebutTarification,
                    dateFinTarification,
                    idTarification,
                    listCodeService,
                    codeGroupe,
                    idProjet,
                    orderProperty,
                    orderAsc,
                    page,
                    pageSize}, this.onEndFindTarificationByTarificationPFPDelegate, this.onFindTarificationByTarificationPFPCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocking call that returns TarifList rows for the strings in numAffaireList. The list is
    /// forwarded as it is, whether null, empty or holding duplicates.
    /// </summary>
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationByListIdTarification(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList) {
        return base.Channel.FindTarificationByListIdTarification(credentials, numAffaireList);
    }
    
    /// <summary>
    /// Begin half of the Begin/End pair. Pair it with EndFindTarificationByListIdTarification using
    /// the IAsyncResult returned here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginFindTarificationByListIdTarification(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginFindTarificationByListIdTarification(credentials, numAffaireList, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the service's list, or throws the fault or communication error that ended the call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationByListIdTarification(System.IAsyncResult result) {
        return base.Channel.EndFindTarificationByListIdTarification(result);
    }
    
    /// <summary>
    /// Two-entry unpacking: index 0 holds the credentials and index 1 the string list, in the order
    /// FindTarificationByListIdTarificationAsync builds the array.
    /// </summary>
    private System.IAsyncResult OnBeginFindTarificationByListIdTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        System.Collections.Generic.List<string> inValue1 = ((System.Collections.Generic.List<string>)(inValues[1]));
        return this.BeginFindTarificationByListIdTarification(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// Only the list comes back, so Results holds a single element at index 0.
    /// </summary>
    private object[] OnEndFindTarificationByListIdTarification(System.IAsyncResult result) {
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationByListIdTarification(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises FindTarificationByListIdTarificationCompleted with the outcome posted by InvokeAsync;
    /// with no subscriber, the reply is discarded.
    /// </summary>
    private void OnFindTarificationByListIdTarificationCompleted(object state) {
        if ((this.FindTarificationByListIdTarificationCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.FindTarificationByListIdTarificationCompleted(this, new FindTarificationByListIdTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Passes a null userState to the overload below.
    /// </summary>
    public void FindTarificationByListIdTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList) {
        this.FindTarificationByListIdTarificationAsync(credentials, numAffaireList, null);
    }
    
    /// <summary>
    /// Event-based form: the result is delivered through
    /// FindTarificationByListIdTarificationCompleted once the remote call ends.
    /// </summary>
    public void FindTarificationByListIdTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList, object userState) {
        if ((this.onBeginFindTarificationByListIdTarificationDelegate == null)) {
            this.onBeginFindTarificationByListIdTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationByListIdTarification);
        }
        if ((this.onEndFindTarificationByListIdTarificationDelegate == null)) {
            this.onEndFindTarificationByListIdTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationByListIdTarification);
        }
        if ((this.onFindTarificationByListIdTarificationCompletedDelegate == null)) {
            this.onFindTarificationByListIdTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationByListIdTarificationCompleted);
        }
        // credentials goes at index 0 and numAffaireList at index 1, which is the layout
        // OnBeginFindTarificationByListIdTarification unpacks.
        base.InvokeAsync(this.onBeginFindTarificationByListIdTarificationDelegate, new object[] {
                    credentials,
                    numAffaireList}, this.onEndFindTarificationByListIdTarificationDelegate, this.onFindTarificationByListIdTarificationCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocking call keyed only by the contractant string, forwarded unchecked, and returning a
    /// list of TarifList rows.
    /// </summary>
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationParAnterioriteTiersGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, string contractant) {
        return base.Channel.FindTarificationParAnterioriteTiersGestionnaire(credentials, contractant);
    }
    
    /// <summary>
    /// Raw asynchronous start. The returned IAsyncResult must go to
    /// EndFindTarificationParAnterioriteTiersGestionnaire.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginFindTarificationParAnterioriteTiersGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, string contractant, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginFindTarificationParAnterioriteTiersGestionnaire(credentials, contractant, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationParAnterioriteTiersGestionnaire(System.IAsyncResult result) {
        return base.Channel.EndFindTarificationParAnterioriteTiersGestionnaire(result);
    }
    
    /// <summary>
    /// Reads credentials from index 0 and contractant from index 1, the same layout
    /// FindTarificationParAnterioriteTiersGestionnaireAsync writes.
    /// </summary>
    private System.IAsyncResult OnBeginFindTarificationParAnterioriteTiersGestionnaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        string inValue1 = ((string)(inValues[1]));
        return this.BeginFindTarificationParAnterioriteTiersGestionnaire(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the single returned list as Results[0] for the completion step.
    /// </summary>
    private object[] OnEndFindTarificationParAnterioriteTiersGestionnaire(System.IAsyncResult result) {
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> retVal = this.EndFindTarificationParAnterioriteTiersGestionnaire(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Converts the posted outcome into
    /// FindTarificationParAnterioriteTiersGestionnaireCompletedEventArgs and raises the event only
    /// when a handler is attached.
    /// </summary>
    private void OnFindTarificationParAnterioriteTiersGestionnaireCompleted(object state) {
        if ((this.FindTarificationParAnterioriteTiersGestionnaireCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.FindTarificationParAnterioriteTiersGestionnaireCompleted(this, new FindTarificationParAnterioriteTiersGestionnaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Null userState variant of the event-based call.
    /// </summary>
    public void FindTarificationParAnterioriteTiersGestionnaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string contractant) {
        this.FindTarificationParAnterioriteTiersGestionnaireAsync(credentials, contractant, null);
    }
    
    /// <summary>
    /// Lazily builds and caches the three bridging delegates, then starts the call through
    /// InvokeAsync.
    /// </summary>
    public void FindTarificationParAnterioriteTiersGestionnaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string contractant, object userState) {
        if ((this.onBeginFindTarificationParAnterioriteTiersGestionnaireDelegate == null)) {
            this.onBeginFindTarificationParAnterioriteTiersGestionnaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindTarificationParAnterioriteTiersGestionnaire);
        }
        if ((this.onEndFindTarificationParAnterioriteTiersGestionnaireDelegate == null)) {
            this.onEndFindTarificationParAnterioriteTiersGestionnaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindTarificationParAnterioriteTiersGestionnaire);
        }
        if ((this.onFindTarificationParAnterioriteTiersGestionnaireCompletedDelegate == null)) {
            this.onFindTarificationParAnterioriteTiersGestionnaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindTarificationParAnterioriteTiersGestionnaireCompleted);
        }
        // A two-element argument array; its order must stay aligned with
        // OnBeginFindTarificationParAnterioriteTiersGestionnaire.
        base.InvokeAsync(this.onBeginFindTarificationParAnterioriteTiersGestionnaireDelegate, new object[] {
                    credentials,
                    contractant}, this.onEndFindTarificationParAnterioriteTiersGestionnaireDelegate, this.onFindTarificationParAnterioriteTiersGestionnaireCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocking user search. The whole criteria object is sent as a single argument, and the
    /// service's result object is returned as it is.
    /// </summary>
    public Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheResultat FindUsers(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres) {
        return base.Channel.FindUsers(credentials, rechercheCriteres);
    }
    
    /// <summary>
    /// Begin half of the user search; finish it with EndFindUsers on the same IAsyncResult.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginFindUsers(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginFindUsers(credentials, rechercheCriteres, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheResultat EndFindUsers(System.IAsyncResult result) {
        return base.Channel.EndFindUsers(result);
    }
    
    /// <summary>
    /// Casts index 1 back to UtilisateurRechercheCritere. Any other object stored there would raise
    /// InvalidCastException, and a null criteria passes through as null.
    /// </summary>
    private System.IAsyncResult OnBeginFindUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere inValue1 = ((Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere)(inValues[1]));
        return this.BeginFindUsers(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// The single search result becomes Results[0].
    /// </summary>
    private object[] OnEndFindUsers(System.IAsyncResult result) {
        Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheResultat retVal = this.EndFindUsers(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises FindUsersCompleted with the result, error, cancellation flag and userState taken from
    /// the posted args.
    /// </summary>
    private void OnFindUsersCompleted(object state) {
        if ((this.FindUsersCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.FindUsersCompleted(this, new FindUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Forwards with a null userState.
    /// </summary>
    public void FindUsersAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres) {
        this.FindUsersAsync(credentials, rechercheCriteres, null);
    }
    
    /// <summary>
    /// Event-based user search: the answer arrives through FindUsersCompleted on the context that
    /// started the call.
    /// </summary>
    public void FindUsersAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres, object userState) {
        if ((this.onBeginFindUsersDelegate == null)) {
            this.onBeginFindUsersDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginFindUsers);
        }
        if ((this.onEndFindUsersDelegate == null)) {
            this.onEndFindUsersDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndFindUsers);
        }
        if ((this.onFindUsersCompletedDelegate == null)) {
            this.onFindUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindUsersCompleted);
        }
        // Index 0 holds credentials and index 1 the criteria, matching OnBeginFindUsers.
        base.InvokeAsync(this.onBeginFindUsersDelegate, new object[] {
                    credentials,
                    rechercheCriteres}, this.onEndFindUsersDelegate, this.onFindUsersCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocking fetch of a single Tarif by its numeric identifier.
    /// </summary>
    public Pribenia.Telefi.Bo.Tarification.Tarif GetTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
        return base.Channel.GetTarification(credentials, idTarification);
    }
    
    /// <summary>
    /// Begin half of GetTarification. Its IAsyncResult is consumed by EndGetTarification.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetTarification(credentials, idTarification, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pribenia.Telefi.Bo.Tarification.Tarif EndGetTarification(System.IAsyncResult result) {
        return base.Channel.EndGetTarification(result);
    }
    
    /// <summary>
    /// idTarification is boxed as long by GetTarificationAsync, so the (long) unboxing matches. Had
    /// it been boxed as int, this cast would throw even though the number fits.
    /// </summary>
    private System.IAsyncResult OnBeginGetTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        long inValue1 = ((long)(inValues[1]));
        return this.BeginGetTarification(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// Places the returned Tarif, possibly null, at Results[0].
    /// </summary>
    private object[] OnEndGetTarification(System.IAsyncResult result) {
        Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndGetTarification(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises GetTarificationCompleted only when a handler is attached.
    /// </summary>
    private void OnGetTarificationCompleted(object state) {
        if ((this.GetTarificationCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.GetTarificationCompleted(this, new GetTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void GetTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
        this.GetTarificationAsync(credentials, idTarification, null);
    }
    
    /// <summary>
    /// Starts GetTarification through InvokeAsync after making sure the cached delegates exist.
    /// </summary>
    public void GetTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, object userState) {
        if ((this.onBeginGetTarificationDelegate == null)) {
            this.onBeginGetTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetTarification);
        }
        if ((this.onEndGetTarificationDelegate == null)) {
            this.onEndGetTarificationDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetTarification);
        }
        if ((this.onGetTarificationCompletedDelegate == null)) {
            this.onGetTarificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTarificationCompleted);
        }
        // The long stays boxed as long inside the array, which the matching OnBegin helper relies
        // on.
        base.InvokeAsync(this.onBeginGetTarificationDelegate, new object[] {
                    credentials,
                    idTarification}, this.onEndGetTarificationDelegate, this.onGetTarificationCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Fetches a Tarif by a string number rather than the numeric id used by GetTarification; both
    /// calls return the same Tarif type.
    /// </summary>
    public Pribenia.Telefi.Bo.Tarification.Tarif GetAffaire(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire) {
        return base.Channel.GetAffaire(credentials, noAffaire);
    }

    /// <summary>
    /// Begin half of GetAffaire; complete it with EndGetAffaire.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetAffaire(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetAffaire(credentials, noAffaire, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pribenia.Telefi.Bo.Tarification.Tarif EndGetAffaire(System.IAsyncResult result) {
        return base.Channel.EndGetAffaire(result);
    }
    
    /// <summary>
    /// Unpacks credentials and the string number from indexes 0 and 1.
    /// </summary>
    private System.IAsyncResult OnBeginGetAffaire(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        string inValue1 = ((string)(inValues[1]));
        return this.BeginGetAffaire(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// The returned Tarif becomes the single element of Results.
    /// </summary>
    private object[] OnEndGetAffaire(System.IAsyncResult result) {
        Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndGetAffaire(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Wraps the posted outcome in GetAffaireCompletedEventArgs and raises GetAffaireCompleted when
    /// subscribed.
    /// </summary>
    private void OnGetAffaireCompleted(object state) {
        if ((this.GetAffaireCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.GetAffaireCompleted(this, new GetAffaireCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Passes a null userState.
    /// </summary>
    public void GetAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire) {
        this.GetAffaireAsync(credentials, noAffaire, null);
    }
    
    /// <summary>
    /// Event-based GetAffaire; the reply is delivered only through GetAffaireCompleted.
    /// </summary>
    public void GetAffaireAsync(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire, object userState) {
        if ((this.onBeginGetAffaireDelegate == null)) {
            this.onBeginGetAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetAffaire);
        }
        if ((this.onEndGetAffaireDelegate == null)) {
            this.onEndGetAffaireDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetAffaire);
        }
        if ((this.onGetAffaireCompletedDelegate == null)) {
            this.onGetAffaireCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAffaireCompleted);
        }
        // The argument order here must match the unpacking in OnBeginGetAffaire.
        base.InvokeAsync(this.onBeginGetAffaireDelegate, new object[] {
                    credentials,
                    noAffaire}, this.onEndGetAffaireDelegate, this.onGetAffaireCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Blocking call that sends a TarifIdentifiant object and returns the service's TarifBOWrapper.
    /// </summary>
    public Pribenia.Telefi.Bo.Tarification.TarifBOWrapper GetTarifBOWrapper(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
        return base.Channel.GetTarifBOWrapper(credentials, tarifIdentifiant);
    }
    
    /// <summary>
    /// Begin half of GetTarifBOWrapper; pair it with EndGetTarifBOWrapper.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetTarifBOWrapper(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetTarifBOWrapper(credentials, tarifIdentifiant, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pribenia.Telefi.Bo.Tarification.TarifBOWrapper EndGetTarifBOWrapper(System.IAsyncResult result) {
        return base.Channel.EndGetTarifBOWrapper(result);
    }
    
    /// <summary>
    /// Casts index 1 back to TarifIdentifiant. Null is accepted by the cast and forwarded to the
    /// channel.
    /// </summary>
    private System.IAsyncResult OnBeginGetTarifBOWrapper(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        Pribenia.Telefi.Bo.Tarification.TarifIdentifiant inValue1 = ((Pribenia.Telefi.Bo.Tarification.TarifIdentifiant)(inValues[1]));
        return this.BeginGetTarifBOWrapper(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// Packs the wrapper as Results[0].
    /// </summary>
    private object[] OnEndGetTarifBOWrapper(System.IAsyncResult result) {
        Pribenia.Telefi.Bo.Tarification.TarifBOWrapper retVal = this.EndGetTarifBOWrapper(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises GetTarifBOWrapperCompleted with the posted outcome; without a subscriber, nothing is
    /// reported.
    /// </summary>
    private void OnGetTarifBOWrapperCompleted(object state) {
        if ((this.GetTarifBOWrapperCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.GetTarifBOWrapperCompleted(this, new GetTarifBOWrapperCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Forwards with a null userState.
    /// </summary>
    public void GetTarifBOWrapperAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant) {
        this.GetTarifBOWrapperAsync(credentials, tarifIdentifiant, null);
    }
    
    /// <summary>
    /// Event-based GetTarifBOWrapper: the delegates are cached on first use, then the call is
    /// started through InvokeAsync.
    /// </summary>
    public void GetTarifBOWrapperAsync(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, object userState) {
        if ((this.onBeginGetTarifBOWrapperDelegate == null)) {
            this.onBeginGetTarifBOWrapperDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate(this.OnBeginGetTarifBOWrapper);
        }
        if ((this.onEndGetTarifBOWrapperDelegate == null)) {
            this.onEndGetTarifBOWrapperDelegate = new System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate(this.OnEndGetTarifBOWrapper);
        }
        if ((this.onGetTarifBOWrapperCompletedDelegate == null)) {
            this.onGetTarifBOWrapperCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTarifBOWrapperCompleted);
        }
        // Two-element array in the order OnBeginGetTarifBOWrapper reads it.
        base.InvokeAsync(this.onBeginGetTarifBOWrapperDelegate, new object[] {
                    credentials,
                    tarifIdentifiant}, this.onEndGetTarifBOWrapperDelegate, this.onGetTarifBOWrapperCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Sends the numeric id to PasserSansSuiteTarification on the channel and returns the Tarif the
    /// service replies with, blocking until then.
    /// </summary>
    public Pribenia.Telefi.Bo.Tarification.Tarif PasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
        return base.Channel.PasserSansSuiteTarification(credentials, idTarification);
    }
    
    /// <summary>
    /// Begin half of PasserSansSuiteTarification; finish it with EndPasserSansSuiteTarification.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginPasserSansSuiteTarification(credentials, idTarification, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pribenia.Telefi.Bo.Tarification.Tarif EndPasserSansSuiteTarification(System.IAsyncResult result) {
        return base.Channel.EndPasserSansSuiteTarification(result);
    }
    
    /// <summary>
    /// Index 1 must hold a boxed long, as with GetTarification, or the unboxing throws.
    /// </summary>
    private System.IAsyncResult OnBeginPasserSansSuiteTarification(object[] inValues, System.AsyncCallback callback, object asyncState) {
        Pribenia.Telefi.Bo.Credentials inValue0 = ((Pribenia.Telefi.Bo.Credentials)(inValues[0]));
        long inValue1 = ((long)(inValues[1]));
        return this.BeginPasserSansSuiteTarification(inValue0, inValue1, callback, asyncState);
    }
    
    /// <summary>
    /// The Tarif returned by the service becomes Results[0].
    /// </summary>
    private object[] OnEndPasserSansSuiteTarification(System.IAsyncResult result) {
        Pribenia.Telefi.Bo.Tarification.Tarif retVal = this.EndPasserSansSuiteTarification(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises PasserSansSuiteTarificationCompleted with result, error, cancellation flag and
    /// userState copied from the posted args.
    /// </summary>
    private void OnPasserSansSuiteTarificationCompleted(object state) {
        if ((this.PasserSansSuiteTarificationCompleted != null)) {
            System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServiceTelefi>.InvokeAsyncCompletedEventArgs)(state));
            this.PasserSansSuiteTarificationCompleted(this, new PasserSansSuiteTarificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Convenience overload that forwards the same arguments with a null userState.
    /// </summary>
    public void PasserSansSuiteTarificationAsync(Pribenia.Telefi.Bo.Credentials credentials, long idTarification) {
        this.PasserSansSuiteTarificationAsync(credentials, idTarification, null);
    }
} }
