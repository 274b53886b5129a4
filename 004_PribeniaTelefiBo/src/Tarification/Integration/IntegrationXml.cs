/*
 * Keeps a raw XML string with its Id, external case identifier and creation date.
 */
using System;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    public class IntegrationXml
    {
        public int Id { get; set; }

        public string Xml { get; set; }

        public string IdeAffaireExterne { get; set; }

        public DateTime DateCreation { get; set; }
    }
}
