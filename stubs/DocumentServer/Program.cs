// Document-server stand-in (a stub, not the document server): a small REST service on
// 127.0.0.1 under /rsn/rest/ that answers the calls the program's jobs make through the SDK,
// computed from a JSON store file (users, one cabinet, folders, documents and their sections;
// each section's PDF is a file beside the store).
//
//   DocumentServer <port> <store.json>
//
// Basic auth as the SDK sends it: "systeminfo:" for the server info, "authenticate:account:
// password:domain" to log in, "accesstoken:<token>" for everything else. A missing or ended token
// gives 401, an unknown id 404.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;

string storePath = Path.GetFullPath(args[1]);
var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(storePath), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
var tokens = new ConcurrentDictionary<string, User>();
var searches = new ConcurrentDictionary<string, List<StoreDocument>>();

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls("http://127.0.0.1:" + args[0]);
var app = builder.Build();
var api = app.MapGroup("/rsn/rest");

// The Basic auth user (the action) and password, or null.
(string Action, string Secret)? Credentials(HttpRequest request)
{
    string header = request.Headers.Authorization.ToString();
    if (!header.StartsWith("Basic ")) return null;
    string text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6)));
    int colon = text.IndexOf(':');
    return colon < 0 ? null : (text.Substring(0, colon), text.Substring(colon + 1));
}

User LoggedIn(HttpRequest request)
{
    var credentials = Credentials(request);
    return credentials?.Action == "accesstoken" && tokens.TryGetValue(credentials.Value.Secret, out User user) ? user : null;
}

// Everything but the server info and the login needs a logged-in token; 401 otherwise.
var secured = api.MapGroup("").AddEndpointFilter(async (context, next) =>
    LoggedIn(context.HttpContext.Request) == null ? Results.Unauthorized() : await next(context));

bool IsCabinet(string id) => id == store.Cabinet.Id;
StoreFolder FindFolder(string id) => store.Folders.FirstOrDefault(f => f.Id == id);
StoreDocument FindDocument(string id) => store.Documents.FirstOrDefault(d => d.Id == id);
// The folder an id stands for as a holder of children: null for the cabinet, which holds the
// top-level folders and documents.
string Holder(string folderId) => folderId == null || IsCabinet(folderId) ? null : folderId;

api.MapGet("/service/serverinfo", (HttpRequest request) =>
    Credentials(request)?.Action != "systeminfo" ? Results.Unauthorized()
        : Results.Json(new { serverName = store.ServerName, ip = "127.0.0.1", authProvider = 0, rsnVersion = store.RsnVersion }));

api.MapPost("/service/auth", (HttpRequest request) =>
{
    var credentials = Credentials(request);
    if (credentials?.Action == "authenticate")
    {
        // account:password:domain; the password is everything between the first and last colon.
        string rest = credentials.Value.Secret;
        int first = rest.IndexOf(':'), last = rest.LastIndexOf(':');
        User user = first < 0 || first == last ? null : store.Users.FirstOrDefault(u =>
            u.Account == rest.Substring(0, first) && u.Password == rest.Substring(first + 1, last - first - 1)
            && (u.Domain ?? "") == rest.Substring(last + 1));
        if (user != null)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return Results.Json(new { accessToken = token });
        }
    }
    return Results.Unauthorized();
});

secured.MapPost("/service", () => Results.Ok());

secured.MapDelete("/service", (HttpRequest request) =>
{
    tokens.TryRemove(Credentials(request).Value.Secret, out _);
    return Results.Ok();
});

secured.MapGet("/cabinet", () =>
    Results.Json(new { cabinetList = new[] { new { id = store.Cabinet.Id, name = store.Cabinet.Name, type = "cabinet" } } }));

secured.MapPost("/cabinet/{id}", (string id) => IsCabinet(id) ? Results.Ok() : Results.NotFound());

secured.MapGet("/user/profile", (HttpRequest request) =>
{
    User user = LoggedIn(request);
    return Results.Json(new { id = user.Id, name = user.Account, domainName = user.Domain, entryType = "user" });
});

secured.MapGet("/folder/{id}/folderlist", (string id) =>
    !IsCabinet(id) && FindFolder(id) == null ? Results.NotFound()
        : Results.Json(new { folderList = store.Folders.Where(f => Holder(f.ParentId) == Holder(id)).Select(f => new { id = f.Id, name = f.Name, type = "folder" }) }));

secured.MapGet("/folder/{id}/documentlist", (string id) =>
    !IsCabinet(id) && FindFolder(id) == null ? Results.NotFound()
        : Results.Json(new { documentList = store.Documents.Where(d => Holder(d.FolderId) == Holder(id)).Select(d => new { id = d.Id, name = d.Name, status = d.Status, type = "document" }) }));

secured.MapGet("/folder/{id}", (string id) =>
{
    StoreFolder folder = FindFolder(id);
    if (folder == null) return Results.NotFound();
    var pathIds = new List<string>();
    for (StoreFolder parent = FindFolder(folder.ParentId); parent != null; parent = FindFolder(parent.ParentId))
    {
        pathIds.Insert(0, parent.Id);
    }
    return Results.Json(new { id = folder.Id, name = folder.Name, type = "folder", pathIds });
});

secured.MapGet("/document/{id}", (string id) =>
    FindDocument(id) is StoreDocument d ? Results.Json(new
    {
        id = d.Id, name = d.Name, type = "document", parentId = d.FolderId, status = d.Status,
        userString1 = d.UserString1, userString2 = d.UserString2,
        lastUpdateDate = d.LastUpdateDate, retensionDate = d.RetensionDate,
    }) : Results.NotFound());

secured.MapGet("/section", (string id) =>
    FindDocument(id) is StoreDocument d
        ? Results.Json(new { sectionList = d.Sections.Select((s, i) => new { id = d.Id, name = s.Name, sectionNo = i + 1, enablePDF = s.Pdf != null }) })
        : Results.NotFound());

secured.MapGet("/section/{sectionNo}/filedownload", (int sectionNo, string id) =>
    FindDocument(id)?.Sections.ElementAtOrDefault(sectionNo - 1)?.Pdf is string pdf
        ? Results.Bytes(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(storePath), pdf)), "application/pdf")
        : Results.NotFound());

// Full-text search: the documents within the range (its subfolders too when asked) whose name,
// userString fields or, with fts, section text hold every keyword; kept under a new token.
secured.MapPost("/search", (SearchCondition condition) =>
{
    if (condition.Range.Type != "cabinet" && FindFolder(condition.Range.Id) == null) return Results.NotFound();
    string range = condition.Range.Type == "cabinet" ? null : condition.Range.Id;
    bool InRange(string folderId)
    {
        for (string id = folderId; ; id = FindFolder(id).ParentId)
        {
            if (id == range) return true;
            if (id == null || !condition.SearchSubFolder) return false;
        }
    }
    bool Matches(StoreDocument d, string keyword) =>
        new[] { d.Name, d.UserString1, d.UserString2 }.Concat(condition.Fts ? d.Sections.Select(s => s.Text) : Enumerable.Empty<string>())
            .Any(text => text != null && text.Contains(keyword));
    List<StoreDocument> hits = condition.SearchDocument
        ? store.Documents.Where(d => InRange(d.FolderId) && (condition.Keywords ?? new List<string>()).All(k => Matches(d, k))).ToList()
        : new List<StoreDocument>();
    string token = Guid.NewGuid().ToString("N");
    searches[token] = hits;
    return Results.Json(new { searchToken = token, documentCounts = hits.Count, folderCounts = 0 });
});

secured.MapGet("/search/{token}/documentlist", (string token, int nextIndex, int counts) =>
    searches.TryGetValue(token, out List<StoreDocument> hits)
        ? Results.Json(new { documentList = hits.Skip(nextIndex).Take(counts).Select(d => new { id = d.Id, name = d.Name, type = "document" }) })
        : Results.NotFound());

app.Start();
Console.WriteLine("listening on 127.0.0.1:" + args[0]);
app.WaitForShutdown();

/// <summary>The members of the SDK's search condition that the search reads.</summary>
class SearchCondition
{
    public List<string> Keywords { get; set; }
    public SearchRange Range { get; set; }
    public bool SearchDocument { get; set; }
    public bool SearchSubFolder { get; set; }
    public bool Fts { get; set; }
}

class SearchRange
{
    public string Id { get; set; }
    public string Type { get; set; }
}

class Store
{
    public string ServerName { get; set; }
    public string RsnVersion { get; set; }
    public List<User> Users { get; set; }
    public StoreCabinet Cabinet { get; set; }
    public List<StoreFolder> Folders { get; set; }
    public List<StoreDocument> Documents { get; set; }
}

class User
{
    public string Id { get; set; }
    public string Account { get; set; }
    public string Password { get; set; }
    public string Domain { get; set; }
}

class StoreCabinet
{
    public string Id { get; set; }
    public string Name { get; set; }
}

/// <summary>A folder; ParentId is null for a folder right under the cabinet.</summary>
class StoreFolder
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string ParentId { get; set; }
}

/// <summary>A document; FolderId is null for a document right under the cabinet.</summary>
class StoreDocument
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string FolderId { get; set; }
    public int Status { get; set; }
    public string UserString1 { get; set; }
    public string UserString2 { get; set; }
    public string LastUpdateDate { get; set; }
    public string RetensionDate { get; set; }
    public List<StoreSection> Sections { get; set; } = new List<StoreSection>();
}

/// <summary>A section: Pdf names its PDF file beside the store (null: none), Text its full text.</summary>
class StoreSection
{
    public string Name { get; set; }
    public string Pdf { get; set; }
    public string Text { get; set; }
}
