using System;
using System.Configuration;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using FSCBridgeToQQCatalyst.QQCatalystBridge;


namespace FSCBridgeToQQCatalyst
{
    /// <summary>
    /// Handlers get the sender and the event data for each step a bridge thread reports.
    /// </summary>
    public delegate void BridgeEvent(object sender, BridgeEventArgs e);

    public interface IBridgeThread
    {
        /// <summary>
        /// Runs the bridge work; progress is reported through OnBridgeEvent.
        /// </summary>
        void Proceed();

        event BridgeEvent OnBridgeEvent;
    }

    /// <summary>
    /// The event data of one step: the step's message.
    /// </summary>
    public class BridgeEventArgs : EventArgs
    {
        public BridgeEventArgs(string Message)
        {
            this.Message = Message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// Bridges one quote file to the agency system's bridge service, whose endpoint and vendor
    /// credentials are read from App.config. The last step reported is the outcome.
    /// </summary>
    public class MS_BridgeService : IBridgeThread
    {
        private readonly string FilePath;

        public event BridgeEvent OnBridgeEvent;

        public MS_BridgeService(string FilePath)
        {
            this.FilePath = FilePath;
        }

        /// <summary>
        /// Reads the file's LOB and client name and sends its text to the bridge service.
        /// </summary>
        public void Proceed()
        {
            string LOB, ClientName;
            Utils.GetLOBClientName(FilePath, out LOB, out ClientName);
            Report(string.Format("Quote file {0}: client name '{1}', LOB '{2}'", FilePath, ClientName, LOB));
            if (LOB == string.Empty)
            {
                Report("The file is missing or is not a quote export, so it cannot be bridged.");
                return;
            }

            ChannelFactory<IBridgeFromCatalyst> Factory = new ChannelFactory<IBridgeFromCatalyst>("*");
            try
            {
                Report("Sending the file to the bridge service at " + Factory.Endpoint.Address);
                string Answer = Factory.CreateChannel().BridgetoCatalyst(LOB, File.ReadAllText(FilePath),
                    ConfigurationManager.AppSettings["VendorId"], ConfigurationManager.AppSettings["VendorPassword"]);
                Report("The bridge service answered: " + Answer);
            }
            catch (FaultException<ErrorDetail> ex)
            {
                Report("The bridge service refused the file: " + ex.Detail.ErrorMessage);
            }
            catch (Exception ex)
            {
                Report("The file could not be bridged: " + ex.Message);
            }
            finally
            {
                Factory.Abort();
            }
        }

        private void Report(string Message)
        {
            if (OnBridgeEvent != null)
                OnBridgeEvent(this, new BridgeEventArgs(Message));
        }
    }



}
