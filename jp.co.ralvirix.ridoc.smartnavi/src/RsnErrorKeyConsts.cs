/*
 * Defines string keys that name error conditions, arranged in runs by the object they concern:
 * authentication, sessions and server state, permissions, cabinets, folders, documents, sections
 * and versions, files, search, wordbooks, shortcuts and trays. Each key's text matches its field
 * name except for one section key, so code comparing keys should go through the field. The keys
 * are static readonly fields rather than const, so their text is read from this class at run time
 * instead of being copied into calling code when it is compiled.
 */
namespace jp.co.ralvirix.ridoc.smartnavi{
/// <summary>
/// Holds no instance state; every member besides the constructor is a static string field.
/// </summary>
public class RsnErrorKeyConsts
{
/// <summary>
/// Public and empty, so an instance can be created but carries nothing; the keys are reached
/// through the type name.
/// </summary>
public RsnErrorKeyConsts()
{
}
public static readonly string AUTHENTICATION_FAULT = "AUTHENTICATION_FAULT";
public static readonly string AUTHENTICATION_SERVICE_ERROR = "AUTHENTICATION_SERVICE_ERROR";
public static readonly string INPUT_ERROR = "INPUT_ERROR";
public static readonly string DIRECTORY_SERVICE_ERROR = "DIRECTORY_SERVICE_ERROR";
public static readonly string OUT_OF_MEMORY = "OUT_OF_MEMORY";
public static readonly string SEQUENCE_INVALID = "SEQUENCE_INVALID";
public static readonly string SERVER_STOP = "SERVER_STOP";
public static readonly string SESSION_DESTROYED = "SESSION_DESTROYED";
public static readonly string SESSION_TIMEOUT = "SESSION_TIMEOUT";
public static readonly string SOCKET_OPEN_ERROR = "SOCKET_OPEN_ERROR";
public static readonly string SYSTEM_UNKNOWN = "SYSTEM_UNKNOWN";
/// <summary>
/// The only key declared internal, so it can be read inside this assembly but not by outside
/// callers.
/// </summary>
internal static readonly string SUCCEED = "SUCCEED";
/// <summary>
/// These three support keys tell apart the server, the object and the server version as the source
/// of the limitation.
/// </summary>
public static readonly string NOT_SUPPORTED_IN_SERVER = "NOT_SUPPORTED_IN_SERVER";
public static readonly string NOT_SUPPORTED_IN_OBJECT = "NOT_SUPPORTED_IN_OBJECT";
public static readonly string UNSUPPORTED_SERVER_VERSION = "UNSUPPORTED_SERVER_VERSION";
public static readonly string OWNERSHIP_UNAUTHORIZED = "OWNERSHIP_UNAUTHORIZED";
public static readonly string MANAGE_ACL_UNAUTHORIZED = "MANAGE_ACL_UNAUTHORIZED";
public static readonly string EMPTY_TRASH_UNAUTHORIZED = "EMPTY_TRASH_UNAUTHORIZED";
public static readonly string INCONSISTENT_OPERATION = "INCONSISTENT_OPERATION";
/// <summary>
/// These carry no object prefix, unlike the cabinet, folder, document and shortcut keys that
/// follow, which add the object to lock and permission conditions.
/// </summary>
public static readonly string LOCKED = "LOCKED";
public static readonly string ALREADY_OPENED = "ALREADY_OPENED";
public static readonly string ALREADY_SAVED = "ALREADY_SAVED";
public static readonly string SUBOBJECT_UNAUTHORIZED = "SUBOBJECT_UNAUTHORIZED";
public static readonly string SUBOBJECT_DELETE_UNAUTHORIZED = "SUBOBJECT_DELETE_UNAUTHORIZED";
public static string CABINET_CREATE_DOCUMENT_UNAUTHORIZED = "CABINET_CREATE_DOCUMENT_UNAUTHORIZED";
public static readonly string CABINET_CREATE_FOLDER_UNAUTHORIZED = "CABINET_CREATE_FOLDER_UNAUTHORIZED";
public static readonly string CABINET_LOCKED = "CABINET_LOCKED";
public static readonly string CABINET_NOT_FOUND = "CABINET_NOT_FOUND";
public static readonly string CABINET_UPDATE_UNAUTHORIZED = "CABINET_UPDATE_UNAUTHORIZED";
/// <summary>
/// Folder keys; the PARENT_ and DESTINATION_ variants have their own keys, so a condition on a
/// folder other than the one acted on gets a distinct value.
/// </summary>
public static readonly string FOLDER_ALL_UNAUTHORIZED = "FOLDER_ALL_UNAUTHORIZED";
public static readonly string FOLDER_DELETED = "FOLDER_DELETED";
public static readonly string FOLDER_DELETE_UNAUTHORIZED = "FOLDER_DELETE_UNAUTHORIZED";
public static readonly string FOLDER_CREATE_DOCUMENT_UNAUTHORIZED = "FOLDER_CREATE_DOCUMENT_UNAUTHORIZED";
public static readonly string FOLDER_LOCKED = "FOLDER_LOCKED";
public static readonly string FOLDER_MOVED = "FOLDER_MOVED";
public static readonly string FOLDER_SUBOBJECT_LOCKED = "FOLDER_SUBOBJECT_LOCKED";
public static readonly string FOLDER_READ_UNAUTHORIZED = "FOLDER_READ_UNAUTHORIZED";
public static readonly string FOLDER_ALREADY_EXIST = "FOLDER_ALREADY_EXIST";
public static readonly string FOLDER_IN_TRASH = "FOLDER_IN_TRASH";
public static readonly string FOLDER_UPDATE_UNAUTHORIZED = "FOLDER_UPDATE_UNAUTHORIZED";
public static readonly string PARENT_FOLDER_ALL_UNAUTHORIZED = "PARENT_FOLDER_ALL_UNAUTHORIZED";
public static readonly string FOLDER_CREATE_SUBFOLDER_UNAUTHORIZED = "FOLDER_CREATE_SUBFOLDER_UNAUTHORIZED";
public static readonly string DESTINATION_FOLDER_IN_TRASH = "DESTINATION_FOLDER_IN_TRASH";
public static readonly string DESTINATION_FOLDER_DELETED = "DESTINATION_FOLDER_DELETED";
public static readonly string DESTINATION_FOLDER_ALL_UNAUTHORIZED = "DESTINATION_FOLDER_ALL_UNAUTHORIZED";
/// <summary>
/// Document keys, nine in a row, in the same order as the nine shortcut keys further down.
/// </summary>
public static readonly string DOCUMENT_ALL_UNAUTHORIZED = "DOCUMENT_ALL_UNAUTHORIZED";
public static readonly string DOCUMENT_DELETED = "DOCUMENT_DELETED";
public static readonly string DOCUMENT_DELETE_UNAUTHORIZED = "DOCUMENT_DELETE_UNAUTHORIZED";
public static readonly string DOCUMENT_LOCKED = "DOCUMENT_LOCKED";
public static readonly string DOCUMENT_MOVED = "DOCUMENT_MOVED";
public static readonly string DOCUMENT_READ_UNAUTHORIZED = "DOCUMENT_READ_UNAUTHORIZED";
public static readonly string DOCUMENT_IN_TRASH = "DOCUMENT_IN_TRASH";
public static readonly string DOCUMENT_UPDATE_UNAUTHORIZED = "DOCUMENT_UPDATE_UNAUTHORIZED";
public static readonly string DOCUMENT_UPDATE_AND_DELETE_UNAUTHORIZED = "DOCUMENT_UPDATE_AND_DELETE_UNAUTHORIZED";
public static readonly string PROPERTY_NOT_ORDERABLE = "PROPERTY_NOT_ORDERABLE";
/// <summary>
/// The field name and its text differ here: the value is SECTION_DELETED, so a match against a
/// literal built from the field name would miss it.
/// </summary>
public static readonly string SECTION_DELTED = "SECTION_DELETED";
public static readonly string SECTION_DATA_NOT_EXIST = "SECTION_DATA_NOT_EXIST";
/// <summary>
/// Version keys cover a deleted version, an invalid index and a count above its upper limit.
/// </summary>
public static readonly string VERSION_DELETED = "VERSION_DELETED";
public static readonly string VERSION_INVALID_INDEX = "VERSION_INVALID_INDEX";
public static readonly string VERSION_NUMBER_UPPER_LIMIT_OVER = "VERSION_NUMBER_UPPER_LIMIT_OVER";
public static readonly string DOCUMENTTYPE_NOT_FOUND = "DOCUMENTTYPE_NOT_FOUND";
/// <summary>
/// File keys, including two for size limits: one for a file and one for an upload temporary file
/// name.
/// </summary>
public static readonly string FILE_ACCESS_ERROR = "FILE_ACCESS_ERROR";
public static readonly string FILE_NOT_FOUND = "FILE_NOT_FOUND";
public static readonly string FILE_OPEN_ERROR = "FILE_OPEN_ERROR";
public static readonly string FILE_SIZE_OVER = "FILE_SIZE_OVER";
public static readonly string UPLOAD_TEMP_FILENAME_SIZE_OVER = "UPLOAD_TEMP_FILENAME_SIZE_OVER";
public static readonly string SEARCH_NOT_EXECUTED = "SEARCH_NOT_EXECUTED";
public static readonly string SEARCHING = "SEARCHING";
public static readonly string WORD_ALREADY_EXIST = "WORD_ALREADY_EXIST";
public static readonly string WORDBOOK_NOT_EDITABLE = "WORDBOOK_NOT_EDITABLE";
public static readonly string WORDBOOK_NOT_FOUND = "WORDBOOK_NOT_FOUND";
public static readonly string GET_RESULT_CANCELED = "GET_RESULT_CANCELED";
public static readonly string SUBOBJECT_COUNT_UPPER_LIMIT_OVER = "SUBOBJECT_COUNT_UPPER_LIMIT_OVER";
public static readonly string SERVER_BUSY = "SERVER_BUSY";
/// <summary>
/// Shortcut keys repeat the document set one for one, so handling written for document keys can be
/// paired with these by suffix.
/// </summary>
public static readonly string SHORTCUT_ALL_UNAUTHORIZED = "SHORTCUT_ALL_UNAUTHORIZED";
public static readonly string SHORTCUT_DELETED = "SHORTCUT_DELETED";
public static readonly string SHORTCUT_DELETE_UNAUTHORIZED = "SHORTCUT_DELETE_UNAUTHORIZED";
public static readonly string SHORTCUT_LOCKED = "SHORTCUT_LOCKED";
public static readonly string SHORTCUT_MOVED = "SHORTCUT_MOVED";
public static readonly string SHORTCUT_READ_UNAUTHORIZED = "SHORTCUT_READ_UNAUTHORIZED";
public static readonly string SHORTCUT_IN_TRASH = "SHORTCUT_IN_TRASH";
public static readonly string SHORTCUT_UPDATE_UNAUTHORIZED = "SHORTCUT_UPDATE_UNAUTHORIZED";
public static readonly string SHORTCUT_UPDATE_AND_DELETE_UNAUTHORIZED = "SHORTCUT_UPDATE_AND_DELETE_UNAUTHORIZED";
/// <summary>
/// The final run covers tray lookups and an aborted export; EXPORT_ABORT is the last key declared.
/// </summary>
public static readonly string DOCUMENTTRAY_NOT_FOUND = "DOCUMENTTRAY_NOT_FOUND";
public static readonly string TRAY_NOT_FOUND = "TRAY_NOT_FOUND";
public static readonly string EXPORT_ABORT = "EXPORT_ABORT";
}
}
