/*
 * Data contracts for passing a list of service endpoints, each described by an IP and a URL.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Tortetec.Technique.Logging.Log4net;
namespace Pribenia.Telefi.Bo.Application
{
    [DataContract]
    public class WcfEndpointInfo
    {
        [DataMember]
        public string Ip { get; set; }
        [DataMember]
        public string Url { get; set; }
    }
    [DataContract]
    public class WcfInfos
    {
        [DataMember]
        public List<WcfEndpointInfo> EndpointsInfos { get; set; }
    }
}
