/*
 * Gives every test one way to call the running site over HTTP as a named user and to run SQL
 * against its database. Pages come back as Page records, whose Denied flag reads an access-denied
 * redirect. The assembly attribute runs tests one at a time because they share a single database
 * and reuse fixed ID ranges.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using MySqlConnector;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SiteTests;

/// <summary>The running site (SITE_URL) and its database (DB_PORT, DB_NAME), as test.sh starts them.</summary>
public static class Site
{
    static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090/";
    static readonly string Connection = $"Server=127.0.0.1;Port={Environment.GetEnvironmentVariable("DB_PORT") ?? "3316"};Database={Environment.GetEnvironmentVariable("DB_NAME") ?? "lstest"};User ID=lsweb;Password=lsweb;Allow User Variables=true";
    /// <summary>
    /// With redirects off, a denial arrives as a 302 that Denied can inspect rather than as the
    /// access-denied page itself.
    /// </summary>
    static readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };

    public record Page(HttpStatusCode Status, string Body, HttpResponseMessage Response)
    {
        /// <summary>
        /// True only for a redirect whose Location ends in accessdenied.aspx; any other status,
        /// including an error, reads as not denied.
        /// </summary>
        public bool Denied => Status == HttpStatusCode.Redirect && Response.Headers.Location!.ToString().EndsWith("accessdenied.aspx");
    }

    public static Page Get(string user, string path) => Send(user, new HttpRequestMessage(HttpMethod.Get, path));

    public static Page Post(string user, string path, IDictionary<string, string> form) =>
        Send(user, new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(form) });

    public static Page Send(string user, HttpRequestMessage request)
    {
        // A null user sends no Authorization header; otherwise Basic credentials carry the user
        // name with a fixed password.
        if (user != null)
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":x")));
        HttpResponseMessage response = Client.Send(request);
        return new Page(response.StatusCode, response.Content.ReadAsStringAsync().Result, response);
    }

    /// <summary>Runs SQL on the site's database; @p0, @p1, ... take the values.</summary>
    public static void Sql(string sql, params object[] values)
    {
        // Opens a new connection per call; one batch may hold several statements, and each batch
        // runs after the session SQL mode is set.
        using var connection = new MySqlConnection(Connection);
        connection.Open();
        using var command = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'; " + sql, connection);
        for (int i = 0; i < values.Length; i++)
            command.Parameters.AddWithValue("@p" + i, values[i]);
        command.ExecuteNonQuery();
    }

    /// <summary>Makes a website user with these rights (names of LS.Enums.Permission), replacing any of that name.</summary>
    public static void User(string name, int? agentId, params string[] permissions)
    {
        // Permissions are removed before the user row, because their subquery finds the UserID
        // through that row; the date format stored here decides how pages print dates.
        Sql("DELETE FROM tsysWebUserPermissions WHERE UserID IN (SELECT UserID FROM tsysWebUsers WHERE Username = @p0); DELETE FROM tsysWebUsers WHERE Username = @p0;" +
            "INSERT INTO tsysWebUsers (Username, AgentID, DateFormat) VALUES (@p0, @p1, 'yyyy-MM-dd HH:mm');", name, agentId);
        foreach (string permission in permissions)
            Sql("INSERT INTO tsysWebUserPermissions (UserID, Permission) SELECT UserID, @p1 FROM tsysWebUsers WHERE Username = @p0", name, permission);
    }
}
