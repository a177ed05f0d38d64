/*
 * Drives MS_BridgeService end to end. Bridge opens a BridgeService host at the App.config client
 * address, runs the bridge, then closes the host, while Steps only runs the bridge and gathers
 * each OnBridgeEvent message in order. Tests check the first and last messages and the host's
 * Folder, which the service creates only when it keeps a text, so an absent folder means nothing
 * was sent.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using FSCBridgeToQQCatalyst.QQCatalystBridge;
using Xunit;

namespace FSCBridgeToQQCatalyst.Tests
{
    /// <summary>
    /// Runs MS_BridgeService against the service stand-in opened at the address App.config names.
    /// </summary>
    public class BridgeTests
    {
        /// <summary>
        /// The first field "1" takes the client from line one, and the unquoted 2 opening line
        /// three gives LOB AUTO.
        /// </summary>
        private const string Quote = "\"1\",\"a\",\"b\",\"Jane Doe\"\n\"0\",\"a\",\"b\",\"Other\"\n2,x\n";
        /// <summary>
        /// Each test instance gets a fresh Guid path, so the service numbers its first kept file 1.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        private List<string> Bridge(string FilePath, string VendorPassword)
        {
            // The "*" name takes the configured client endpoint, so host and client share one
            // address.
            Uri Address = new ChannelFactory<IBridgeFromCatalyst>("*").Endpoint.Address.Uri;
            ServiceHost Host = new BridgeService.BridgeService(Address, Folder,
                ConfigurationManager.AppSettings["VendorId"], VendorPassword).Open();
            try
            {
                return Steps(FilePath);
            }
            finally
            {
                // Closing in finally frees the address for the next test even when the bridge
                // throws.
                Host.Close();
            }
        }

        private static List<string> Steps(string FilePath)
        {
            List<string> Reported = new List<string>();
            MS_BridgeService Service = new MS_BridgeService(FilePath);
            Service.OnBridgeEvent += (sender, e) => Reported.Add(e.Message);
            Service.Proceed();
            return Reported;
        }

        [Fact]
        public void QuoteFileReachesTheServiceAndItsAnswerIsTheLastStep()
        {
            string FilePath = UtilsTests.WriteQuote(Quote);
            List<string> Reported = Bridge(FilePath, ConfigurationManager.AppSettings["VendorPassword"]);

            Assert.Contains("client name 'Jane Doe', LOB 'AUTO'", Reported[0]);
            Assert.EndsWith("/AUTO/1", Reported[Reported.Count - 1]);
            Assert.Equal(Quote, File.ReadAllText(Path.Combine(Folder, "1.txt")));
        }

        [Fact]
        public void RefusedCredentialsReportTheFaultAndNothingIsKept()
        {
            List<string> Reported = Bridge(UtilsTests.WriteQuote(Quote), "wrong");

            Assert.EndsWith("Unknown vendor id or password.", Reported[Reported.Count - 1]);
            // The service refuses before creating its folder.
            Assert.False(Directory.Exists(Folder));
        }

        [Fact]
        public void FileThatIsNotAQuoteExportIsReportedAndNotSent()
        {
            List<string> Reported = Bridge(UtilsTests.WriteQuote("just,some,text\n"), ConfigurationManager.AppSettings["VendorPassword"]);

            Assert.Contains("not a quote export", Reported[Reported.Count - 1]);
            Assert.False(Directory.Exists(Folder));
        }

        [Fact]
        public void UnreachableServiceIsReportedNotThrown()
        {
            // No host is opened here, so the call fails and the failure must come back as the last
            // message.
            List<string> Reported = Steps(UtilsTests.WriteQuote(Quote));

            Assert.StartsWith("The file could not be bridged: ", Reported[Reported.Count - 1]);
        }
    }
}
