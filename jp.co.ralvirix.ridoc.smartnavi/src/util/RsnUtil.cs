/*
 * Shared static helpers for the SDK, with no state of their own. The file and section name checks
 * throw RsnSystemException with an error key rather than returning false, and a mapper turns any
 * caught exception into an RsnSystemException. Conversions run between the ACL level constants and
 * per-flag access-right objects for cabinets, folders and documents. For each object type, the
 * level-to-flags builders set exactly the flags the classifier reads, so a level built by
 * GetWsAccessRightDetail classifies back to the same level. The character helpers test Shift-JIS
 * (code page 932) round trips and a fixed reserved-character pattern; the checks accept null and
 * the replacers return null for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using jp.co.ralvirix.ridoc.smartnavi.model;
using jp.co.ralvirix.ridoc.smartnavi.model.acl;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;

namespace jp.co.ralvirix.ridoc.smartnavi.util
{
    /// <summary>
    /// SDK共通メソッドクラス
    /// </summary>
    /// <version>2.0.0</version>
    public class RsnUtil
    {
        /// <summary>
        /// 不正なインターフェース定義を使用した場合のサーバーからの応答
        /// </summary>
        private const String BAD_INTERFACE = "80004002";

        /// <summary>
        /// サーバーシャットダウンのエラーコード
        /// </summary>
        private const int HRESULT_SERVER_STOP = -2146233079;

        /// <summary>
        /// 拡張子以外のドットが設定された場合のエラーコード。
        /// </summary>
        private const int HRESULT_INVALID_FORMAT_RESPONSE = -2146233033;

        /// <summary>OS予約文字、前後ドットをチェックする正規表現</summary>
        private const string REGULAR_EXPRESSIONS_INVALID_CHARS = "^[.]|[\\\\/:*?\"<>|]|[.]$";

        /// <summary>
        /// WebサーバーのURL、プロキシサーバーのURLが設定されているかをチェックする
        /// </summary>
        /// <param name="serverResource">サーバーリソースクラス</param>
        internal static void CheckConnectServer(RsnRestClient serverResource)
        {
            // The null test runs first, so the availability flag is read only on a real client. A
            // missing client and a client not marked available both raise SEQUENCE_INVALID.
            if (null == serverResource ||!serverResource.rsnConnectServerAvailable)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "the connect api is not executed.");
            }
        }

        /// <summary>
        /// ファイル名チェック
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="paramInvalidExtensions">禁止拡張子</param>
        /// <returns>チェックOKの場合、trueを返却する</returns>
        internal static bool CheckFileName(string fileName, string paramInvalidExtensions)
        {
            // ファイル名チェック
            if (Path.GetFileName(fileName).Length > 255)
            {
                // Path.GetFileName strips the directory, so the limit applies to the name part
                // only. A 255-character name inside a long directory path still passes here.
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the file name you specified is too long(exceeds 255 characters limit)");
            }

            // ファイル拡張子のチェック
            string extension = System.IO.Path.GetExtension(fileName).ToLower();

            // When a file has no extension, GetExtension returns an empty string and every
            // extension rule is skipped, including the blocked list.
            if (!String.IsNullOrEmpty(extension))
            {
                // GetExtension keeps the leading dot. For example, "Report.TXT" becomes ".txt"
                // after ToLower and then "txt" here, which is the form compared against the list.
                extension = extension.Replace(".", string.Empty);

                // The length is counted without the dot: ".docx" gives 4 and passes, while
                // ".abcdefg" gives 7 and is rejected.
                if(extension.Length > 6)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the file type(extension) you specified is too long(exceeds 6 characters limit) [" + fileName + "]");
                }

                // SmartNavi3で作成可能な拡張子 + 禁止拡張子指定なしの場合のデフォルトの禁止拡張子
                String defaultInvalidExtensions = "dll,ocx,sys,vxd,386,bat,com,lnk,reg,hta,js,pif,wsf";

                // 禁止拡張子が指定されている場合はそちらを使用する
                if (!String.IsNullOrEmpty(paramInvalidExtensions))
                {
                    // A non-empty caller list replaces the defaults entirely rather than adding to
                    // them. A caller list that omits "bat" therefore lets .bat files through.
                    defaultInvalidExtensions = paramInvalidExtensions;
                }
                // Entries are neither trimmed nor lower-cased, and the match below is exact. The
                // caller's list must therefore be lower case, without dots and without spaces
                // around commas; "exe, bat" yields " bat", which never matches.
                string[] invalidExtensionsArray = defaultInvalidExtensions.Split(new char[] { ',' });
                List<string> invalidExtensions = new List<string>(invalidExtensionsArray);
                
                // Contains uses exact, case-sensitive string comparison, which works because the
                // extension is already lower case.
                if (invalidExtensions.Contains(extension))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the file type(extension) you specified is not supported [" + fileName + "]");
                }
            }

            // 禁則文字(OSの予約文字)がファイル名に含まれていないかをチェック
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
            // Only the name without its extension is scanned here; the extension was checked above
            // only for length and the blocked list. The character set comes from the platform, so
            // it can differ between operating systems.
            char[] chars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in chars)
            {
                if (fileNameWithoutExt.IndexOf(invalidChar) > -1)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the file name contains not supported character [" + fileName + "]");
                }
            }

            // Existence is checked last, so a name that is both malformed and missing reports the
            // format error, not FILE_NOT_FOUND.
            if (false == System.IO.File.Exists(fileName))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.FILE_NOT_FOUND,
                    "the file path you specified does not exist [" + fileName + "]");
            }

            // Every failure throws, so callers never receive false from this method.
            return true;
        }

        /// <summary>
        /// Applies the file-name rules to a whole section name: the 255-character limit, the
        /// platform reserved characters, and a ban on a leading or trailing dot. The string is not
        /// split into name and extension, so dots in the middle are allowed. The method returns
        /// true or throws INPUT_ERROR.
        /// </summary>
        internal static bool CheckSectionName(string sectionName)
        {
            // No path is stripped here, so the limit is measured on the whole string.
            if (sectionName.Length > 255)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the section name you specified is too long(exceeds 255 characters limit)");
            }

            // 禁則文字(OSの予約文字)がファイル名に含まれていないかをチェック
            char[] chars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in chars)
            {
                if (sectionName.IndexOf(invalidChar) > -1)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the section name contains not supported character [" + sectionName + "]");
                }
            }

            // For example, ".a" and "a." are rejected and "a.b" passes. The message is the same
            // one used for reserved characters.
            if (sectionName.StartsWith(".") || sectionName.EndsWith("."))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the section name contains not supported character [" + sectionName + "]");
            }

            return true;
        }

        /// <summary>
        /// エラーの種類ごとに予め用意された例外を投げています。
        /// それ以外の例外が発生したらRsnSystemExceptionをスローします。
        /// </summary>
        /// <param name="e"></param>
        internal static void CheckCommonError(System.Exception e)
        {
            // This method never returns normally, because every branch ends in a throw. The type
            // tests run before the HRESULT lookup, so the HRESULT mapping applies only to
            // exceptions no type test matched. The ArgumentException test also matches its
            // subclasses, such as ArgumentNullException.
            if (e is RsnSystemException)
            {
                // RsnSystemExceptionの場合はそのままRsnSystemExceptionを返却
                if (RsnErrorKeyConsts.SYSTEM_UNKNOWN == ((RsnSystemException)e).Key
                    && BAD_INTERFACE == e.Message)
                {
                    // インターフェース不正の場合は入力エラーとする
                    ((RsnSystemException)e).Key = RsnErrorKeyConsts.INPUT_ERROR;
                }
                // The caller's own exception object is rethrown. Its Key is changed to INPUT_ERROR
                // only when it held SYSTEM_UNKNOWN and its message exactly equals BAD_INTERFACE;
                // any other key or message passes through unchanged.
                throw e;
            }
            else if (e is RsnRestSDKException)
            {
                // RsnRestSDKExceptionの場合は対応するRsnSystemExceptionを返却
                RsnRestSDKException rsnRestException = (RsnRestSDKException)e;
                // This keeps the REST exception's key and message and attaches it as the inner
                // exception. The ArgumentException and OutOfMemoryException branches below copy
                // only the message.
                throw new RsnSystemException(rsnRestException.Key, rsnRestException.Message, e);
            }
            else if (e is ArgumentException)
            {
                // 引数値が不正の場合は入力エラーとする
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, e.Message);
            }
            else if (e is OutOfMemoryException)
            {
                // メモリー不足の場合はメモリー不足例外とする
                throw new RsnSystemException(RsnErrorKeyConsts.OUT_OF_MEMORY, e.Message);
            }
            // HResultはprotected修飾なので、リフレクションにより値を取得する
            int hrResult = Convert.ToInt32(typeof(System.Exception).InvokeMember(
                           "HResult",
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.NonPublic |
                           System.Reflection.BindingFlags.GetProperty,
                           null,
                           e,
                           null,
                           System.Globalization.CultureInfo.InvariantCulture));

            // hrResult is the exception's HResult, read through reflection and converted to int.
            // Only the two codes held in these constants get their own keys, SERVER_STOP and
            // SESSION_TIMEOUT. Every other value ends in the constructor that wraps the whole
            // exception.
            if (HRESULT_SERVER_STOP == hrResult)
            {
                // サーバーが停止している場合はサーバー停止とする
                throw new RsnSystemException(RsnErrorKeyConsts.SERVER_STOP, e.Message);
            }
            else if (HRESULT_INVALID_FORMAT_RESPONSE == hrResult)
            {
                // 不正な形式を応答を受信した場合はセッションタイムアウトとする
                throw new RsnSystemException(RsnErrorKeyConsts.SESSION_TIMEOUT, e.Message);
            }

            // 上記のどれにも当てはまらない場合はシステム例外とする
            throw new RsnSystemException(e);
        }

        /// <summary>
        /// jp.co.ralvirix.ridoc.smartnavi.model.acl.RsnAccessRightに定義されたアクセス権情報を、
        /// jp.co.ralvirix.ridoc.smartnavi.model.RsnAclのアクセス権種別に変換します。
        /// </summary>
        /// <param name="rsnAccessRight">アクセス権情報</param>
        /// <param name="objectType">操作対象(キャビネット;CABINET、文書;DOCUMENT、フォルダー;FOLDER）</param>
        /// <returns>アクセス権種別（RsnAcl.ACL_XXX）</returns>
        /// <version>2.0.0</version>
        public static int GetAccessRight(RsnAccessRight rsnAccessRight, string objectType)
        {
            // Works in two steps: RsnConvertUtil.GetAccessRight turns the public flag object into
            // the REST AccessRight form, and the internal overload then classifies it. An
            // unmatched flag mix or an unknown objectType therefore yields ACL_SPECIAL rather than
            // an exception.
            return GetAccessRight(RsnConvertUtil.GetAccessRight(rsnAccessRight), objectType);
        }

        /// <summary>
        /// jp.co.ralvirix.ridoc.smartnavi.model.RsnAclに定義されたアクセス権種別を、
        /// jp.co.ralvirix.ridoc.smartnavi.model.acl.RsnAccessRightのアクセス権情報に変換します。
        /// </summary>
        /// <param name="accessRight">アクセス権（RsnAcl.ACL_XXX）</param>
        /// <param name="objectType">操作対象(キャビネット;CABINET、文書;DOCUMENT、フォルダー;FOLDER）</param>
        /// <returns>RsnAccessRight</returns>
        /// <version>2.0.0</version>
        public static RsnAccessRight GetAccessRightDetail(int accessRight, string objectType)
        {       
            // The three objectType blocks below are separate ifs, not else-ifs. An objectType
            // matching none of them returns this object as constructed, with no error. A matched
            // type with an unknown level throws INPUT_ERROR.
            RsnAccessRight rsnAccessRight = new RsnAccessRight();
            
            // The cabinet branch sets seven flags, including enableEmptyTrash but not
            // enableDelete, enableRead or enableUpdate, which stay as constructed. ACL_READ is not
            // accepted for a cabinet and falls through to the throw.
            if (RsnConsts.OBJECT_TYPE_CABINET == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnership = true;
                    rsnAccessRight.enableEmptyTrash = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                    rsnAccessRight.enableEmptyTrash = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                    rsnAccessRight.enableEmptyTrash = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                    rsnAccessRight.enableEmptyTrash = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            // The folder branch sets seven flags, with enableDelete in place of the cabinet's
            // trash flag. As with cabinets, ACL_READ is rejected.
            if (RsnConsts.OBJECT_TYPE_FOLDER == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableDelete = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnership = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            // Documents use six flags and are the only type that accepts ACL_READ, which grants
            // property and content read but not update. For example, ACL_UPDATE sets ReadProperty,
            // Read and Update to true and sets Delete, ChangeACL and AcquireOwnership to false.
            if (RsnConsts.OBJECT_TYPE_DOCUMENT == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = true;
                    rsnAccessRight.enableDelete = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnership = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = true;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else if (accessRight == RsnAcl.ACL_READ)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = false;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableRead = false;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnership = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            return rsnAccessRight;
        }

        /// <summary>
        /// jp.co.ralvirix.ridoc.smartnavi.restsdk.model.AccessRightに定義されたアクセス権情報を、
        /// jp.co.ralvirix.ridoc.smartnavi.model.RsnAclのアクセス権種別に変換します。
        /// </summary>
        /// <param name="accessRight">アクセス権情報</param>
        /// <param name="objectType">操作対象(キャビネット;CABINET、文書;DOCUMENT、フォルダー;FOLDER）</param>
        /// <returns>アクセス権種別（RsnAcl.ACL_XXX）</returns>
        /// <version>2.0.0</version>
        internal static int GetAccessRight(AccessRight accessRight, string objectType)
        {
            // Classifies by exact match: a level is returned only when every flag for the type
            // equals that level's pattern, tested from most to least permissive. Any other mix,
            // and any objectType other than the three, gives ACL_SPECIAL. Flags outside the type's
            // set are never read, so they cannot change the result.
            if (RsnConsts.OBJECT_TYPE_CABINET == objectType)
            {
                // For example, a cabinet with all seven flags true except enableClearTrash fails
                // this pattern and every later one, so it ends as ACL_SPECIAL.
                if (accessRight.enableReadProperty && accessRight.enableWriteProperty && accessRight.enableCreateSubFolder
                    && accessRight.enableCreateDocument && accessRight.enableChangeACL
                    && accessRight.enableAcquireOwnship && accessRight.enableClearTrash)
                {
                    return RsnAcl.ACL_FULLCONTROL;
                }
                else if (accessRight.enableReadProperty && accessRight.enableWriteProperty && accessRight.enableCreateSubFolder
                    && accessRight.enableCreateDocument && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship && !accessRight.enableClearTrash)
                {
                    return RsnAcl.ACL_UPDATE;
                }
                else if (accessRight.enableReadProperty && !accessRight.enableWriteProperty && !accessRight.enableCreateSubFolder
                    && !accessRight.enableCreateDocument && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship && !accessRight.enableClearTrash)
                {
                    return RsnAcl.ACL_READ_PROPERTY;
                }
                else if (!accessRight.enableReadProperty && !accessRight.enableWriteProperty && !accessRight.enableCreateSubFolder
                    && !accessRight.enableCreateDocument && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship && !accessRight.enableClearTrash)
                {
                    return RsnAcl.ACL_NONE;
                }
                else
                {
                    return RsnAcl.ACL_SPECIAL;
                }
            }
            if (RsnConsts.OBJECT_TYPE_FOLDER == objectType)
            {
                if (accessRight.enableReadProperty && accessRight.enableWriteProperty && accessRight.enableCreateSubFolder
                    && accessRight.enableCreateDocument && accessRight.enableDelete && accessRight.enableChangeACL
                    && accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_FULLCONTROL;
                }
                else if (accessRight.enableReadProperty && accessRight.enableWriteProperty && accessRight.enableCreateSubFolder
                    && accessRight.enableCreateDocument && !accessRight.enableDelete && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_UPDATE;
                }
                else if (accessRight.enableReadProperty && !accessRight.enableWriteProperty && !accessRight.enableCreateSubFolder
                    && !accessRight.enableCreateDocument && !accessRight.enableDelete && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_READ_PROPERTY;
                }
                else if (!accessRight.enableReadProperty && !accessRight.enableWriteProperty && !accessRight.enableCreateSubFolder
                    && !accessRight.enableCreateDocument && !accessRight.enableDelete && !accessRight.enableChangeACL
                    && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_NONE;
                }
                else
                {
                    return RsnAcl.ACL_SPECIAL;
                }
            }
            if (RsnConsts.OBJECT_TYPE_DOCUMENT == objectType)
            {
                // For example, ReadProperty and Read true with the other four flags false fails
                // the first two patterns and returns ACL_READ.
                if (accessRight.enableReadProperty && accessRight.enableRead && accessRight.enableUpdate
                    && accessRight.enableDelete && accessRight.enableChangeACL && accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_FULLCONTROL;
                }
                else if (accessRight.enableReadProperty && accessRight.enableRead && accessRight.enableUpdate
                    && !accessRight.enableDelete && !accessRight.enableChangeACL &&!accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_UPDATE;
                }
                else if (accessRight.enableReadProperty && accessRight.enableRead && !accessRight.enableUpdate
                    && !accessRight.enableDelete && !accessRight.enableChangeACL && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_READ;
                }
                else if (accessRight.enableReadProperty && !accessRight.enableRead && !accessRight.enableUpdate
                    && !accessRight.enableDelete && !accessRight.enableChangeACL && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_READ_PROPERTY;
                }
                else if (!accessRight.enableReadProperty && !accessRight.enableRead && !accessRight.enableUpdate
                    && !accessRight.enableDelete && !accessRight.enableChangeACL && !accessRight.enableAcquireOwnship)
                {
                    return RsnAcl.ACL_NONE;
                }
                else
                {
                    return RsnAcl.ACL_SPECIAL;
                }
            }
            // Reached only when objectType is none of the three known types.
            return RsnAcl.ACL_SPECIAL;
        }

        /// <summary>
        /// jp.co.ralvirix.ridoc.smartnavi.model.RsnAclに定義されたアクセス権種別を、
        /// jp.co.ralvirix.ridoc.smartnavi.restsdk.model.AccessRightのアクセス権情報に変換します。
        /// </summary>
        /// <param name="accessRight">アクセス権（RsnAcl.ACL_XXX）</param>
        /// <param name="objectType">操作対象(キャビネット;CABINET、文書;DOCUMENT、フォルダー;FOLDER）</param>
        /// <returns>AccessRight</returns>
        /// <version>2.0.0</version>
        internal static AccessRight GetWsAccessRightDetail(int accessRight, string objectType)
        {
            // Mirrors GetAccessRightDetail flag for flag but builds the REST-side type. Its fields
            // are named enableAcquireOwnship and enableClearTrash, where the public type uses
            // enableAcquireOwnership and enableEmptyTrash. The same rules hold: an unknown
            // objectType returns the object as constructed, an unknown level for a known type
            // throws INPUT_ERROR, and ACL_READ is accepted only for documents.
            AccessRight rsnAccessRight = new AccessRight();
            if (RsnConsts.OBJECT_TYPE_CABINET == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnship = true;
                    rsnAccessRight.enableClearTrash = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                    rsnAccessRight.enableClearTrash = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                    rsnAccessRight.enableClearTrash = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                    rsnAccessRight.enableClearTrash = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            // Sets exactly the seven flags that the folder branch of GetAccessRight reads, so each
            // accepted level classifies back to itself.
            if (RsnConsts.OBJECT_TYPE_FOLDER == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableDelete = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnship = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = true;
                    rsnAccessRight.enableCreateSubFolder = true;
                    rsnAccessRight.enableCreateDocument = true;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableWriteProperty = false;
                    rsnAccessRight.enableCreateSubFolder = false;
                    rsnAccessRight.enableCreateDocument = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            // Sets exactly the six flags the document classifier reads. For example,
            // ACL_READ_PROPERTY built here is returned as ACL_READ_PROPERTY there.
            if (RsnConsts.OBJECT_TYPE_DOCUMENT == objectType)
            {
                if (accessRight == RsnAcl.ACL_FULLCONTROL)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = true;
                    rsnAccessRight.enableDelete = true;
                    rsnAccessRight.enableChangeACL = true;
                    rsnAccessRight.enableAcquireOwnship = true;
                }
                else if (accessRight == RsnAcl.ACL_UPDATE)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = true;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else if (accessRight == RsnAcl.ACL_READ)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = true;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else if (accessRight == RsnAcl.ACL_READ_PROPERTY)
                {
                    rsnAccessRight.enableReadProperty = true;
                    rsnAccessRight.enableRead = false;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else if (accessRight == RsnAcl.ACL_NONE)
                {
                    rsnAccessRight.enableReadProperty = false;
                    rsnAccessRight.enableRead = false;
                    rsnAccessRight.enableUpdate = false;
                    rsnAccessRight.enableDelete = false;
                    rsnAccessRight.enableChangeACL = false;
                    rsnAccessRight.enableAcquireOwnship = false;
                }
                else
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                        "the access right you specified is invalid (please use RsnAcl#ACL_XXX const.)");
                }
            }
            return rsnAccessRight;
        }

        /// <summary>
        /// 指定の文字列に Shift-JIS で表現できない文字が含まれているかを
        /// チェックする。
        /// </summary>
        /// <param name="name">チェックを行う文字列</param>
        /// <returns>ShiftJISで表現できない場合false</returns>
        public static bool CheckInvalidChars(string name)
        {
            // Null counts as representable and returns true. The empty string also returns true,
            // because its round trip is also empty.
            if (name == null)
            {
                return true;
            }
            // Encodes to code page 932 and decodes back. Characters the code page cannot hold are
            // replaced during encoding, so the decoded text differs from the input and Equals
            // returns false. For example, plain ASCII or kana round-trips unchanged and gives
            // true.
            byte[] szold = Encoding.GetEncoding(932).GetBytes(name);
            String sznew = Encoding.GetEncoding(932).GetString(szold);
            return name.Equals(sznew);
        }

        /// <summary>
        /// 指定の文字列に Shift-JIS で表現できない文字が含まれていた場合に、
        /// その文字と置き換える文字を指定して、置き換えた結果を得る.
        /// </summary>
        /// <param name="name">チェックを行う文字列</param>
        /// <param name="newChar">置換文字</param>
        /// <returns>置換した文字列を渡す</returns>
        public static string ReplaceInvalidChars(string name, char newChar)
        {
            if (name == null)
            {
                return null;
            }
            // If the whole string round-trips, it is returned as is, so the per-character loop
            // runs only when at least one character fails.
            if (CheckInvalidChars(name))
            {
                return name;
            }
            char[] chars = name.ToCharArray();
            string szNewChar = newChar.ToString();
            string szFilterdName = null;
            // Each char is round-tripped on its own: a failing char is replaced by newChar and all
            // others are copied. Because each char yields exactly one char, the result has the
            // input's length. For example, with '_', one unrepresentable char in the middle comes
            // back as '_' in that position.
            foreach (char c in chars)
            {
                string cc = c.ToString();
                byte[] szold = Encoding.GetEncoding(932).GetBytes(cc);
                string sznew = Encoding.GetEncoding(932).GetString(szold);
                if (!sznew.Equals(cc))
                {
                    // szFilterdName starts as null, and concatenating onto null yields just the
                    // appended text, so the first character needs no special case.
                    szFilterdName += szNewChar;
                }
                else
                {
                    szFilterdName += cc;
                }
            }
            return szFilterdName;
        }

        /// <summary>
        /// 指定した文字列がファイル名として有効かを確認します。
        /// OS予約文字、前後ドット有効性をチェックします。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        /// <since>3.0.0</since>
        public static bool CheckInvalidFileName(string fileName)
        {
            // Null counts as valid and returns true. Otherwise the name is invalid when the
            // pattern finds a leading dot, a trailing dot or any of \ / : * ? " < > |.
            if (fileName == null)
            {
                return true;
            }

            // For example, "a.txt" gives true, while ".a", "a." and "a:b" give false. The pattern
            // fixes the character set, unlike CheckFileName, which uses the platform list.
            return !Regex.IsMatch(fileName, REGULAR_EXPRESSIONS_INVALID_CHARS);
        }

        /// <summary>
        /// 指定した文字列に含まれるファイル名として無効な文字を
        /// 指定文字に置き変え結果を返します。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="newChar"></param>
        /// <returns></returns>
        /// <since>3.0.0</since>
        public static string ReplaceInvalidFileName(string fileName, char newChar)
        {
            if (fileName == null)
            {
                return null;
            }

            // Each match is replaced by newChar, with positions taken from the original string, so
            // only the first and last characters count as leading or trailing dots. For example,
            // with '_', ".a?b." becomes "_a_b_" and "..a" becomes "_.a". If newChar is itself a
            // matched character, the result can still fail CheckInvalidFileName.
            String szfileName = Regex.Replace(fileName, REGULAR_EXPRESSIONS_INVALID_CHARS, newChar.ToString());
            return szfileName;
        }

        /// <summary>
        /// サーバーの機能に該当APIが存在するかをチェック
        /// </summary>
        /// <param name="sdkVersion">メソッドが追加されたWebServerのバージョン</param>
        /// <param name="serverVersion">サーバーのバージョン</param>
        internal static void CheckServerVersion(int sdkVersion, int serverVersion)
        {
            // Throws when the API needs a newer server than the connected one: sdkVersion 3
            // against serverVersion 2 throws, and equal values pass. The exception is
            // NotSupportedException, not RsnSystemException, so a catch for the SDK exception type
            // alone will not handle it.
            if (sdkVersion > serverVersion)
            {
                throw new System.NotSupportedException("対応するメソッドがサーバーに存在しません。");
            }
        }
    }
}
