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

            if (args.Length == 14)
            {
                AccessToRidoc instance = new AccessToRidoc();
                string workCode = args[0].Trim();
                string absoluteFilePath = args[1].Trim();//ドキュメントファイルの絶対パス
                string connction = args[2].Trim();
                string updateColumnName = args[3].Trim();
                string updateColumnData = args[4].Trim();
                string ridocRegistTable = args[5].Trim();
                string subDocumentID = args[6].Trim();
                // Conversions.ToInteger throws on non-numeric text. Such an exception is not
                // caught here, so the process ends without a status code.
                int maxCount = Conversions.ToInteger(args[7].Trim());
                long documentID = Conversions.ToLong(args[8].Trim());
                string updateInfo = args[9].Trim();
                string megaUpdFilter = args[10].Trim();
                string megaUpdValue = args[11].Trim();
                string loginUserName = args[12].Trim();
                string loginPassword = args[13].Trim();

                AccessToRidoc.ConnectInfo connectInfo = new AccessToRidoc.ConnectInfo();

                // These fields start empty so that any field GetConnectInfo does not set is still
                // an empty string.
                connectInfo.serverURL = string.Empty;
                connectInfo.userName = string.Empty;
                connectInfo.password = string.Empty;
                connectInfo.domainName = string.Empty;

                Console.WriteLine("PG Start " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                ret = instance.GetConnectInfo(connction, updateColumnName, updateColumnData, ridocRegistTable, updateInfo, ref connectInfo);

                // Non-empty login arguments override the user name and password read by
                // GetConnectInfo, but only after that call, so GetConnectInfo itself never sees
                // them. An empty argument keeps the stored value.
                if (loginUserName != "")
                {
                    connectInfo.userName = loginUserName;
                }

                if (loginPassword != "")
                {
                    connectInfo.password = loginPassword;
                }

                // A non-zero result from GetConnectInfo skips every task, and that code becomes
                // the exit status.
                if (ret == 0)
                {
                    // An unknown work code matches no case, so ret stays 0 from GetConnectInfo and
                    // the run reports success without doing anything.
                    switch (workCode)
                    {
                        // Codes "0" and "3" differ only in the last flag. "3" passes true, which
                        // the case comment ties to converting character codes to those set in the
                        // external character editor.
                        case "0"://ドキュメントをリドックサーバに登録するのみ
                            //ドキュメントをリドックサーバに登録し、SQLServerを更新
                            ret = instance.GetDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, absoluteFilePath, connction,
                                updateColumnName, updateColumnData, ridocRegistTable, subDocumentID, maxCount,
                                documentID, updateInfo, false);
                            break;
                        // Codes "1" and "4" differ only in the last flag passed to GetPDFFile,
                        // true here and false for "4".
                        case "1"://リドックに登録されているドキュメントをPDFで取得するのみ
                            //リドックに登録されているドキュメントをPDFで取得
                            ret = instance.GetPDFFile(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, absoluteFilePath, connction,
                                updateColumnName, updateColumnData, ridocRegistTable, subDocumentID,
                                updateInfo, megaUpdFilter, true);
                            break;
                        case "2"://リドックに登録されている最大のサブドキュメントを返す
                            ret = instance.GetSearchedDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, absoluteFilePath, connction,
                                updateColumnName, updateColumnData, ridocRegistTable, subDocumentID, maxCount,
                                documentID, updateInfo, megaUpdValue, megaUpdFilter);
                            break;
                        case "3"://ドキュメントをリドックサーバに登録し、SQLServerを更新（文字コードを外字エディタで設定した文字コードに変換する）
                            //ドキュメントをリドックサーバに登録し、SQLServerを更新
                            ret = instance.GetDocAndUpdateSQLServer(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, absoluteFilePath, connction,
                                updateColumnName, updateColumnData, ridocRegistTable, subDocumentID, maxCount,
                                documentID, updateInfo, true);
                            break;
                        case "4"://リドックに登録されているドキュメントをPDFで取得するのみ
                            //リドックに登録されているドキュメントをPDFで取得
                            ret = instance.GetPDFFile(connectInfo.serverURL, connectInfo.userName,
                                connectInfo.password, connectInfo.domainName, absoluteFilePath, connction,
                                updateColumnName, updateColumnData, ridocRegistTable, subDocumentID,
                                updateInfo, megaUpdFilter, false);
                            break;
                    }
                }

                Console.WriteLine("ret=" + ret + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                instance.Dispose();
                instance = null;
            }
            else
            {
                // Any argument count other than exactly 14 skips all work, and the process returns
                // 998 without printing anything.
                ret = 998;
            }

            return ret;
        }
    }
}
