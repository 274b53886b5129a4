/*
 * Builds the server's WCF error handler by reflection and feeds it exceptions, then reads back the
 * fault message it produces. Traduire runs ProvideFault and HandleError. Detail parses the fault
 * and returns its detail element. Membre reads the FaultBase fields from that element. One test
 * covers a framework exception that maps to its own fault, and one covers an unknown exception
 * that becomes a technical fault naming its type.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml.Linq;
using Pribenia.Tortetec.Technique.Exceptions;
using Xunit;

namespace Pribenia.Tortetec.Technique.Tests
{
    /// <summary>
    /// The WCF error handler of 003 (Exceptions.Samples.ExceptionMapper, internal: built by reflection) turns
    /// each exception into the fault message sent back to the client.
    /// </summary>
    public class ExceptionMapperTests
    {
        private static Message Traduire(Exception exception)
        {
            // With throwOnError set to true, a missing type fails the test here. With nonPublic
            // set to true, CreateInstance can use a constructor that is not public.
            Type type = typeof(ExceptionMapperBase).Assembly.GetType("Pribenia.Tortetec.Technique.Exceptions.Samples.ExceptionMapper", true);
            var mapper = (IErrorHandler)Activator.CreateInstance(type, true);
            Message fault = null;
            // The fault starts as null and ProvideFault fills it through the ref parameter.
            mapper.ProvideFault(exception, MessageVersion.Soap11, ref fault);
            Assert.True(mapper.HandleError(exception));
            return fault;
        }

        private static XElement Detail(Message message, out MessageFault fault)
        {
            Assert.True(message.IsFault);
            // int.MaxValue lifts the buffer limit, so a detail of any size can be read.
            fault = MessageFault.CreateFault(message, int.MaxValue);
            using (var reader = fault.GetReaderAtDetailContents())
            {
                reader.MoveToContent();
                // The first element of the detail is read whole, together with its children.
                return (XElement)XNode.ReadFrom(reader);
            }
        }

        private static string Membre(XElement detail, string nom)
        {
            // The members are FaultBase's: they stand in its contract namespace, whatever the fault's own.
            return (string)detail.Element(XName.Get(nom, "PRIBENIA.Model.FWKN"));
        }

        [Fact]
        public void Une_exception_du_framework_se_traduit_elle_meme_en_sa_faute()
        {
            var exception = new Pribenia.Telefi.Common.Exceptions.ExceptionTechnique("TEC_12", "Base indisponible", new TimeoutException("délai"));

            Message message = Traduire(exception);
            MessageFault fault;
            XElement detail = Detail(message, out fault);

            Assert.Equal(Pribenia.Telefi.Common.Exceptions.FaultTechnique.Action, message.Headers.Action);
            Assert.Equal("Receiver", fault.Code.Name);
            Assert.Equal("Base indisponible", fault.Reason.GetMatchingTranslation().Text);
            Assert.Equal("FaultTechnique", detail.Name.LocalName);
            Assert.Equal("Base indisponible", Membre(detail, "msg"));
            Assert.Equal("TEC_12", Membre(detail, "code"));
            Assert.Equal("TimeoutException", Membre(detail, "innerException"));
        }

        [Fact]
        public void Une_exception_inconnue_devient_une_faute_technique_nommant_son_type()
        {
            Message message = Traduire(new InvalidOperationException("état invalide"));
            MessageFault fault;
            XElement detail = Detail(message, out fault);

            // An unknown exception gets the technical fault's action, not one of its own.
            Assert.Equal("http://www.lender.example/faultTechnique", message.Headers.Action);
            Assert.Equal("état invalide", fault.Reason.GetMatchingTranslation().Text);
            Assert.Equal("état invalide", Membre(detail, "msg"));
            Assert.Equal("InvalidOperationException", Membre(detail, "innerException"));
        }
    }
}
