/*
 * Checks that AuthenticationException.TranslateToFault writes a SOAP 1.1 fault. The fault's detail
 * must carry the exception's message and the class name of its inner exception.
 */
using System;
using System.ServiceModel.Channels;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.Tests
{
    public class ExceptionsTests
    {
        [Fact]
        public void UneErreurDAuthentificationArriveAuClientAvecSonMessageEtLeNomDeSonException()
        {
            Message erreur = null;
            new AuthenticationException("Mot de passe refusé", new InvalidOperationException()).TranslateToFault(MessageVersion.Soap11, ref erreur);

            // Read back as the client reads a fault: its detail, as XML.
            var detail = MessageFault.CreateFault(erreur, int.MaxValue).GetReaderAtDetailContents().ReadOuterXml();

            Assert.Contains("Mot de passe refusé</Message>", detail);
            // The name is the short class name, with no namespace before it.
            Assert.Contains(">InvalidOperationException</InnerExceptionClassName>", detail);
        }
    }
}
