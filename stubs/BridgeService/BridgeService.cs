// A plain stand-in for the agency system's WCF bridge service, which is another company's server.
// It hosts IBridgeFromCatalyst on BasicHttpBinding so that the bridge can run here:
//   mono BridgeService.exe ADDRESS VENDORID VENDORPASSWORD
// BridgetoCatalyst keeps each accepted text as a numbered file in the folder Received beside the exe.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using FSCBridgeToQQCatalyst.QQCatalystBridge;

namespace BridgeService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BridgeService : IBridgeFromCatalyst
    {
        private readonly Uri Address;
        private readonly string Folder, VendorId, VendorPassword;

        public BridgeService(Uri Address, string Folder, string VendorId, string VendorPassword)
        {
            this.Address = Address;
            this.Folder = Folder;
            this.VendorId = VendorId;
            this.VendorPassword = VendorPassword;
        }

        /// <summary>
        /// Opens the service at its address.
        /// </summary>
        public ServiceHost Open()
        {
            ServiceHost Host = new ServiceHost(this);
            Host.AddServiceEndpoint(typeof(IBridgeFromCatalyst), new BasicHttpBinding(), Address);
            Host.Open();
            return Host;
        }

        /// <summary>
        /// Keeps bridgeData as the next numbered file and answers the record's address.
        /// </summary>
        public string BridgetoCatalyst(string bridgeCode, string bridgeData, string VendorId, string VendorPassword)
        {
            if (VendorId != this.VendorId || VendorPassword != this.VendorPassword)
                throw new FaultException<ErrorDetail>(new ErrorDetail { ErrorMessage = "Unknown vendor id or password." }, "Refused");

            Directory.CreateDirectory(Folder);
            int Number = Directory.GetFiles(Folder).Length + 1;
            File.WriteAllText(Path.Combine(Folder, Number + ".txt"), bridgeData);
            return string.Format("{0}/{1}/{2}", Address.AbsoluteUri.TrimEnd('/'), bridgeCode, Number);
        }

        public QQBridgeResponse BridgePolicy(string bridgeCode, string bridgeData)
        {
            throw new NotSupportedException();
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            throw new NotSupportedException();
        }

        static void Main(string[] args)
        {
            string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Received");
            new BridgeService(new Uri(args[0]), Folder, args[1], args[2]).Open();
            Console.WriteLine("Bridge service stand-in listening at {0}, keeping files in {1}", args[0], Folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
