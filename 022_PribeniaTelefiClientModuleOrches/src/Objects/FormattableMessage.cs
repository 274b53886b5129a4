/*
 * Wraps a non-null IErreur as a formattable message. GetMessage forwards its arguments to the
 * error, and equality and hashing also delegate to it, so two messages built on equal errors are
 * equal and hash alike.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Message d'erreur formatable, identifié par son erreur : deux messages de la même erreur sont égaux.
    /// </summary>
    public class FormattableMessage : IFormattableMessage
    {
        public FormattableMessage(IErreur erreur)
        {
            // Rejecting null here is what lets GetMessage, Equals and GetHashCode use Erreur
            // without their own checks.
            if (erreur == null)
            {
                throw new ArgumentNullException("erreur");
            }
            Erreur = erreur;
        }

        public IErreur Erreur { get; private set; }

        public string GetMessage(params object[] formatArgs)
        {
            return Erreur.GetMessage(formatArgs);
        }

        public bool Equals(IFormattableMessage other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            return Erreur.Equals(other.Erreur);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not an IFormattableMessage casts to null and compares unequal.
            return Equals(obj as IFormattableMessage);
        }

        public override int GetHashCode()
        {
            return Erreur.GetHashCode();
        }
    }
}
