namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// The setting contents of the access control
    /// </summary>
    public class Ace
    {
	    /// <summary>
	    /// Access control person
	    /// </summary>
	    public Entry entry { get; set; } 

	    /// <summary>
	    /// Access rights 
	    /// </summary>
	    public AccessRight detail { get; set; }

	    /// <summary>
	    /// Access rights (default value of the document)
	    /// </summary>
	    public AccessRight documentDefaultDetail { get; set; } 


    }
}
