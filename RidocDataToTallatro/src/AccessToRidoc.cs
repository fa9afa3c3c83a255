/*
 * Copies a document cabinet's folder tree, the PDF sections of one document and full-text search
 * hits into SQL Server tables, with one public method per job. Each public method first connects
 * the shared RsnSystem to a cabinet if no cabinet is held yet, gathers its results into member
 * lists, then hands them to a protected update method. Each update method opens its own
 * SqlConnection, deletes the rows being replaced and inserts the new ones in batches inside one
 * transaction. AnalizeFolder numbers every folder and every PDF-bearing document with a running
 * counter, so each row can point at its parent row. Each SQL statement is written to a Shift_JIS
 * log file before it runs, and GetConnectInfo can be called first to read the cabinet login from a
 * control table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

using jp.co.ralvirix.ridoc.smartnavi;
using jp.co.ralvirix.ridoc.smartnavi.model;

namespace RidocDataToTallatro
{
    /// <summary>
    /// Reads a document-management cabinet and copies what it finds into SQL Server work tables.
    /// The public methods return 0 on success, 2 when the cabinet connection fails, 3 when the
    /// save folder cannot be prepared, 4 when reading the cabinet fails, 5 when the SQL step fails
    /// and 999 after Dispose. One instance keeps its cabinet connection between calls, so the lists
    /// below are cleared at the start of each call.
    /// </summary>
    public class AccessToRidoc
    {
        // 接続情報
        public struct ConnectInfo
        { 
            /// <summary>
            /// Filled from the first row of M_DOC_RIDOC_CTL by GetConnectInfo, with each value
            /// trimmed; a database NULL arrives as an empty string.
            /// </summary>
            public String serverURL;
            public String userName;
            public String password;
            /// <summary>
            /// A null or empty domain makes Connect use the overload that takes no domain.
            /// </summary>
            public String domainName;
        }

        // SQLServer登録データ
        protected struct DOCSQLData
        {
            /// <summary>
            /// Depth of the row: the cabinet row is 0 and each row is one deeper than its parent
            /// row, so the children of a folder given at level n get n + 1.
            /// </summary>
            public int nodeLevel;
            /// <summary>
            /// Handed out from maxNodeNo in walk order; parentNodeNo holds the nodeNo of the
            /// containing folder row, or the caller's nodeNo for rows directly under a folder given
            /// by ID.
            /// </summary>
            public long nodeNo;
            public long parentNodeNo;
            /// <summary>
            /// "1" for folders and the cabinet row, "0" for documents; updateSQLServerForGetDoc
            /// uses it to choose between real dates and zero-filled dates, and to decide whether
            /// docNo is split.
            /// </summary>
            public string folderFlg;
            /// <summary>
            /// For folders this is the folder name and for documents the userString2 property; in
            /// both cases single quotes are already doubled, because the value goes into SQL text
            /// without passing through sqlEscape.
            /// </summary>
            public string docNo;
            public string docTitle;
            /// <summary>
            /// 1 for folders and for documents whose status equals DOCUMENT_STATUS_COMPLETE, 0 for
            /// every other document.
            /// </summary>
            public int docState;
            public string ridocID;
            /// <summary>
            /// Raw userString1 text of a document; the update writes it only when it narrows to
            /// eight digits.
            /// </summary>
            public string hassinDate;
            /// <summary>
            /// Left as DateTime.MinValue for folders and never written for them, since folder rows
            /// get zero-filled date columns.
            /// </summary>
            public DateTime updateDate;
            public DateTime limitDate;
            /// <summary>
            /// ID of the containing folder: "Cabinet" for items at the cabinet root, and "" only
            /// for the cabinet row itself; these values become the keys of htDeleteData.
            /// </summary>
            public string parentRidocID;
        }

        // SQLServer登録データ(ファイル)
        protected struct FILESQLData
        {
            /// <summary>
            /// One entry per PDF-bearing section of the document read by GetPDFFile.
            /// </summary>
            public string ridocID;
            /// <summary>
            /// Counts PDF sections only, starting at 1, so sections without a PDF leave no gap:
            /// sections A (PDF), B (none) and C (PDF) become 1 and 2.
            /// </summary>
            public int fileNo;
            public string fileName;
            /// <summary>
            /// Full path of the written file, or a single space when bFileCopy is false and nothing
            /// is written.
            /// </summary>
            public string filePath;
        }


        // プロパティ
        protected RsnSystem m_ridocSystem;
        /// <summary>
        /// Null means no cabinet is held. Each public method connects only in that case, so the
        /// connection, and the credentials it was made with, carry over to later calls until
        /// Dispose or DisConnect.
        /// </summary>
        protected RsnCabinet m_ridocCabinet;
        /// <summary>
        /// Boxed DOCSQLData rows collected by AnalizeFolder in walk order, which is also ascending
        /// nodeNo order, so the insert writes parents before their children.
        /// </summary>
        protected ArrayList arrDOCSQLData;
        /// <summary>
        /// Section files collected by GetPDFFile and written to W_DOC_RIDOC_FILE by
        /// updateSQLServerForPDF.
        /// </summary>
        protected ArrayList arrFILESQLData;
        /// <summary>
        /// Used as a set: each key is a parentRidocID seen during the walk, and the value is always
        /// "". The key "" appears only when the cabinet row was added, which tells
        /// updateSQLServerForGetDoc to empty the whole table.
        /// </summary>
        protected Hashtable htDeleteData;
        protected Hashtable htNodeNo;
        /// <summary>
        /// Last node number handed out; the next row takes maxNodeNo + 1. It is reset to 0 for each
        /// walk and, for a walk under a folder, first raised to the table's current maximum.
        /// </summary>
        protected long maxNodeNo;
        /// <summary>
        /// Document IDs from the last search, written to W_DOC_RIDOC_ALL_SEARCH by
        /// updateSQLServerForGetSearchDoc.
        /// </summary>
        protected ArrayList arrSearchRidocID;

        //コンストラクタ
        public AccessToRidoc()
        {
            // Created once per instance. Dispose sets it to null, after which every public method
            // returns 999 without touching the cabinet or the database.
            m_ridocSystem = new RsnSystem();
            arrDOCSQLData = new ArrayList();
            arrFILESQLData = new ArrayList();
            arrSearchRidocID = new ArrayList();
            htDeleteData = new Hashtable();
            htNodeNo = new Hashtable();
            maxNodeNo = 0;
        }

        //解放処理
        public void Dispose()
        {
            // Any exception is swallowed, so Dispose never throws; if Disconnect throws, the lists
            // below are left as they are. A second call finds the lists already null, and the
            // first Clear throws into the same empty catch.
            try
            {
                // キャビネットを接続解除
                if (m_ridocCabinet != null)
                {
                    // The cabinet reference is dropped before Disconnect, so even if Disconnect
                    // fails, the instance no longer counts as connected.
                    m_ridocCabinet = null;
                    m_ridocSystem.Disconnect();
                }

                // 解放処理
                m_ridocSystem = null;
                arrDOCSQLData.Clear();
                arrFILESQLData.Clear();
                arrSearchRidocID.Clear();
                htDeleteData.Clear();
                htNodeNo.Clear();
                maxNodeNo = 0;
                arrDOCSQLData = null;
                arrFILESQLData = null;
                arrSearchRidocID = null;
                htDeleteData = null;
                htNodeNo = null;
            }
            catch (Exception ex)
            {

            }
        }


        //-----------------------------------------------------------------------
        // 呼出し部(Public)
        //-----------------------------------------------------------------------
        // 接続情報の取得
        public int GetConnectInfo(string server, string userId, string password, string databaseName, string logDirectory, ref ConnectInfo conInfo)
        {
            // Stays 0 unless the control table has no row or any step throws; both cases give 5.
            // conInfo keeps whatever the caller passed in, except for the fields already read
            // before a failure.
            int retCode = 0;

            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader rd = null;
            string strConn;

            DateTime dtNow = DateTime.Now;

            // logDirectory must be non-empty: Substring(Length - 1) throws on an empty string, and
            // this method reports that as 5.
            try
            {
                // Log保存先の設定
                if (logDirectory.Substring(logDirectory.Length - 1) == "\\")
                {
                    // One trailing backslash is removed so that the file names appended later with
                    // a backslash do not get a doubled separator; for example C:\log\ becomes
                    // C:\log.
                    logDirectory = logDirectory.Substring(0, logDirectory.Length - 1);
                }

                // フォルダが存在しない場合は作成
                if (System.IO.Directory.Exists(logDirectory) == false)
                {
                    System.IO.Directory.CreateDirectory(logDirectory);
                }


                //SQL
                strConn = "";
                // SQL Server login with user and password rather than Windows authentication; the
                // four values are joined unchanged into the connection string.
                strConn = strConn + "Data Source=" + server + ";";
                strConn = strConn + "User ID=" + userId + ";";
                strConn = strConn + "Password=" + password + ";";
                strConn = strConn + "Initial Catalog=" + databaseName;

                conn = new SqlConnection();
                conn.ConnectionString = strConn;
                conn.Open();
                cmd = conn.CreateCommand();

                string sqlCmdText;
                sqlCmdText = "";
                sqlCmdText = sqlCmdText + " SELECT RidocサーバURL,RidocユーザID,Ridocパスワード,Ridocドメイン " + " FROM M_DOC_RIDOC_CTL ";
                // The statement is logged to selectSQL_<yyyyMMddHHmmss>.SQL before it runs; a
                // second call within the same second overwrites that file.
                this.sqlLogWrite(sqlCmdText, logDirectory + "\\selectSQL_" + dtNow.ToString("yyyyMMddHHmmss") + ".SQL");
                cmd.CommandText = sqlCmdText;

                rd = cmd.ExecuteReader();
                // Only the first row is read; any further rows in the control table are ignored.
                if (rd.Read() == true)
                {
                    // Convert.ToString turns a database NULL into an empty string, and Trim
                    // removes padding such as that of fixed-width char columns.
                    conInfo.serverURL = Convert.ToString(rd["RidocサーバURL"]).Trim();
                    conInfo.userName = Convert.ToString(rd["RidocユーザID"]).Trim();
                    conInfo.password = Convert.ToString(rd["Ridocパスワード"]).Trim();
                    conInfo.domainName = Convert.ToString(rd["Ridocドメイン"]).Trim();
                }
                else
                {
                    // An empty control table is a failure and is reported the same way as a
                    // database error.
                    retCode = 5;
                }
            }
            catch (Exception ex)
            {
                retCode = 5;
            }
            finally
            {
                // Reader, command and connection are released in reverse order of creation,
                // whether or not the query succeeded.
                if (rd != null) rd.Close();
                if (cmd != null) cmd.Dispose();
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    conn.Dispose();
                }
            }
            return retCode;
        }


        // ドキュメント登録
        public int GetDocAndUpdateSQLServer(string serverUrl, string userName, string passWord, string domainName, string saveDirectory, string sqlServer, string sqlUser, string sqlPassword, string sqlDatabaseName, string ridocID, int nodeLevel, long nodeNo, string logDirectory, Boolean onlyFolder)
        {
            // Rebuilds T_DOC_RIDOC_RENKEI from the folder tree. With an empty ridocID the walk
            // starts at the cabinet and replaces the whole table; otherwise it starts under that
            // folder, nodeLevel and nodeNo give the position of that folder's own row, and only the
            // rows under the walked folders are replaced. With onlyFolder true, documents are left
            // out.
            int retVal;

            // システムが生成済みの場合
            if (m_ridocSystem != null)
            {
                // キャビネットが未接続の場合は接続
                try
                {
                    // Connect catches its own errors and returns false, so a refused login is
                    // returned as 2 here as well.
                    if (m_ridocCabinet == null && this.Connect(serverUrl, userName, passWord, domainName) == false)
                    {
                        retVal = 2;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 2;
                    goto RETURN_RTN;
                }


                // 配列の初期化
                arrDOCSQLData.Clear();
                // These lists persist between calls on the same instance, so they are emptied
                // before every walk; otherwise rows from an earlier call would be inserted again
                // and their parent IDs would widen the delete.
                arrFILESQLData.Clear();
                htDeleteData.Clear();
                htNodeNo.Clear();
                maxNodeNo = 0;

                // Folderの探索
                try
                {
                    // A null folder means the walk below starts at the cabinet root.
                    RsnFolder folder = null;
                    int nLevel = 0;
                    // Defaults for the cabinet walk: top-level items get level 1 and parent node
                    // 1, which is the nodeNo the cabinet row receives because maxNodeNo was just
                    // reset to 0.
                    long nNodeNo = 1;

                    // RidocIDが指定された場合
                    if (ridocID.Trim() != "")
                    {
                        // The rest of the tree stays, so new rows are numbered after the table's
                        // highest node number (an empty table keeps 0).
                        this.getMaxNodeNo(sqlServer, sqlUser, sqlPassword, sqlDatabaseName, logDirectory);

                        // RidocIDから指定のFolderを取得
                        folder = m_ridocSystem.GetFolder(ridocID);
                        if (folder != null)
                        {
                            // Example: for a folder row at level 2 with node 15 and a table
                            // maximum of 120, the folder's first child becomes level 3, node 121,
                            // parent 15.
                            nLevel = nodeLevel;
                            nNodeNo = nodeNo;
                        }
                    }
                    else // RidocIDが指定されなかった場合は、キャビネットを対象とする
                    {
                        // The cabinet row is the root of a full rebuild. It is added before the
                        // walk so that it takes node 1 and comes first in the insert.
                        DOCSQLData sqlDocData;
                        sqlDocData.nodeLevel = 0;
                        sqlDocData.nodeNo = maxNodeNo + 1;
                        sqlDocData.parentNodeNo = 0;
                        sqlDocData.folderFlg = "1";
                        sqlDocData.docNo = "キャビネット";
                        sqlDocData.docTitle = "";
                        // Items at the cabinet root name "Cabinet" as their parent ID, which
                        // matches this row's ridocID.
                        sqlDocData.ridocID = "Cabinet";
                        sqlDocData.docState = 1;
                        sqlDocData.hassinDate = "";
                        sqlDocData.updateDate = DateTime.MinValue;
                        sqlDocData.limitDate = DateTime.MinValue;
                        // An empty parent ID marks a full rebuild: the empty key added below makes
                        // updateSQLServerForGetDoc delete every row.
                        sqlDocData.parentRidocID = "";

                        // 配列に追加
                        arrDOCSQLData.Add(sqlDocData);
                        // maxNodeNo is 1 after this, so the first child walked gets node 2.
                        maxNodeNo = maxNodeNo + 1;

                        string arrKey;
                        arrKey = sqlDocData.parentRidocID;
                        if (!htDeleteData.ContainsKey(arrKey))
                        {
                            htDeleteData.Add(arrKey, "");
                        }
                    }

                    // 配下のフォルダを探索する
                    this.AnalizeFolder(folder, nLevel, nNodeNo, onlyFolder);

                }
                catch (Exception ex)
                {
                    // Any exception from the walk, including one from the cabinet calls, stops
                    // here before SQL Server is touched, so the table keeps its old rows.
                    retVal = 4;
                    goto RETURN_RTN;
                }

                // SQLServerを更新する
                try
                {
                    Boolean bret;
                    // Nothing has been written yet; this call opens its own connection and runs
                    // the delete and all inserts in one transaction.
                    bret = this.updateSQLServerForGetDoc(sqlServer, sqlUser, sqlPassword, sqlDatabaseName, logDirectory);
                    if (bret == false)
                    {
                        // A false result means the update caught an error and already rolled back
                        // its transaction.
                        retVal = 5;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 5;
                    goto RETURN_RTN;
                }
            }
            else
            {
                // 接続されていない場合は、エラーを返す
                retVal = 999;
                goto RETURN_RTN;
            }
 
            // Reached only when the connect, the walk and the update all succeeded.
            retVal = 0;

            // 終了
            RETURN_RTN:
            return retVal;
        }


        // ＰＤＦファイル保存
        public int GetPDFFile(string serverUrl, string userName, string passWord, string domainName, string saveDirectory, string sqlServer, string sqlUser, string sqlPassword, string sqlDatabaseName, string ridocID, string logDirectory, string sessionID, Boolean bFileCopy)
        {
            // Writes each PDF-bearing section of one document to saveDirectory when bFileCopy is
            // true, and replaces the W_DOC_RIDOC_FILE rows of sessionID with one row per such
            // section.
            int retVal;

            // システムが生成済みの場合
            if (m_ridocSystem != null)
            {
                // キャビネットが未接続の場合は接続
                try
                {
                    // Connects only when no cabinet is held; an existing connection is reused, and
                    // these credentials are then not used.
                    if (m_ridocCabinet == null && this.Connect(serverUrl, userName, passWord, domainName) == false)
                    {
                        retVal = 2;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 2;
                    goto RETURN_RTN;
                }

                // 保存先の設定
                if (bFileCopy == true)
                {
                    try
                    {
                        // Runs only when bFileCopy is true, so saveDirectory is otherwise neither
                        // checked nor created. An empty saveDirectory makes Substring throw, which
                        // gives 3.
                        if (saveDirectory.Substring(saveDirectory.Length - 1) == "\\")
                        {
                            saveDirectory = saveDirectory.Substring(0, saveDirectory.Length - 1);
                        }

                        // フォルダが存在しない場合は作成
                        if (System.IO.Directory.Exists(saveDirectory) == false)
                        {
                            System.IO.Directory.CreateDirectory(saveDirectory);
                        }
                    }
                    catch (Exception ex)
                    {
                        retVal = 3;
                        goto RETURN_RTN;
                    }
                }

                // 配列の初期化
                arrFILESQLData.Clear();

                RsnDocument objDoc = null;
                List<RsnSection> sectionList = null;
                // One timestamp for all sections of this call, so every file name carries the same
                // suffix.
                DateTime dtNow = DateTime.Now;

                // ＰＤＦファイルを作成する
                try
                {
                    // Any exception in this block, such as a failed document lookup or a failed
                    // file write, gives 4 and skips the database update.
                    objDoc = m_ridocSystem.GetDocument(ridocID);
                    sectionList = objDoc.GetSectionList();
                    // i counts only the sections that have a PDF.
                    int i = 1;

                    foreach (RsnSection section in sectionList)
                    {
                        if (section.existPDF)
                        {
                            //配列にファイル情報を詰める
                            FILESQLData file;
                            file.ridocID = ridocID;
                            // Example: a section named "Plan " becomes Plan_<yyyyMMddHHmmss>.pdf,
                            // with the name trimmed first.
                            file.fileName = section.name.Trim() + "_" + dtNow.ToString("yyyyMMddHHmmss") + ".pdf";
                            file.fileNo = i;

                            if (bFileCopy == true)
                            {
                                file.filePath = saveDirectory.Trim() + "\\" + file.fileName;
                                
                                //Streamを使ってファイルに保存する
                                Stream IOStrm = new FileStream(file.filePath, FileMode.Create, FileAccess.Write);
                                try
                                {
                                    objDoc.ReadSectionData(section.sectionNo, RsnDocument.OPTION_PDF, ref IOStrm);
                                }
                                finally
                                {
                                    // The stream is closed even when ReadSectionData throws, so
                                    // the file handle is released before the catch below returns
                                    // 4.
                                    IOStrm.Close();
                                    IOStrm.Dispose();
                                    IOStrm = null;
                                }
                            }
                            else
                            { 
                                // When files are not copied, a single space, not an empty string,
                                // is stored as the path.
                                file.filePath = " ";
                            }

                            arrFILESQLData.Add(file);
                            i = i + 1;
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    retVal = 4;
                    goto RETURN_RTN;
                }

                // SQLServerを更新する
                try
                {
                    Boolean bret;
                    // The session's old rows are deleted even when no section has a PDF, so an
                    // empty list leaves the session with no rows.
                    bret = this.updateSQLServerForPDF(sqlServer, sqlUser, sqlPassword, sqlDatabaseName, logDirectory, sessionID);
                    if (bret == false)
                    {
                        retVal = 5;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 5;
                    goto RETURN_RTN;
                }
            }
            else
            {
                // 接続されていない場合は、エラーを返す
                retVal = 999;
                goto RETURN_RTN;
            }

            retVal = 0;

            // 終了
            RETURN_RTN:
            return retVal;
        }


        // 検索文書の取得＆検索対象テーブルを更新
        public int GetSearchedDocAndUpdateSQLServer(string serverUrl, string userName, string passWord, string domainName, string saveDirectory, string sqlServer, string sqlUser, string sqlPassword, string sqlDatabaseName, string ridocID, int nodeLevel, long nodeNo, string logDirectory, string searchWord, string sessionID)
        {
            // Runs a full-text document search, across the folder given by ridocID and its
            // subfolders or across the whole cabinet when ridocID is blank, and replaces the
            // W_DOC_RIDOC_ALL_SEARCH rows of sessionID with the IDs found.
            int retVal;

            // システムが生成済みの場合
            if (m_ridocSystem != null)
            {
                // キャビネットが未接続の場合は接続
                try
                {
                    if (m_ridocCabinet == null && this.Connect(serverUrl, userName, passWord, domainName) == false)
                    {
                        retVal = 2;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 2;
                    goto RETURN_RTN;
                }


                // 配列の初期化
                arrSearchRidocID.Clear();

                // 文書の検索する
                try
                {
                    // 検索条件
                    RsnSearchCondition param = new RsnSearchCondition();
                    // Keywords are split on the exact text " AND ", upper case and with its
                    // spaces: "tax AND 2020" gives tax and 2020, while "tax and 2020" stays one
                    // keyword. Empty pieces, such as those from a leading " AND ", are dropped.
                    param.keywords = new List<String>(searchWord.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries));
                    // 文書を対象にする
                    param.searchDocument = true;
                    // フォルダを対象にする
                    param.searchFolder = false;

                    // RidocIDが指定された場合
                    if (ridocID.Trim() != "")
                    {
                        // RidocIDのFolderを検索範囲にする
                        param.rangeFolderId = ridocID;
                    }
                    else // RidocIDが指定されなかった場合は、キャビネットを対象とする
                    {
                        // 設定なし
                        param.rangeFolderId = null;
                    }
                    //配下も対象にする
                    param.searchSubFolder = true;
                    //全文検索を使う
                    param.searchFullText = true;
                    // 文書タイプは不問
                    param.documentTypeId = null;


                    RsnSearchResultSet resultSet = null;

                    // 一覧
                    resultSet = m_ridocSystem.Search(param);
                    // All hits are fetched as one page starting at index 0 with the full count,
                    // which is cast from long to int.
                    long count = resultSet.GetDocumentCount();
                    List<RsnDocument> documents = resultSet.GetDocumentList(0, (int)count);
                    foreach (RsnDocument doc in documents)
                    {
                        // Each hit is stored by its "id" property, cast to string.
                        arrSearchRidocID.Add((String)doc.GetPropertyValue("id"));
                    }


                }
                catch (Exception ex)
                {
                    // A search failure returns 4 and leaves the session's earlier rows untouched.
                    retVal = 4;
                    goto RETURN_RTN;
                }

                // SQLServerを更新する
                try
                {
                    Boolean bret;
                    // As with the PDF rows, the session's earlier hits are deleted first, so a
                    // search with no hits leaves the session empty.
                    bret = this.updateSQLServerForGetSearchDoc(sqlServer, sqlUser, sqlPassword, sqlDatabaseName, logDirectory, sessionID);
                    if (bret == false)
                    {
                        retVal = 5;
                        goto RETURN_RTN;
                    }
                }
                catch (Exception ex)
                {
                    retVal = 5;
                    goto RETURN_RTN;
                }





            }
            else
            {
                // 接続されていない場合は、エラーを返す
                retVal = 999;
                goto RETURN_RTN;
            }

            retVal = 0;

            // 終了
            RETURN_RTN:
            return retVal;
        }







        //-----------------------------------------------------------------------
        // Private関数
        //-----------------------------------------------------------------------

        // キャビネット接続
        protected Boolean Connect(string serverUrl, string userName, string passWord, string domainName)
        {
            // Returns true when the cabinet connection was made; any exception gives false and
            // leaves m_ridocCabinet as it was.
            Boolean bret;

            try
            {
                // A null or empty domainName selects the three-argument overload.
                if (String.IsNullOrEmpty(domainName))
                {
                    m_ridocCabinet = m_ridocSystem.Connect(serverUrl, userName, passWord);
                }
                else
                {
                    m_ridocCabinet = m_ridocSystem.Connect(serverUrl, userName, passWord, domainName);
                }
            }
            catch (Exception ex)
            {
                bret = false;
                goto RETURN_RTN;
            }
            bret = true;

            // 終了
            RETURN_RTN:
            return bret;
        }


        // フォルダを探索する
        protected void AnalizeFolder(RsnFolder parentFolder, int parentNodeLevel, long parentNodeNo, Boolean onlyFolder)
        {
            //フォルダ情報を取得する
            List<RsnFolder> folderList = null;
            // Walks one folder depth-first: each child folder takes the next node number and is
            // walked at once, before its later siblings, and only then are the folder's own
            // documents numbered. Example: cabinet row 1 with folders F1 (holding D1) and F2 and a
            // root document D0 gives F1=2, D1=3, F2=4, D0=5; D1's parent node is 2 and the others'
            // is 1.
            List<RsnDocument> documentList = null;
            if (parentFolder != null)
            {
                // A null parentFolder stands for the cabinet root; the folder and document lists
                // then come from m_ridocCabinet, which must be connected.
                folderList = parentFolder.GetFolderList();
                documentList = parentFolder.GetDocumentList();
            }
            else
            {
                // キャビネットを対象にする場合
                folderList = m_ridocCabinet.GetFolderList();
                documentList = m_ridocCabinet.GetDocumentList();
            }

            // Every row created in this call sits one level below the parent.
            int nodeLevel = parentNodeLevel + 1;
            long nodeNo;

            //親フォルダ、対象文書フォルダを再帰的に取得する
            foreach (RsnFolder childFolder in folderList)
            {
                // The number is taken before recursing, so a folder always has a smaller node
                // number than anything inside it.
                nodeNo = maxNodeNo + 1;
                maxNodeNo = nodeNo;

                //配列にフォルダ情報を詰める
                DOCSQLData sqlDocData;
                sqlDocData.nodeLevel = nodeLevel;
                sqlDocData.nodeNo = nodeNo;
                sqlDocData.parentNodeNo = parentNodeNo;

                sqlDocData.folderFlg = "1";

                // Folder names go into docNo; single quotes are doubled here because
                // updateSQLServerForGetDoc writes docNo into SQL text without sqlEscape.
                sqlDocData.docNo = (String)childFolder.GetPropertyValue("name");
                if (!String.IsNullOrEmpty(sqlDocData.docNo))
                {
                    sqlDocData.docNo = sqlDocData.docNo.Replace("'", "''");
                }

                sqlDocData.docTitle = "";
                sqlDocData.ridocID = (String)childFolder.GetPropertyValue("id");
                sqlDocData.docState = 1;
                sqlDocData.hassinDate = "";
                sqlDocData.updateDate = DateTime.MinValue;
                sqlDocData.limitDate = DateTime.MinValue;
                sqlDocData.parentRidocID = (String)childFolder.GetPropertyValue("parentId");
                // A folder with no parentId sits at the cabinet root and is linked to the cabinet
                // row's ID "Cabinet".
                if (String.IsNullOrEmpty(sqlDocData.parentRidocID))
                {
                    sqlDocData.parentRidocID = "Cabinet";
                }

                // 配列に追加
                arrDOCSQLData.Add(sqlDocData);

                // Recording the parent ID lets the update delete exactly the old rows under each
                // folder this walk visited.
                string arrKey;
                arrKey = sqlDocData.parentRidocID;
                if (!htDeleteData.ContainsKey(arrKey))
                {
                    htDeleteData.Add(arrKey, "");
                }
   
                // 再帰的に実行
                this.AnalizeFolder(childFolder, nodeLevel, nodeNo, onlyFolder);

            }

            // Onlyフォルダフラグで現時点の位置を判定(Trueの場合は、フォルダのみ取得する)
            if (onlyFolder == false)
            {
                // With onlyFolder true, documents are neither checked nor numbered, although the
                // document list was still fetched above.
                foreach (RsnDocument doc in documentList)
                {
                    // 文書の状態をチェックする
                    Boolean bPDFFileExist;
                    long stat = 0;

                    bPDFFileExist = false;

                    // PDFファイルが登録済みかどうか
                    List<RsnSection> sectionList = null;
                    // A document enters the table only when at least one section has a PDF. If
                    // reading its sections or its status throws, the catch treats it as having
                    // none, and it is skipped without using a node number.
                    try
                    {
                        sectionList = doc.GetSectionList();

                        // PDFデータが含まれているもの
                        foreach (RsnSection section in sectionList)
                        {
                            if (section.existPDF)
                            {
                                bPDFFileExist = true;
                            }
                        }

                        // 文書の状態を取得する
                        stat = Convert.ToInt64(doc.GetPropertyValue("status"));
                    }
                    catch (Exception ex)
                    {
                        bPDFFileExist = false;
                    }

                    if (bPDFFileExist == true)
                    {
                        // Node numbers are taken only for documents that are kept, so skipped
                        // documents leave no gaps.
                        nodeNo = maxNodeNo + 1;
                        maxNodeNo = nodeNo;

                                        // 配列に文書情報を詰める
                        DOCSQLData sqlDocData;
                        sqlDocData.nodeLevel = nodeLevel;
                        sqlDocData.nodeNo = nodeNo;
                        sqlDocData.parentNodeNo = parentNodeNo;

                        sqlDocData.folderFlg = "0";

                        // A document's docNo comes from userString2 and its title from name; both
                        // get single quotes doubled for the SQL text.
                        sqlDocData.docNo = (String)doc.GetPropertyValue("userString2");
                        if (!String.IsNullOrEmpty(sqlDocData.docNo))
                        {
                            sqlDocData.docNo = sqlDocData.docNo.Replace("'", "''");
                        }

                        sqlDocData.docTitle = (String)doc.GetPropertyValue("name");
                        if (!String.IsNullOrEmpty(sqlDocData.docTitle))
                        {
                            sqlDocData.docTitle = sqlDocData.docTitle.Replace("'", "''");
                        }

                        sqlDocData.ridocID = (String)doc.GetPropertyValue("id");

                        // Only the complete status maps to 1; any other status maps to 0.
                        if (stat == RsnDocumentProperty.DOCUMENT_STATUS_COMPLETE)
                        {
                            sqlDocData.docState = 1;
                        }
                        else
                        {
                            sqlDocData.docState = 0;
                        }
     
                        sqlDocData.hassinDate = (String)doc.GetPropertyValue("userString1");
                        // Convert.ToDateTime throws if a date property cannot be converted. That
                        // exception is not caught in this method; it ends the whole walk and gives
                        // 4 from GetDocAndUpdateSQLServer.
                        sqlDocData.updateDate = Convert.ToDateTime(doc.GetPropertyValue("lastUpdateDate"));
                        sqlDocData.limitDate = Convert.ToDateTime(doc.GetPropertyValue("retentionDate"));
                        // Documents take the walked folder's id as their parent, or "Cabinet" at
                        // the root, while folders above take theirs from their own parentId
                        // property.
                        if (parentFolder != null)
                        {
                            sqlDocData.parentRidocID = (String)parentFolder.GetPropertyValue("id");
                        }
                        else
                        {
                            sqlDocData.parentRidocID = "Cabinet";
                        }
                        arrDOCSQLData.Add(sqlDocData);

                        string arrKey;
                        arrKey = sqlDocData.parentRidocID;
                        if (!htDeleteData.ContainsKey(arrKey))
                        {
                            htDeleteData.Add(arrKey, "");
                        }
                    }
                }
            }
        }

        // 取得データで、SQLServerを更新する
        protected Boolean updateSQLServerForGetDoc(string server, string userId, string password, string databaseName, string logDirectory)
        {
            // Returns true without connecting when the walk produced no rows, so the table is then
            // left as it was.
            Boolean bret;
            bret = true;

            // 配列に値がある場合
            if (arrDOCSQLData.Count > 0)
            {
                // SQLを実行する
                SqlConnection conn = null;
                SqlCommand cmd = null;
                SqlTransaction trans = null;
                string strConn;
                DateTime dtNow = DateTime.Now;

                // Any exception, including a failed log write, rolls back and returns false. Each
                // statement is logged before it runs, so a failed write keeps that statement from
                // running.
                try
                {
                    // Log保存先の設定
                    if (logDirectory.Substring(logDirectory.Length - 1) == "\\")
                    {
                        logDirectory = logDirectory.Substring(0, logDirectory.Length - 1);
                    }

                    // フォルダが存在しない場合は作成
                    if (System.IO.Directory.Exists(logDirectory) == false)
                    {
                        System.IO.Directory.CreateDirectory(logDirectory);
                    }


                    //SQL
                    strConn = "";
                    strConn = strConn + "Data Source=" + server + ";";
                    strConn = strConn + "User ID=" + userId + ";";
                    strConn = strConn + "Password=" + password + ";";
                    strConn = strConn + "Initial Catalog=" + databaseName;

                    conn = new SqlConnection();
                    conn.ConnectionString = strConn;
                    conn.Open();
                    // One transaction covers the delete and every insert batch, so readers see
                    // either the old rows or the complete new set.
                    trans = conn.BeginTransaction();
                    cmd = conn.CreateCommand();
                    cmd.Transaction = trans;

                    cmd.Prepare();

                    // Log保存用フラグ
                    Boolean bLogFlg;
                    int iCnt;
                    int iFileNum;
                    string sqlCmdText;

                    bLogFlg = true;
                    iCnt = 1;
                    iFileNum = 1;

                    // "T_DOC_RIDOC_RENKEI" の初期化
                    sqlCmdText = "";
                    // A walk from the cabinet holds the cabinet's row, whose parent is "", and
                    // empties the whole table. A walk under a folder deletes only the rows that hang
                    // under the folders it walked. Either runs inside the transaction, so a failure
                    // in any later batch rolls back to the old contents.
                    sqlCmdText = sqlCmdText + " DELETE FROM T_DOC_RIDOC_RENKEI " + "\r\n";
                    if (htDeleteData.ContainsKey("") == false)
                    {
                        // Each parent ID is bound as a parameter @p0, @p1 and so on, in Hashtable
                        // enumeration order; for keys A and B the clause reads WHERE 親RidocID IN
                        // (@p0,@p1).
                        List<string> names = new List<string>();
                        foreach (string key in htDeleteData.Keys)
                        {
                            names.Add("@p" + names.Count);
                            cmd.Parameters.AddWithValue(names[names.Count - 1], key);
                        }
                        sqlCmdText = sqlCmdText + " WHERE 親RidocID IN (" + String.Join(",", names) + ") " + "\r\n";
                    }
                    // The delete is logged as deleteSQL_<timestamp>_1.SQL; the logged text shows
                    // the parameter names, not their values.
                    this.sqlLogWrite(sqlCmdText, logDirectory + "\\deleteSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                    cmd.CommandText = sqlCmdText;
                    cmd.ExecuteNonQuery();
                    // The parameters are cleared so that the later insert batches run without
                    // them.
                    cmd.Parameters.Clear();

                    // "T_DOC_RIDOC_RENKEI" へのデータを登録
                    sqlCmdText = "";
                    iCnt = 1;
                    iFileNum = 1;
                    bLogFlg = true;


                    // Rows are joined into one multi-row INSERT ... VALUES statement per batch.
                    // bLogFlg is true when the next row starts a new statement and needs the
                    // INSERT header instead of a leading comma.
                    foreach (DOCSQLData sqlDocData in arrDOCSQLData)
                    {
                        // SQLを追加
                        if (bLogFlg == true)
                        {
                            sqlCmdText = sqlCmdText + " INSERT INTO T_DOC_RIDOC_RENKEI" + "(" + "ノードレベル" + "," + "ノード番号" + "," + "親ノード番号" + "," + "フォルダ区分" + "," + "文書記号" + "," + "文書番号" + "," + "文書記号番号" + "," + "文章タイトル" + "," + "RidocID" + "," + "親RidocID" + "," + "状態区分" + "," + "発信日" + "," + "Ridoc更新日付" + "," + "Ridoc更新時刻" + "," + "Ridoc保管期限日付" + "," + "Ridoc保管期限時刻" + "," + "作成日付" + "," + "作成時刻" + "," + "作成PGM" + "," + "更新日付" + "," + "更新時刻" + "," + "更新PGM" + ")" + " VALUES " + "\r\n";
                            bLogFlg = false;
                        }
                        else
                        {
                            sqlCmdText = sqlCmdText + " , " + "\r\n";
                        }

                        sqlCmdText = sqlCmdText + " ( " + "\r\n";
                        // Numbers are written unquoted and text values quoted; docNo and docTitle
                        // rely on the escaping done in AnalizeFolder.
                        sqlCmdText = sqlCmdText + "   " + sqlDocData.nodeLevel.ToString() + " , " + "\r\n";                   //ノードレベル
                        sqlCmdText = sqlCmdText + "   " + sqlDocData.nodeNo.ToString() + " , " + "\r\n";                      //ノード番号
                        sqlCmdText = sqlCmdText + "   " + sqlDocData.parentNodeNo.ToString() + " , " + "\r\n";                //親ノード番号
                        sqlCmdText = sqlCmdText + "   '" + sqlDocData.folderFlg + "' , " + "\r\n";                            //フォルダ区分

                        string sSymbol;
                        // StrConv with Narrow turns full-width letters and digits into half-width,
                        // so the position-based split below counts ordinary characters.
                        sSymbol = Strings.StrConv(sqlDocData.docNo, VbStrConv.Narrow, 0).Trim();

                        // A document number longer than seven characters is split. Everything
                        // before the last seven becomes the symbol. The number is the three
                        // characters starting seven from the end, then the last three, then a
                        // fixed "1"; the one character between the two parts is dropped. Example:
                        // "XY123-456" gives symbol "XY" and number "1234561".
                        if ((sSymbol.Length > 7) && (sqlDocData.folderFlg == "0"))
                        {
                            sqlCmdText = sqlCmdText + "   '" + sSymbol.Substring(0, sSymbol.Length - 7) + "' , " + "\r\n";     //文書記号
                            sqlCmdText = sqlCmdText + "   '" + sSymbol.Substring(sSymbol.Length - 7, 3) + sSymbol.Substring(sSymbol.Length - 3, 3) + "1" + "' , " + "\r\n";       //文書番号
                        }
                        else
                        {
                            // Folders and numbers of seven characters or fewer get an empty symbol
                            // and number.
                            sqlCmdText = sqlCmdText + "   '' , " + "\r\n";     //文書記号
                            sqlCmdText = sqlCmdText + "   '' , " + "\r\n";     //文書番号
                        }

                        // The combined column keeps the full docNo as collected, not the narrowed
                        // text.
                        sqlCmdText = sqlCmdText + "   '" + sqlDocData.docNo + "' , " + "\r\n";                                //文書記号番号
                        sqlCmdText = sqlCmdText + "   '" + sqlDocData.docTitle + "' , " + "\r\n";                            //文書タイトル
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(sqlDocData.ridocID) + "' , " + "\r\n";             //RidocID
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(sqlDocData.parentRidocID) + "' , " + "\r\n";       //親RidocID
                        sqlCmdText = sqlCmdText + "   " + Convert.ToString(sqlDocData.docState) + " , " + "\r\n";            //状態区分

                        string sHassin;
                        sHassin = Strings.StrConv(sqlDocData.hassinDate, VbStrConv.Narrow, 0).Trim();

                        if (sqlDocData.folderFlg == "0")
                        {
                            // A sent date is kept only when its narrowed text is exactly eight
                            // characters and passes IsNumeric; anything else, including an empty
                            // value, is written as 00000000.
                            if ((sHassin.Length == 8) && (Information.IsNumeric(sHassin)))
                            {
                                sqlCmdText = sqlCmdText + "   '" + sHassin + "' , " + "\r\n";                                                //発信日
                            }
                            else
                            {
                                sqlCmdText = sqlCmdText + "   '00000000' , " + "\r\n";                                               //発信日
                            }
                            // Each date is split into a yyyyMMdd text column and an HHmmss text
                            // column.
                            sqlCmdText = sqlCmdText + "   '" + sqlDocData.updateDate.ToString("yyyyMMdd") + "' , " + "\r\n";     //Ridoc更新日付
                            sqlCmdText = sqlCmdText + "   '" + sqlDocData.updateDate.ToString("HHmmss") + "' , " + "\r\n";       //Ridoc更新時刻
                            sqlCmdText = sqlCmdText + "   '" + sqlDocData.limitDate.ToString("yyyyMMdd") + "' , " + "\r\n";     //Ridoc保管期限日付
                            sqlCmdText = sqlCmdText + "   '" + sqlDocData.limitDate.ToString("HHmmss") + "' , " + "\r\n";       //Ridoc保管期限時刻
                        }
                        else
                        {
                            // Folder rows, including the cabinet row, get zero-filled dates
                            // instead of their MinValue fields.
                            sqlCmdText = sqlCmdText + "   '00000000' , " + "\r\n";                                           //発信日
                            sqlCmdText = sqlCmdText + "   '00000000' , " + "\r\n";                                           //Ridoc更新日付
                            sqlCmdText = sqlCmdText + "   '000000' , " + "\r\n";                                                //Ridoc更新時刻
                            sqlCmdText = sqlCmdText + "   '00000000' , " + "\r\n";                                           //Ridoc保管期限日付
                            sqlCmdText = sqlCmdText + "   '000000' , " + "\r\n";                                                //Ridoc保管期限時刻
                        }
                        // Creation and update stamps both use dtNow, which is taken once, so every
                        // row of one run has the same time.
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //作成日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //作成時刻
                        sqlCmdText = sqlCmdText + "   'VBPG' , " + "\r\n";                                                           //作成PGM
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //更新日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //更新時刻
                        sqlCmdText = sqlCmdText + "   'VBPG'  " + "\r\n";                                                            //更新PGM
                        sqlCmdText = sqlCmdText + " ) " + "\r\n";

                        // 件数をカウントして100件で一旦Updateする
                        iCnt = iCnt + 1;
                        // iCnt starts at 1, so the first batch is sent after 100 rows; after the
                        // reset to 0, each later batch holds 101 rows. Example: 250 rows run as
                        // 100, 101 and 49. This keeps each statement below SQL Server's limit of
                        // 1000 rows in one VALUES list.
                        if (iCnt > 100)
                        {
                            iCnt = 0;

                            // Each batch gets its own log file, numbered from 1:
                            // insertSQL_<timestamp>_1.SQL, then _2.SQL and so on.
                            this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                            cmd.CommandText = sqlCmdText;
                            cmd.ExecuteNonQuery();

                            iFileNum = iFileNum + 1;
                            sqlCmdText = "";
                            bLogFlg = true;
                        }
                    }

                    // 残ったファイルを更新する
                    if (sqlCmdText != "")
                    {
                        // The final partial batch; the text is empty only when the last row itself
                        // triggered a send.
                        this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                        cmd.CommandText = sqlCmdText;
                        cmd.ExecuteNonQuery();

                        iFileNum = iFileNum + 1;
                        sqlCmdText = "";
                    }

                    // The commit comes only after the delete and every batch have succeeded.
                    trans.Commit();
                    bret = true;
                }
                catch (Exception ex)
                {
                    // trans is null only if the failure came before BeginTransaction, for example
                    // at Open.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }

                    bret = false;
                    goto RETURN_RTN;
                }
                finally
                {
                    // The connection is closed and disposed first; the transaction object is
                    // disposed afterwards.
                    if (conn != null)
                    {
                        if (conn.State != ConnectionState.Closed) conn.Close();
                        conn.Dispose();
                    }
                    if (trans != null)
                    {
                        trans.Dispose();
                    }
                }
            }

            // 終了
           RETURN_RTN:
            return bret;
        }


        // 取得データで、SQLServerを更新する
        protected Boolean updateSQLServerForPDF(string server, string userId, string password, string databaseName, string logDirectory, string sessionID)
        {
            // Replaces the W_DOC_RIDOC_FILE rows of one session with arrFILESQLData inside one
            // transaction. Unlike the tree update, it always runs the delete, even when the list
            // is empty.
            Boolean bret;
            bret = true;

            // SQLを実行する
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlTransaction trans = null;
            string strConn;
            DateTime dtNow = DateTime.Now;

            // Like the other update methods, this needs a non-empty logDirectory, and it creates
            // the folder if it is missing.
            try
            {
                // Log保存先の設定
                if (logDirectory.Substring(logDirectory.Length - 1) == "\\")
                {
                    logDirectory = logDirectory.Substring(0, logDirectory.Length - 1);
                }

                // フォルダが存在しない場合は作成
                if (System.IO.Directory.Exists(logDirectory) == false)
                {
                    System.IO.Directory.CreateDirectory(logDirectory);
                }


                //SQL
                strConn = "";
                strConn = strConn + "Data Source=" + server + ";";
                strConn = strConn + "User ID=" + userId + ";";
                strConn = strConn + "Password=" + password + ";";
                strConn = strConn + "Initial Catalog=" + databaseName;

                conn = new SqlConnection();
                conn.ConnectionString = strConn;
                conn.Open();

                trans = conn.BeginTransaction();
                cmd = conn.CreateCommand();
                cmd.Transaction = trans;

                // Log保存用フラグ
                Boolean bLogFlg;
                int iCnt;
                int iFileNum;
                string sqlCmdText;

                bLogFlg = true;
                iCnt = 1;
                iFileNum = 1;


                // "W_DOC_RIDOC_FILE" の初期化
                sqlCmdText = "";
                // The session ID is quote-escaped and written into the SQL text rather than bound
                // as a parameter, so the logged statement shows the real value.
                sqlCmdText = sqlCmdText + " DELETE FROM W_DOC_RIDOC_FILE WHERE セッションID = '" + this.sqlEscape(sessionID) + "' " + "\r\n";
                this.sqlLogWrite(sqlCmdText, logDirectory + "\\deleteSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                cmd.CommandText = sqlCmdText;
                cmd.ExecuteNonQuery();

                // チェック対象がある場合のみ登録する
                if (arrFILESQLData.Count > 0)
                {
                    // "W_DOC_RIDOC_FILE" へのデータを登録
                    sqlCmdText = "";
                    iCnt = 1;
                    iFileNum = 1;
                    bLogFlg = true;

                    // One row per PDF section, in the order GetPDFFile found them.
                    foreach (FILESQLData file in arrFILESQLData)
                    {
                        // SQLを追加
                        if (bLogFlg == true)
                        {
                            sqlCmdText = sqlCmdText + " INSERT INTO W_DOC_RIDOC_FILE" + "(" + "セッションID" + "," + "RidocID" + "," + "ファイル番号" + "," + "ファイル名" + "," + "ファイルフルパス" + "," + "作成日付" + "," + "作成時刻" + "," + "作成PGM" + "," + "更新日付" + "," + "更新時刻" + "," + "更新PGM" + ")" + " VALUES " + "\r\n";
                            bLogFlg = false;
                        }
                        else
                        {
                            sqlCmdText = sqlCmdText + " , " + "\r\n";
                        }

                        sqlCmdText = sqlCmdText + " ( " + "\r\n";
                        // Every text value goes through sqlEscape; a null value becomes an empty
                        // literal.
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(sessionID.ToString()) + "' , " + "\r\n";               //セッションID
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(file.ridocID) + "' , " + "\r\n";                          //RidocID
                        sqlCmdText = sqlCmdText + "   " + file.fileNo.ToString() + " , " + "\r\n";                       //ファイル番号
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(file.fileName) + "' , " + "\r\n";                      //ファイル名
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(file.filePath) + "' , " + "\r\n";                      //ファイルフルパス
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //作成日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //作成時刻
                        sqlCmdText = sqlCmdText + "   'VBPG' , " + "\r\n";                                                           //作成PGM
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //更新日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //更新時刻
                        sqlCmdText = sqlCmdText + "   'VBPG'  " + "\r\n";                                                            //更新PGM
                        sqlCmdText = sqlCmdText + " ) " + "\r\n";

                        // 件数をカウントして100件で一旦Updateする
                        iCnt = iCnt + 1;
                        // Same batching as updateSQLServerForGetDoc: 100 rows in the first
                        // statement and 101 in each later one.
                        if (iCnt > 100)
                        {
                            iCnt = 0;

                            this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                            cmd.CommandText = sqlCmdText;
                            cmd.ExecuteNonQuery();

                            iFileNum = iFileNum + 1;
                            sqlCmdText = "";
                            bLogFlg = true;
                        }
                    }

                    // 残ったファイルを更新する
                    if (sqlCmdText != "")
                    {
                        this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                        cmd.CommandText = sqlCmdText;
                        cmd.ExecuteNonQuery();

                        iFileNum = iFileNum + 1;
                        sqlCmdText = "";
                    }
                }

                // Reached with only the delete done when the list was empty, which still commits
                // the removal of the session's rows.
                trans.Commit();
                bret = true;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                bret = false;
                goto RETURN_RTN;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    conn.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

            // 終了
        RETURN_RTN:
            return bret;
        }


        // 検索文書で、SQLServerを更新する
        protected Boolean updateSQLServerForGetSearchDoc(string server, string userId, string password, string databaseName, string logDirectory, string sessionID)
        {
            // Replaces the W_DOC_RIDOC_ALL_SEARCH rows of one session with the IDs in
            // arrSearchRidocID inside one transaction; the delete runs even when there are no
            // hits.
            Boolean bret;
            bret = true;

            // SQLを実行する
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlTransaction trans = null;
            string strConn;
            DateTime dtNow = DateTime.Now;

            try
            {
                // Log保存先の設定
                if (logDirectory.Substring(logDirectory.Length - 1) == "\\")
                {
                    logDirectory = logDirectory.Substring(0, logDirectory.Length - 1);
                }

                // フォルダが存在しない場合は作成
                if (System.IO.Directory.Exists(logDirectory) == false)
                {
                    System.IO.Directory.CreateDirectory(logDirectory);
                }


                //SQL
                strConn = "";
                strConn = strConn + "Data Source=" + server + ";";
                strConn = strConn + "User ID=" + userId + ";";
                strConn = strConn + "Password=" + password + ";";
                strConn = strConn + "Initial Catalog=" + databaseName;

                conn = new SqlConnection();
                conn.ConnectionString = strConn;
                conn.Open();

                trans = conn.BeginTransaction();
                cmd = conn.CreateCommand();
                cmd.Transaction = trans;

                // Log保存用フラグ
                Boolean bLogFlg;
                int iCnt;
                int iFileNum;
                string sqlCmdText;

                bLogFlg = true;
                iCnt = 1;
                iFileNum = 1;


                // "W_DOC_RIDOC_ALL_SEARCH" の初期化
                sqlCmdText = "";
                // The session ID is trimmed for this delete.
                sqlCmdText = sqlCmdText + " DELETE FROM W_DOC_RIDOC_ALL_SEARCH WHERE セッションID = '" + this.sqlEscape(sessionID.Trim()) + "' " + "\r\n";
                this.sqlLogWrite(sqlCmdText, logDirectory + "\\deleteSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                cmd.CommandText = sqlCmdText;
                cmd.ExecuteNonQuery();

                // チェック対象がある場合のみ登録する
                if (arrSearchRidocID.Count > 0)
                {
                    // "W_DOC_RIDOC_ALL_SEARCH" へのデータを登録
                    sqlCmdText = "";
                    iCnt = 1;
                    iFileNum = 1;
                    bLogFlg = true;

                    // One row per hit ID, in search order; IDs are inserted exactly as the search
                    // returned them.
                    foreach (String sRetId in arrSearchRidocID)
                    {
                        // SQLを追加
                        if (bLogFlg == true)
                        {
                            sqlCmdText = sqlCmdText + " INSERT INTO W_DOC_RIDOC_ALL_SEARCH" + "(" + "セッションID" + "," + "RidocID" + "," + "作成日付" + "," + "作成時刻" + "," + "作成PGM" + "," + "更新日付" + "," + "更新時刻" + "," + "更新PGM" + ")" + " VALUES " + "\r\n";
                            bLogFlg = false;
                        }
                        else
                        {
                            sqlCmdText = sqlCmdText + " , " + "\r\n";
                        }

                        sqlCmdText = sqlCmdText + " ( " + "\r\n";
                        // Both the session ID and the hit ID go through sqlEscape before being
                        // placed in quotes.
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(sessionID) + "' , " + "\r\n";                       //セッションID
                        sqlCmdText = sqlCmdText + "   '" + this.sqlEscape(sRetId) + "' , " + "\r\n";                          //RidocID
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //作成日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //作成時刻
                        sqlCmdText = sqlCmdText + "   'VBPG' , " + "\r\n";                                                           //作成PGM
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("yyyyMMdd") + "' , " + "\r\n";                //更新日付
                        sqlCmdText = sqlCmdText + "   '" + dtNow.ToString("HHmmss") + "' , " + "\r\n";                        //更新時刻
                        sqlCmdText = sqlCmdText + "   'VBPG'  " + "\r\n";                                                            //更新PGM
                        sqlCmdText = sqlCmdText + " ) " + "\r\n";

                        // 件数をカウントして100件で一旦Updateする
                        iCnt = iCnt + 1;
                        // Same batching as the other updates: 100 rows first, then 101 per
                        // statement.
                        if (iCnt > 100)
                        {
                            iCnt = 0;

                            this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                            cmd.CommandText = sqlCmdText;
                            cmd.ExecuteNonQuery();

                            iFileNum = iFileNum + 1;
                            sqlCmdText = "";
                            bLogFlg = true;
                        }
                    }

                    // 残ったファイルを更新する
                    if (sqlCmdText != "")
                    {
                        this.sqlLogWrite(sqlCmdText, logDirectory + "\\insertSQL_" + dtNow.ToString("yyyyMMddHHmmss") + "_" + iFileNum.ToString() + ".SQL");

                        cmd.CommandText = sqlCmdText;
                        cmd.ExecuteNonQuery();

                        iFileNum = iFileNum + 1;
                        sqlCmdText = "";
                    }
                }

                // Commits the delete and all inserted hits together.
                trans.Commit();
                bret = true;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                bret = false;
                goto RETURN_RTN;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    conn.Dispose();
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

            // 終了
        RETURN_RTN:
            return bret;
        }



        // 最新の登録No.の取得
        protected Boolean getMaxNodeNo(string server, string userId, string password, string databaseName, string logDirectory)
        {
            // Loads the highest ノード番号 of T_DOC_RIDOC_RENKEI into maxNodeNo, so that a partial
            // rebuild numbers its new rows above every existing one. It returns false on any
            // error, and maxNodeNo then keeps its value, which the caller has just reset to 0.
            Boolean bret;
            bret = true;

            // SQLを実行する
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader rd = null;
            string strConn;
            DateTime dtNow = DateTime.Now;

            try
            {
                // Log保存先の設定
                if (logDirectory.Substring(logDirectory.Length - 1) == "\\")
                {
                    logDirectory = logDirectory.Substring(0, logDirectory.Length - 1);
                }

                // フォルダが存在しない場合は作成
                if (System.IO.Directory.Exists(logDirectory) == false)
                {
                    System.IO.Directory.CreateDirectory(logDirectory);
                }


                //SQL
                strConn = "";
                strConn = strConn + "Data Source=" + server + ";";
                strConn = strConn + "User ID=" + userId + ";";
                strConn = strConn + "Password=" + password + ";";
                strConn = strConn + "Initial Catalog=" + databaseName;

                conn = new SqlConnection();
                conn.ConnectionString = strConn;
                conn.Open();
                cmd = conn.CreateCommand();

                string sqlCmdText;
                sqlCmdText = "";
                // MAX over an empty table returns one row holding NULL. Convert.ToInt64 cannot
                // convert that, so the catch returns false and maxNodeNo stays 0.
                sqlCmdText = sqlCmdText + " SELECT Max(A.ノード番号) as MAXノード番号 FROM T_DOC_RIDOC_RENKEI A ";
                this.sqlLogWrite(sqlCmdText, logDirectory + "\\selectSQL_" + dtNow.ToString("yyyyMMddHHmmss") + ".SQL");

                cmd.CommandText = sqlCmdText;

                rd = cmd.ExecuteReader();
                // The aggregate yields exactly one row, so the loop body runs once.
                while (rd.Read())
                {
                    maxNodeNo = Convert.ToInt64(rd["MAXノード番号"]);
                }

                bret = true;
            }
            catch (Exception ex)
            {
                bret = false;
            }
            finally
            {
                if (rd != null) rd.Close();
                if (cmd != null) cmd.Dispose();
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed) conn.Close();
                    conn.Dispose();
                }
            }

            return bret;
        }

        // SQLのLog出力
        protected void sqlLogWrite(string writeSQL, string filePath)
        {
            // Creates or overwrites filePath, since append is false, and writes the SQL text in
            // Shift_JIS so the Japanese column names stay readable. Exceptions are not caught
            // here; they reach the caller's catch before the statement runs.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("shift_jis"));

            sw.Write(writeSQL);

            sw.Close();
            sw.Dispose();
            sw = null;
        }

        // SQL文字列のエスケープ
        protected string sqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: it's becomes
            // it''s. Null is returned as is, and concatenating it yields an empty literal.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        // 接続解除
        protected void DisConnect()
        {
            // Drops the cabinet and disconnects, but keeps m_ridocSystem, so the next public call
            // connects again with its own arguments; any error is swallowed.
            try
            {
                // キャビネットを接続解除
                if (m_ridocCabinet != null)
                {
                    m_ridocCabinet = null;
                    m_ridocSystem.Disconnect();
                }

            }
            catch (Exception ex)
            {
   
            }
        }

    }
}
