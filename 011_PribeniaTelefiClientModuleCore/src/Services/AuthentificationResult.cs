/*
 * Collects the outcome of one login attempt as boolean flags plus a message that the login screen
 * reads. The constructor starts every flag false and the message empty. Callers then record either
 * a user through SetUtilisateur or a failure through one of the SetErreur methods. Business
 * failures are sorted by their error code against the reference data repository. That code decides
 * the flags and, when the services cannot be reached, a replacement message. Combined properties
 * such as NonAuthentifierEtLoginIncorrect are worked out from the stored flags at each read, so
 * they follow whatever the last setter left.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.Resources;

namespace Pribenia.Telefi.Client.Module.Core.Services
{
	public class AuthentificationResult : IAuthentificationResult
	{
		private readonly IReferentielRepository _referentielRepository;

		public AuthentificationResult(IReferentielRepository referentielRepository)
		{
			_referentielRepository = referentielRepository;
			EstAuthentifier = false;
			Message = string.Empty;
			EstCompteBloquer = false;
		}


		#region AccessorsImpl



		protected IReferentielRepository ReferentielRepository
		{
			get { return _referentielRepository; }
		}

		#endregion



		#region Methods

		/// <summary>
		/// Flags set by earlier calls are not cleared here, because TraitementCodeErreur only
		/// changes the flags tied to the code; EstCompteBloquer therefore keeps its previous value
		/// unless the code marks a locked account.
		/// </summary>
		public void SetErreurMetier(BusinessException e)
		{
			EstAuthentifier = false;
			Message = e.Message;

			TraitementCodeErreur(e.Code);
		}

		public void SetErreurModeDeconnection(TechnicalException e)
		{
			EstAuthentifier = false;
			Message = e.Message;

			EstCompteBloquer = false;
		}

		public void SetErreurNonGeree(System.Exception e)
		{
			EstAuthentifier = false;
			Message = e.Message;

			EstCompteBloquer = false;
			EstErreurTechnique = true;
		}

		/// <summary>
		/// Unlike SetErreurNonGeree, the exception text is replaced by a fixed message, so Message
		/// never carries the exception's own text.
		/// </summary>
		public void SetErreurTechnique(TechnicalException e)
		{
			EstAuthentifier = false;
			Message = "Erreur de l'application";

			EstCompteBloquer = false;
			EstErreurTechnique = true;
		}

		/// <summary>
		/// The login is recorded only when no technical error has been flagged, since EstEnErreur
		/// reflects EstErreurTechnique alone; after SetErreurTechnique or SetErreurNonGeree this
		/// call does nothing.
		/// </summary>
		public void SetPourOublieMotDePasse(string login)
		{
			if (!EstEnErreur)
			{
				EstLoginCorrect = true;
				LoginSaisie = login;
			}
		}

		public void SetUtilisateur(Utilisateur utilisateur)
		{
			// A null user only clears EstAuthentifier; the other flags keep the values left by the
			// constructor or by earlier calls.
			if (utilisateur == null)
			{
				EstAuthentifier = false;
			}
			else
			{
				EstLoginCorrect = EstMotDePasseCorrect = EstAuthentifier = EstReponseCorrect = true;
				// This is true when either the question or the answer is null or empty; for
				// example, a question that is set with an empty answer still gives true.
				QuestionResponseAChanger = string.IsNullOrEmpty(utilisateur.Question) || string.IsNullOrEmpty(utilisateur.Reponse);
				EstPremiereConnection = utilisateur.IsMotdePasseAChanger;
			}
		}

		/// <summary>
		/// The connection-impossible test runs on its own before the else-if chain, so both can
		/// apply. With an uninitialised repository and a wrong-password code, Message becomes the
		/// connection-impossible text, and the chain then sets EstLoginCorrect back to true and
		/// EstMotDePasseCorrect false. Within the chain, only the first matching predicate applies,
		/// in the order shown.
		/// </summary>
		private void TraitementCodeErreur(string codeErreur)
		{
			//Si le referentiel n'as pas été initialisé, c'est qu'il n'a pas pu se connecté aux services.
			//Si il a été initialisé pas de problème de connection on regarde si on a des données dans le réferentiel 
			if (!_referentielRepository.IsInitialized || _referentielRepository.Erreurs.EstErreurAppelMethodeServiceImpossibleSansDonneeLocale(codeErreur))
			{
				EstLoginCorrect = false;
				EstMotDePasseCorrect = false;
				EstMotDePasseChanger = false;
				NonAuthentifierEtConnectionImpossible = true;
				Message = GlobalResources.Authentification_Erreur_Connection_Impossible;
			}

			if (_referentielRepository.Erreurs.EstErreurCompteBloque(codeErreur))
			{
				EstCompteBloquer = true;
			}
			else if (_referentielRepository.Erreurs.EstErreurReponsePassword(codeErreur))
			{
				EstReponseCorrect = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurLogin(codeErreur))
			{
				EstLoginCorrect = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurMotDePasse(codeErreur))
			{
				EstLoginCorrect = true;
				EstMotDePasseCorrect = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurDernierEssai(codeErreur))
			{
				EstLoginCorrect = true;
				EstMotDePasseCorrect = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurChangementMotDePasse(codeErreur))
			{
				EstLoginCorrect = true;
				EstMotDePasseCorrect = true;
				EstMotDePasseChanger = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurChangementQuestionReponse(codeErreur))
			{
				EstLoginCorrect = true;
				EstMotDePasseCorrect = true;
				EstMotDePasseChanger = true;
				EstQuestionResponseChanger = false;
			}
			else if (_referentielRepository.Erreurs.EstErreurNombreMiniCaractereMDP(codeErreur))
			{
				EstLoginCorrect = true;
				EstMotDePasseCorrect = true;
				EstMotDePasseChanger = false;
				EstErreurCaractereMini = true;
			}
		}

		#endregion

		#region IAuthentificationResult implementation



		public bool EstAuthentifierPremiereConnection
		{
			get { return EstAuthentifier && EstPremiereConnection; }
		}

		public bool EstCompteBloquer { get; private set; }

		public bool EstEnErreur
		{
			get { return EstErreurTechnique; }
		}

		public bool EstEnOublieMotDePasse { get; set; }

		public bool EstAuthentifier { get; private set; }
		public bool EstErreurCaractereMini { get; private set; }

		public bool EstErreurTechnique { get; private set; }

		public bool EstLoginCorrect { get; private set; }

		public bool EstMotDePasseChanger { get; private set; }

		public bool EstMotDePasseCorrect { get; private set; }

		public bool EstMotDePasseExpirer { get; private set; }

		public bool EstPremiereConnection { get; private set; }

		public bool EstQuestionResponseChanger { get; private set; }

		public bool EstReponseCorrect { get; private set; }

		public string LoginSaisie { get; set; }

		public string Message { get; private set; }

		public bool NonAuthentifierEtCompteBloque
		{
			get { return !EstAuthentifier && EstCompteBloquer; }
		}

		public bool NonAuthentifierEtConnectionImpossible { get; private set; }

		public bool NonAuthentifierEtLoginIncorrect
		{
			// On a fresh instance EstLoginCorrect is false, so this reads true until a setter or
			// an error code marks the login correct.
			get { return !EstAuthentifier && !EstLoginCorrect; }
		}

		public bool NonAuthentifierEtMotDePasseIncorrect
		{
			get { return !EstAuthentifier && !EstMotDePasseCorrect; }
		}

		public bool QuestionResponseAChanger { get; private set; }
		public  bool EstDauMultiCompteT3EnCourDeLogin { get; set; }
		public  IEnumerable<Utilisateur> MultiUtilisateursDauT3 { get; set; }

		#endregion
	}
}
