namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Element of favorite categories class
    /// </summary>
    public class FavoriteCategory : Folder {

	    /// <summary>
	    /// This overrides the type that the Folder base would otherwise give, so the object reports
	    /// itself as a favorite category.
	    /// </summary>
	    public FavoriteCategory() {
		    // Because the base constructor runs first, this assignment is the value that remains.
		    this.type=TYPE_FAVORITE_CATEGORY;
	    }

	    /// <summary>
	    /// Target profile ID
	    /// </summary>
	    public string profileId{get; set;}

	    /// <summary>
	    /// Category type
	    /// </summary>
	    public string categoryType { get; set; } 

	    /// <summary>
	    /// Does the category system exist?
	    /// </summary>
	    public bool isSystemCategory { get; set; } 
    }
}
