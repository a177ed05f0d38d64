using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace FSCBridgeToQQCatalyst
{
    class Utils
    {
        /// <summary>
        /// Whis Function is used for Extracting word at a particular occurance of a speciified character
        /// It extracts the required word from the beginning of the input string
        /// </summary>
        /// <param name="j">
        /// Occurance at which word will be extracted
        /// </param>
        /// <param name="param">
        /// the input string
        /// </param>
        /// <param name="ch">
        /// specified char in the input string
        /// </param>
        /// <returns></returns>
        public static string ExtractWord(int j, string param, char ch)
        {

            try
            {
                int count = j;
                int index = 0;

                while (index < param.Length)
                {
                    if (param[index] == ch)
                    {
                        count -= 1;
                    }

                    // The count is checked after every character, so j of 0 or less never reaches
                    // zero at a match and the result is empty; for "a,b,c" with ch ',' and j 2 the
                    // loop stops at index 3 and returns "a,b".
                    if (count == 0)
                    {
                        return param.Substring(0, index);
                    }

                    index += 1;
                }



              
            }
            catch (Exception ex)
            {
                
            }
            // Reached when the string has fewer than j occurrences of ch, or when param is null
            // and Length throws.
            return string.Empty;
        }


        /// <summary>
        /// Get Input parameters from the command line arguments
        /// </summary>
        /// <param name="FilePath">File Path</param>
        /// <returns></returns>
        public static bool GetInputArgs(ref string FilePath)
        {
            // Element 0 is the program path, so only the first real argument is read and any
            // others are ignored.
            int argCount = Environment.GetCommandLineArgs().GetLength(0);

            string s = "";
            if (argCount > 1)
                s = Environment.GetCommandLineArgs()[1];

            
            // The raw argument is logged before it is checked, so an empty line is written when no
            // argument was given.
            AddLog(s);
            try
            {
                if (s != "")
                {
                    FilePath = s;
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
               
                AddLog(ex.Message);

                return false;
            }
        }



        /// <summary>
        /// This function adds the log in the log file
        /// </summary>
        /// <param name="s"></param>
        public static void AddLog(string s)
        {

            // The log sits beside the executable, so writing it needs write access to the install
            // folder.
            String logPath = ReturnInstalledPath() + @"\BridgeLog.log";
            StreamWriter log;
            // Every call opens and closes the file, so each log line is flushed at once but costs
            // a file open.
            log = CreateLogFile(logPath);

            log.WriteLine(s);
            log.Close();
        }
        /// <summary>
        /// This funtion return the Product name
        /// </summary>
        /// <returns></returns>
        public static String AppName()
        {

            return "FSC Bridge to QQ Catalyst";
        }



        /// <summary>
        /// This function return the product name as a Title for the messages/notifications
        /// </summary>
        /// <returns></returns>
        public static string MessageCaption()
        {
            return Utils.AppName();
        }
        /// <summary>
        /// Get the product version
        /// </summary>
        /// <returns></returns>
        public static string VersionNo()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            return " v" + version.ToString();
        }
        /// <summary>
        /// This funtion returns the startup path i.e. where the assemblies are running from
        /// </summary>
        /// <returns></returns>
        public static string ReturnInstalledPath()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// Create/Open log file
        /// </summary>
        /// <param name="LogPath"></param>
        /// <returns></returns>
        public static StreamWriter CreateLogFile(string LogPath)
        {
            StreamWriter log;
            if (File.Exists(LogPath))
                log = File.AppendText(LogPath);
            else
                log = File.CreateText(LogPath);

            return log;
        }

        /// <summary>
        /// Assembly Version
        /// </summary>
        /// <returns></returns>
        public static string GetAppVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Function to get LOB and ClientName from File
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="LOB"></param>
        /// <param name="ClientName"></param>
        internal static void GetLOBClientName(string FilePath, out string LOB, out string ClientName)
        {
            try
            {
                int i = 0;
                string FileData = string.Empty;
                LOB = string.Empty;
                ClientName = string.Empty;

                if (File.Exists(FilePath))
                {
                    // Disposed when this block is left, also when a line throws.
                    using StreamReader Reader = new StreamReader(FilePath);

                    //read file
                    while (!Reader.EndOfStream && i < 3)
                    {

                        FileData = Reader.ReadLine();

                        string[] Fields = FileData.Split(new char[] { ',' });


                        // Line index 1 is handled in case 1, index 2 in case 2, and index 0 falls
                        // to default.
                        switch (i)
                        {


                            case 1:
                                // A client name already taken from the first line wins over the
                                // one on the second line.
                                if (string.IsNullOrEmpty(ClientName))
                                    ClientName = Fields[3].Substring(1, Fields[3].Length - 2);
                               
                                i++;
                                break;



                            case 2:


                                // Field 0 is compared unquoted here, unlike the first line; any
                                // value other than "2" counts as home.
                                if (Fields[0] == "2")
                                {
                                    LOB = "AUTO";
                                }
                                else
                                {
                                    LOB = "HOME";
                                }


                                i++;
                                break;

                            default:
                                if (i == 0)
                                {
                                    //First Line---only for production files
                                    if (Fields[0].Substring(1, Fields[0].Length - 2) == "1")
                                    {
                                        //This is the main file.
                                        ClientName = Fields[3].Substring(1, Fields[3].Length - 2);
                                    }
                                }
                                i++;
                                break;

                        }

                    }

                    Reader.Close();
                }
                else
                    throw new ArgumentException(string.Format("File does not exist {0}", FilePath));

            }
            catch (Exception ex)
            {

                // Every failure, including a missing file, is only logged and leaves both outputs
                // empty, so callers must test for empty rather than catch.
                AddLog(ex.Message);

                LOB = string.Empty;
                ClientName = string.Empty;

            }
        }
    }
}
