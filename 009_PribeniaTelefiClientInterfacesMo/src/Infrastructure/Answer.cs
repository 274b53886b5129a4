/*
 * A named reply whose shown text and tooltip are produced on demand by stored delegates. The
 * private constructor means instances come only from the four factories, each of which fixes a
 * name. ToString returns that name, not the displayed content.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Réponse proposée à une question : son libellé et son info-bulle sont lus à l'affichage.
    /// Deux réponses ne sont égales que si c'est la même instance.
    /// </summary>
    public class Answer
    {
        private readonly string _nom;

        private readonly Func<string> _contentProvider;

        private readonly Func<string> _tooltipProvider;

        private Answer(string nom, Func<string> contentProvider, Func<string> tooltipProvider)
        {
            this._nom = nom;
            this._contentProvider = contentProvider;
            this._tooltipProvider = tooltipProvider;
        }

        public string Content
        {
            // The provider is called on every read, so a provider that reads changing state always
            // yields current text. A missing provider gives null.
            get { return this._contentProvider != null ? this._contentProvider() : null; }
        }

        public string Tooltip
        {
            get { return this._tooltipProvider != null ? this._tooltipProvider() : null; }
        }

        public static Answer Yes(Func<string> contentProvider, Func<string> tooltipProvider)
        {
            // The name is fixed whatever the content is, so two answers made by Yes share a name
            // but stay unequal.
            return new Answer("Yes", contentProvider, tooltipProvider);
        }

        public static Answer No(Func<string> contentProvider, Func<string> tooltipProvider)
        {
            return new Answer("No", contentProvider, tooltipProvider);
        }

        public static Answer Cancel(Func<string> contentProvider, Func<string> tooltipProvider)
        {
            return new Answer("Cancel", contentProvider, tooltipProvider);
        }

        public static Answer Ok(Func<string> contentProvider, Func<string> tooltipProvider)
        {
            return new Answer("Ok", contentProvider, tooltipProvider);
        }

        public override string ToString()
        {
            // Returns the fixed name, so code that tells answers apart by their string compares
            // names and not the displayed text.
            return this._nom;
        }
    }
}
