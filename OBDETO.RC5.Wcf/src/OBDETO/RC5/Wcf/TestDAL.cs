/*
 * Runs a console test against one device over TCP/IP. It prints the layer version, connects,
 * requests settings, polls and prints the responses, then disconnects. Each response is written to
 * an XML file named by the current time and converted to an object for display. An error result
 * prints the error, waits for a key, stops the comms server and ends the process.
 */
using System;
using System.IO;
using System.Text;
using CYDENOR.Common;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.RC5.Wcf
{
    class TestDAL
    {
        public static void Start(uint devSerialN)
        {
            eRC5LocalConnTypes connType = eRC5LocalConnTypes.TCPIP;

            //disconnect if exists
            Common.RC5DAL.Disconnect(1, connType);

            //get dll version
            string s = RC5DAL.GetVersion();

            Console.WriteLine(Helper.Fill("DAL v{0}", s));

            //disconnect if exists
            Common.RC5DAL.Disconnect(devSerialN, connType);

            //open connection
            s = RC5DAL.Connect(devSerialN, connType, null, 10, 0, false, 0, null, null);
            //check errors
            ExitIfError(s);
            //read all responces
            ReadResponces();

            //requests

            //get settings
            s = RC5DAL.RequestDataAsync(devSerialN, connType, eRC5DataTypes.Settings);
            ExitIfError(s);
            ReadResponces(connType, devSerialN);

            //disconnect
            RC5DAL.Disconnect(devSerialN, connType);

            //message
            Console.WriteLine("press any key to exit...");
            Console.ReadKey();

            //stop comm serv
            Exit();
        }

        /// <summary>
        /// Stops the comms server with a 3 s wait and exits with code 0, so no code after a call to
        /// it runs.
        /// </summary>
        private static void Exit()
        {
            CommsSrv.Stop(3);
            Environment.Exit(0);
        }

        /// <summary>
        /// A response that is not an error is echoed, cut to its first 30 characters plus "..."
        /// when longer; a 100-character response prints 30 characters and the dots.
        /// </summary>
        private static void ExitIfError(string resp)
        {
            if (RC5DALHelper.IsErrorResult(resp))
            {
                PrintErrorResult(resp);
                Exit();
            }
            else
            {
                Console.WriteLine(resp.Length > 30 ? Helper.Fill("{0}...", resp.Substring(0, 30)) : resp);
            }
        }

        /// <summary>
        /// Waits for a key so the error stays visible before Exit ends the process.
        /// </summary>
        private static void PrintErrorResult(string s)
        {
            var o = Helper.DeserializeFromString<RC5ErrorResult>(s);
            Console.WriteLine(Helper.Fill("Error: {0}", o));
            Console.WriteLine("press any key to exit...");
            Console.ReadKey();
        }

        /// <summary>
        /// Polls 50 times at 200 ms, about 10 s in all, and prints a dot for each empty read. Each
        /// response that is not empty is checked, saved and printed.
        /// </summary>
        private static void ReadResponces()
        {
            for (int i = 0; i < 50; i++)
            {
                string s = RC5DAL.ReadResponse(null);
                if (!Helper.IsEmpty(s))
                {
                    //check errors
                    if (RC5DALHelper.IsErrorResult(s))
                    {
                        // ExitIfError ends the process on an error result, so the save below runs
                        // only for responses that are not errors.
                        ExitIfError(s);
                    }

                    //save to file
                    string fn = Path.Combine(@"c:\Temp\1", Helper.Fill("{0}.xml", DateTime.Now.ToString("dd.MM.yyyy HH_mm_ss.ff")));
                    // Each file is named by the read time down to hundredths of a second. The
                    // folder must already exist, or WriteAllText throws.
                    File.WriteAllText(fn, s, Encoding.UTF8);

                    //test: responces cast 
                    var o = RC5DALHelper.ResponseToObj(s);
                    if (o is RC5SrvNotifyArray)
                    {
                        Console.WriteLine(Helper.To<RC5SrvNotifyArray>(o));
                    }
                    else
                    {
                        Console.WriteLine(o);
                    }
                }
                else
                {
                    Console.Write('.');
                }
                System.Threading.Thread.Sleep(200); // wait response
            }
        }

        /// <summary>
        /// Polls the same way as the other overload, but a change-log response also triggers a
        /// request for the next part of the log.
        /// </summary>
        private static void ReadResponces(eRC5LocalConnTypes connType, uint devSerialN)
        {
            for (int i = 0; i < 50; i++)
            {
                string s = RC5DAL.ReadResponse(null);
                if (!Helper.IsEmpty(s))
                {
                    //check errors
                    if (RC5DALHelper.IsErrorResult(s))
                    {
                        ExitIfError(s);
                    }

                    //save to file
                    string fn = Path.Combine(@"c:\Temp\1", Helper.Fill("{0}.xml", DateTime.Now.ToString("dd.MM.yyyy HH_mm_ss.ff")));
                    File.WriteAllText(fn, s, Encoding.UTF8);

                    //test: responces cast 
                    object obj = RC5DALHelper.ResponseToObj(s);
                    if (obj is RC5SrvNotifyArray)
                    {
                        Console.WriteLine(Helper.To<RC5SrvNotifyArray>(obj));
                    }
                    else if (obj is OBDETO.RC5.Logs.RC5ChangeLog)
                    {
                        Console.WriteLine(Helper.To<OBDETO.RC5.Logs.RC5ChangeLog>(obj));

                        //if there are more records request next part
                        var dt = obj as OBDETO.Data.IJournal;
                        // A change log that has a last record time asks the layer again, starting
                        // from its last record id and that time. The answer arrives in a later
                        // poll of this same loop, so further parts are read only while polls
                        // remain.
                        if (dt != null && dt.LastRecordTime != null)
                        {
                            RC5DAL.RequestLogAsync(devSerialN, connType, eRC5LogTypes.ChangeLog, (int)dt.LastRecordId, dt.LastRecordTime.Value);
                        }
                    }
                    else
                    {
                        Console.WriteLine(obj);
                    }
                }
                else
                {
                    Console.Write('.');
                }
                System.Threading.Thread.Sleep(200); // wait response
            }
        }
    }
}
