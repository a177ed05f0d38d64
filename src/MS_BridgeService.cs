using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;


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



}
