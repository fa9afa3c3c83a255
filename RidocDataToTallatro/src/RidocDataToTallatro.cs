/*
 * Console entry point that reads fourteen positional arguments, looks up connection settings from
 * SQL Server through AccessToRidoc.GetConnectInfo, lets the login arguments override the looked-up
 * credentials, and then runs one AccessToRidoc operation chosen by the work code. The same
 * instance serves the lookup and the operation and is disposed afterwards. The exit code is the
 * operation's result, the lookup's nonzero result if the lookup fails, or 998 when the argument
 * count is wrong.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace RidocDataToTallatro
{
    internal static class RidocDataToTallatro
    {
        /// <summary>
        /// インターフェースアプリケーションのThreadModelで、STAを指定します。
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            int ret = 0;

            // Any count other than exactly 14 skips all work, including the console log lines, and
            // returns 998.
            if (args.Length == 14)
            {
                AccessToRidoc instance = new AccessToRidoc();
                string workCode = args[0].Trim();
                string saveDirectory = args[1].Trim();//ドキュメントファイルの絶対パス
                string sqlServer = args[2].Trim();
                string sqlUser = args[3].Trim();
                string sqlPassword = args[4].Trim();
                string sqlDatabaseName = args[5].Trim();
                string ridocID = args[6].Trim();
                // Conversions.ToInteger and ToLong throw on non-numeric text, so a bad node level
                // or node number ends the program with an exception rather than an error code.
                int nodeLevel = Conversions.ToInteger(args[7].Trim());
                long nodeNo = Conversions.ToLong(args[8].Trim());
                string logDirectory = args[9].Trim();
                string sessionID = args[10].Trim();
                string searchWord = args[11].Trim();
                string loginUserName = args[12].Trim();
                string loginPassword = args[13].Trim();

                // All four fields start as empty strings before GetConnectInfo fills them through
                // the ref parameter.
                AccessToRidoc.ConnectInfo connectInfo = new AccessToRidoc.ConnectInfo();

                connectInfo.serverURL = string.Empty;
                connectInfo.userName = string.Empty;
                connectInfo.password = string.Empty;
                connectInfo.domainName = string.Empty;

                Console.WriteLine("PG Start " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                // Only a result of 0 lets the switch run; any other value skips every work code
                // and becomes the exit code.
                ret = instance.GetConnectInfo(sqlServer, sqlUser, sqlPassword, sqlDatabaseName, logDirectory, ref connectInfo);

                // A non-empty login argument replaces the value from the lookup, while an empty
                // one keeps it; the password below follows the same rule.
                if (loginUserName != "")
                {
                    connectInfo.userName = loginUserName;
                }

                if (loginPassword != "")
                {
                    connectInfo.password = loginPassword;
                }

                if (ret == 0)
                {
                    // A work code matching no case leaves ret at 0, so the program reports success
                    // without doing anything.
                    switch (workCode)
                    {
                        // Codes "0" and "3" differ only in the last flag, onlyFolder: "3" passes
                        // true, so documents are left out.
                        case "0"://ドキュメントをリドックサーバに登録するのみ
                            //ドキュメントをリドックサーバに登録し、SQLServerを更新
                            ret = instance.GetDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, saveDirectory, sqlServer,
                                sqlUser, sqlPassword, sqlDatabaseName, ridocID, nodeLevel,
                                nodeNo, logDirectory, false);
                            break;
                        // Codes "1" and "4" make the same call and differ only in the last flag,
                        // which is true here and false for "4".
                        case "1"://リドックに登録されているドキュメントをPDFで取得するのみ
                            //リドックに登録されているドキュメントをPDFで取得
                            ret = instance.GetPDFFile(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, saveDirectory, sqlServer,
                                sqlUser, sqlPassword, sqlDatabaseName, ridocID,
                                logDirectory, sessionID, true);
                            break;
                        // This is the only code that passes searchWord, and it passes the session
                        // ID together with the node level and node number.
                        case "2"://リドックに登録されている最大のサブドキュメントを返す
                            ret = instance.GetSearchedDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, saveDirectory, sqlServer,
                                sqlUser, sqlPassword, sqlDatabaseName, ridocID, nodeLevel,
                                nodeNo, logDirectory, searchWord, sessionID);
                            break;
                        case "3"://ドキュメントをリドックサーバに登録し、SQLServerを更新（文字コードを外字エディタで設定した文字コードに変換する）
                            //ドキュメントをリドックサーバに登録し、SQLServerを更新
                            ret = instance.GetDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, saveDirectory, sqlServer,
                                sqlUser, sqlPassword, sqlDatabaseName, ridocID, nodeLevel,
                                nodeNo, logDirectory, true);
                            break;
                        case "4"://リドックに登録されているドキュメントをPDFで取得するのみ
                            //リドックに登録されているドキュメントをPDFで取得
                            ret = instance.GetPDFFile(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, saveDirectory, sqlServer,
                                sqlUser, sqlPassword, sqlDatabaseName, ridocID,
                                logDirectory, sessionID, false);
                            break;
                    }
                }

                // The result is written to the console as well as returned, so it appears in the
                // output even when the lookup failed.
                Console.WriteLine("ret=" + ret + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                // Dispose runs after the switch whether or not the lookup succeeded, but it is
                // skipped if an earlier call throws.
                instance.Dispose();
                instance = null;
            }
            else
            {
                ret = 998;
            }

            return ret;
        }
    }
}
