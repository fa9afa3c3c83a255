using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Class of access rights
    /// </summary>
    public class AccessRight
    {
	    /// <summary>
	    /// Flags for User-defined attribute value of Read
	    /// </summary>
	    public bool enableReadProperty{get; set;} 

	    /// <summary>
	    /// Flags for User-defined attribute value of Write
	    /// </summary>
	    public bool enableWriteProperty{get; set;} 

	    /// <summary>
	    /// Flags of Read
	    /// </summary>
	    public bool enableRead{get; set;} 

	    /// <summary>
	    /// Flags of Update
	    /// </summary>
	    public bool enableUpdate{get; set;} 

	    /// <summary>
	    /// Delete Permission Flag
	    /// </summary>
	    public bool enableDelete{get; set;} 

	    /// <summary>
	    /// Change Privilege Flag
	    /// </summary>
	    public bool enableChangeACL{get; set;} 

	    /// <summary>
	    /// Take possession permission flag
	    /// </summary>
	    public bool enableAcquireOwnship{get; set;} 

	    /// <summary>
	    /// Permission to registering new doc flag
	    /// </summary>
	    public bool enableCreateDocument { get; set; }

	    /// <summary>
	    /// Folder registrations permission flag
	    /// </summary>
	    public bool enableCreateSubFolder { get; set; } 

	    /// <summary>
	    /// Clear trash permission flag
	    /// </summary>
	    public bool enableClearTrash{get; set;} 

    }
}
