/*
 * Sample concrete attribute that plugs ExceptionMapper into the dispatch behavior; each read of
 * MapperException creates a new mapper.
 */
using Pribenia.Tortetec.Technique;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples 
{
    class ExceptionMappingBehaviorAttribute : ExceptionMappingBehaviorAttributeBase 
    {
        public override ExceptionMapperBase MapperException { get { return new ExceptionMapper(); } }
    }
}
