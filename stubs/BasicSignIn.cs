// Stand-in for Windows sign-in, which can't be had here: an HTTP module that takes the user name
// from HTTP Basic credentials (the password is not checked) and sets HttpContext.User; a request
// without them is answered 401 with a Basic challenge.
using System;
using System.Security.Principal;
using System.Text;
using System.Web;

namespace Stubs
{
    public sealed class BasicSignIn : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += delegate
            {
                HttpContext context = application.Context;
                string header = context.Request.Headers["Authorization"];
                if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                {
                    string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                    int colon = credentials.IndexOf(':');
                    string name = colon < 0 ? credentials : credentials.Substring(0, colon);
                    if (name.Length > 0)
                    {
                        context.User = new GenericPrincipal(new GenericIdentity(name, "Basic"), new string[0]);
                        return;
                    }
                }
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Web console\"");
                application.CompleteRequest();
            };
        }

        public void Dispose()
        {
        }
    }
}
