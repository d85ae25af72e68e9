/*
 * Tests plug-in finding and building, the mapping of data-service exceptions, and the wrappers
 * that hand plug-ins stored entries, the signed-in user and record fields. The nested classes at
 * the end take the host's and plug-ins' parts. TestFinder returns a given list, TestBuilder makes
 * TestControllers that remember their plug-in, and the plug-ins and TestViewContainer append to
 * one shared steps list, so the order of Initialize and AddPluginView calls can be checked.
 */
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Security.Common;
using OblaVo.CommonInterfaces;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;
using QPulseDataServices.Contracts.Data;
using QPulseDataServices.Contracts.Fault;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Xunit;

namespace OblaVo.QPulse.Windows.Extensibility.Tests
{
    /// <summary>
    /// One test a job of the library. They share one class, so xunit runs them one at a time and
    /// the user signed in through the IdentityUtils stand-in is not changed under another test.
    /// </summary>
    public class ExtensibilityTests
    {
        #region Plug-ins

        [Fact]
        public void FinderComposesEveryPluginExportedFromTheFolder ()
        {
            // A new GUID-named temp folder keeps runs apart. Only the test assembly is copied in,
            // so the test expects just its two exported classes.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string assembly = typeof(FirstPlugin).Assembly.Location;
            Directory.CreateDirectory(folder);
            File.Copy(assembly, Path.Combine(folder, Path.GetFileName(assembly)));

            var found = new QPulsePluginFinder(folder).GetPlugins().Select(plugin => plugin.GetType().Name);

            // Composition order is not part of the check, so the names are sorted before
            // comparing.
            Assert.Equal(new[] { "FirstPlugin", "SecondPlugin" }, found.OrderBy(name => name));
            // A folder that does not exist is expected to give an empty list rather than an
            // exception.
            Assert.Empty(new QPulsePluginFinder(Path.Combine(folder, "missing")).GetPlugins());
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BuilderInitialisesEachPluginWithItsControllerBeforeAddingItsView ()
        {
            // This one list is shared by both plug-ins and the view container, and records each
            // call as (step, plug-in, controller) in call order.
            var steps = new List<(string, IQPulsePlugin, IQPulsePluginController)>();
            var first = new FirstPlugin { Steps = steps };
            var second = new SecondPlugin { Steps = steps };

            var controllers = new TestBuilder(new List<IQPulsePlugin> { first, second }, steps).BuildPlugins();

            // Controllers come back in the finder's order, each created for its own plug-in.
            Assert.Equal(new IQPulsePlugin[] { first, second }, controllers.Select(controller => ((TestController)controller).Plugin));
            // Each plug-in must be initialised and then have its view added before the next
            // plug-in starts, and both calls get the controller that is returned for it.
            Assert.Equal(new[] { ("init", (IQPulsePlugin)first, controllers[0]), ("view", first, controllers[0]),
                ("init", second, controllers[1]), ("view", second, controllers[1]) }, steps);

            steps.Clear();
            // A finder returning null is expected to give an empty result and no calls at all.
            Assert.Empty(new TestBuilder(null, steps).BuildPlugins());
            Assert.Empty(steps);
        }

        #endregion

        #region Data for plug-ins

        [Theory]
        [InlineData("EndpointNotFound", DataServiceErrorMessages.SDataServiceEndpointNotFoundError)]
        [InlineData("InvalidParameter", DataServiceErrorMessages.SDataServiceParameterInvalidParameter)]
        [InlineData("InvalidParameterType", DataServiceErrorMessages.SDataServiceParameterInvalidParameter)]
        [InlineData("Unhandled", DataServiceErrorMessages.SDataServiceUnhandledError)]
        [InlineData("Communication", DataServiceErrorMessages.SDataServiceConnectionUnhandledError)]
        public void MapperGivesOneMessageForEachKindOfFailure (string failure, string expectedMessage)
        {
            // EndpointNotFound and Communication name exception types. The other cases parse the
            // failure name as a ServiceFaultCode inside a typed fault. EndpointNotFoundException
            // and FaultException both derive from CommunicationException, so the mapper has to
            // tell the more specific types apart.
            Exception original = failure == "EndpointNotFound" ? new EndpointNotFoundException("no endpoint")
                : failure == "Communication" ? new CommunicationException("connection lost")
                : new FaultException<ServiceFault>(new ServiceFault { FaultCode = Enum.Parse<ServiceFaultCode>(failure) });

            PluginDataStorageException mapped = DataStorageExceptionMapper.MapException(original);

            Assert.Equal(expectedMessage, mapped.Message);
            // The very same exception instance must be kept as the inner exception.
            Assert.Same(original, mapped.InnerException);
        }

        [Fact]
        public void EntryHandsThePluginTheStoredValuesUnderItsNames ()
        {
            var stored = new IntegrationDataStorageEntry { IntegrationID = Guid.NewGuid(), ReferenceID = "ref-1",
                ExternalReferenceID = "ext-1", Value = new byte[] { 1, 2 } };

            IQPulsePluginDataStorageEntry entry = new DataStorageEntryDto(stored);

            // The members change names: IntegrationID becomes PluginId, and ReferenceID and
            // ExternalReferenceID drop to Id.
            Assert.Equal((stored.IntegrationID, "ref-1", "ext-1"), (entry.PluginId, entry.ReferenceId, entry.ExternalReferenceId));
            // Assert.Same requires the stored byte array itself, not a copy.
            Assert.Same(stored.Value, entry.ValueData);
        }

        [Theory]
        [InlineData("ad-user", AuthenticationMode.ActiveDirectory, QPulseAuthenticationType.ActiveDirectory)]
        [InlineData("own-user", AuthenticationMode.ApplicationAccount, QPulseAuthenticationType.QPulseAccount)]
        public void UserIdentityReportsWhoSignedInAndHow (string userName, AuthenticationMode mode, QPulseAuthenticationType expected)
        {
            // Sets the static signed-in user that QPulsePluginUserIdentity reads.
            IdentityUtils.SignIn(userName, new ConnectionInfo { AuthenticationMode = mode });

            IQPulsePluginUserIdentity identity = new QPulsePluginUserIdentity();

            Assert.Equal(userName, identity.Username);
            // ApplicationAccount maps to QPulseAccount, while ActiveDirectory keeps its name.
            Assert.Equal(expected, identity.AuthenticationType);
        }

        [Fact]
        public void QueryableDtoReturnsTheRecordsValueForTheFieldAsked ()
        {
            // TestRecord is a dictionary, so the wrapper's result is whatever the record holds
            // under that key.
            IQPulseQueryableDto record = new QPulseQueryableDto(new TestRecord { { "Title", "Audit" }, { "Number", 7 } });

            Assert.Equal("Audit", record.GetFieldValue("Title"));
            // The int comes back boxed as object, and Assert.Equal compares it with 7 by value.
            Assert.Equal(7, record.GetFieldValue("Number"));
        }

        #endregion

        #region The host's and plug-ins' parts

        /// <summary>
        /// Steps is set only in the builder test. Instances that MEF creates in the finder test
        /// leave it null, so Initialize would throw on them.
        /// </summary>
        public abstract class TestPlugin : IQPulsePlugin
        {
            public List<(string, IQPulsePlugin, IQPulsePluginController)> Steps { get; set; }

            public void Initialize (IQPulsePluginController controller)
            {
                Steps.Add(("init", this, controller));
            }
        }

        /// <summary>
        /// Exported so that the finder test's MEF composition finds it in the copied assembly.
        /// </summary>
        [Export(typeof(IQPulsePlugin))]
        public class FirstPlugin : TestPlugin
        {
        }

        [Export(typeof(IQPulsePlugin))]
        public class SecondPlugin : TestPlugin
        {
        }

        /// <summary>
        /// Remembers the plug-in it was created for, which lets the test match controllers to
        /// plug-ins.
        /// </summary>
        private class TestController : IQPulsePluginController
        {
            public IQPulsePlugin Plugin { get; set; }
        }

        private class TestBuilder : QPulsePluginBuilder
        {
            public TestBuilder (List<IQPulsePlugin> plugins, List<(string, IQPulsePlugin, IQPulsePluginController)> steps)
                : base(new TestFinder { Plugins = plugins }, new TestViewContainer { Steps = steps })
            {
            }

            public override IQPulsePluginController CreatePluginController (IQPulsePlugin plugin)
            {
                return new TestController { Plugin = plugin };
            }
        }

        /// <summary>
        /// Returns exactly the list it was given, null included, which lets the builder's null case
        /// be tested.
        /// </summary>
        private class TestFinder : IQPulsePluginFinder
        {
            public List<IQPulsePlugin> Plugins { get; set; }

            public List<IQPulsePlugin> GetPlugins ()
            {
                return Plugins;
            }
        }

        /// <summary>
        /// Appends to the same list as the plug-ins, so views and initialisations interleave in one
        /// record.
        /// </summary>
        private class TestViewContainer : IQPulsePluginViewContainer
        {
            public List<(string, IQPulsePlugin, IQPulsePluginController)> Steps { get; set; }

            public void AddPluginView (IQPulsePlugin plugin, IQPulsePluginController controller)
            {
                Steps.Add(("view", plugin, controller));
            }
        }

        private class TestRecord : Dictionary<string, object>, IQPulseDto
        {
            public object GetFieldValue (string fieldName)
            {
                // The dictionary indexer throws KeyNotFoundException for a field that is not
                // present.
                return this[fieldName];
            }
        }

        #endregion
    }
}
