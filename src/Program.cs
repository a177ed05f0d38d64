using System;
using System.Windows.Forms;

namespace FSCBridgeToQQCatalyst
{
    static class Program
    {
        /// <summary>
        /// Bridges the quote file named on the command line, logs each step and shows the outcome.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string FilePath = string.Empty;
            if (!Utils.GetInputArgs(ref FilePath))
            {
                MessageBox.Show("A quote file is needed: start the bridge with the path of a quote file.", Utils.MessageCaption());
                return;
            }

            string Outcome = string.Empty;
            MS_BridgeService Bridge = new MS_BridgeService(FilePath);
            Bridge.OnBridgeEvent += (sender, e) =>
            {
                Utils.AddLog(e.Message);
                Outcome = e.Message;
            };
            Bridge.Proceed();
            MessageBox.Show(Outcome, Utils.MessageCaption());
        }
    }
}
