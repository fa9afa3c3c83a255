using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Class that has cabinet policy parameters
    /// </summary>
    public class CabinetPolicy : ObjectBase
    {
	    /// <summary>
	    /// Display language
	    /// </summary>
	    public string language{get; set;}
	
	    /// <summary>
	    /// Flags of PDF display permission
	    /// </summary>
	    public bool permissionPDF{get; set;}
	
	    /// <summary>
	    /// Flag for permission to display thumbnail
	    /// </summary>
	    public bool permissionThumbnail{get; set;}
	
	    /// <summary>
	    /// Flag of the text of permission display
	    /// </summary>
	    public bool permissionFullText{get; set;}
	
	    /// <summary>
	    /// Flag of permission to display JPEG
	    /// </summary>
	    public bool permissionJPEG{get; set;}	
	
    }
}
