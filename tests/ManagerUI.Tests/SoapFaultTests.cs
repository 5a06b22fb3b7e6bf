using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Xml;
using CommandPattern;
using DatatypeExtensions;
using WebServiceClient;
using Xunit;

namespace ManagerUI.Tests
{
    public class SoapFaultTests
    {
        class FailingCommand : Command
        {
        }

        class FailingHandler : ICommandHandler<FailingCommand>
        {
            public Exception Error;

            public bool Handle(FailingCommand command)
            {
                if (Error != null) throw Error;
                return true;
            }
        }

        static SoapException Fault(string text, string actor)
        {
            return new SoapException(text, SoapException.ServerFaultCode, actor);
        }

        [Fact]
        public void AFaultBecomesAWarningCarryingTheServersExceptionAndText()
        {
            var handler = new FailingHandler { Error = Fault("Licence not found ---> at Service1.BindLicenceCommand", "ArgumentException") };
            var result = new SoapExceptionToWarningHandler<FailingCommand>(handler, new DefaultSoapExceptionConverter()).Handle(new FailingCommand());

            Assert.False(result.Value);
            var warning = Assert.Single(result.Warnings);
            Assert.Equal(typeof(ArgumentException), warning.ExceptionType);
            Assert.Equal("Licence not found", warning.Message);

            var back = warning.Serialize().Deserialize<Warning>().ToException();
            Assert.IsType<ArgumentException>(back);
            Assert.Equal("Licence not found", back.Message);
        }

        [Fact]
        public void WithoutAFaultTheCommandsResultPassesThrough()
        {
            var result = new SoapExceptionToWarningHandler<FailingCommand>(new FailingHandler(), new DefaultSoapExceptionConverter()).Handle(new FailingCommand());

            Assert.True(result.Value);
            Assert.Null(result.Warnings);
        }

        [Fact]
        public void TheConverterReadsTheTextAfterTheSoapHeader()
        {
            var ex = new DefaultSoapExceptionConverter().Convert(
                Fault(SoapExceptionConverter.SoapExceptionHeader + "Session expired ---> TimeoutException", "TimeoutException"));

            Assert.IsType<TimeoutException>(ex);
            Assert.Equal("Session expired", ex.Message);

            // The actor "Exception" also stands in the header's "SoapException".
            ex = new DefaultSoapExceptionConverter().Convert(
                Fault(SoapExceptionConverter.SoapExceptionHeader + "Session expired ---> Exception", "Exception"));
            Assert.Equal("Session expired", ex.Message);
        }

        [Fact]
        public void TheConverterRefusesUnknownActorsAndFormats()
        {
            var converter = new DefaultSoapExceptionConverter();

            Assert.Throws<ApplicationException>(() => converter.Convert(Fault("x ---> y", "NoSuchException")));
            Assert.Throws<ArgumentException>(() => converter.Convert(Fault("no delimiter", "Exception")));
        }

        [Fact]
        public void AWarningNamingANonExceptionTypeBecomesAnApplicationException()
        {
            var xml = new Warning("first").Serialize().Replace(typeof(ApplicationException).AssemblyQualifiedName, typeof(string).AssemblyQualifiedName);
            var warning = xml.Deserialize<Warning>();

            Assert.Equal(typeof(ApplicationException), warning.ExceptionType);
            Assert.IsType<ApplicationException>(warning.ToException());

            var unknown = xml.Replace(typeof(string).AssemblyQualifiedName, "No.Such.Exception, NoSuchAssembly").Deserialize<Warning>();
            Assert.Null(unknown.ExceptionType);
            Assert.IsType<ApplicationException>(unknown.ToException());
        }
    }
}
