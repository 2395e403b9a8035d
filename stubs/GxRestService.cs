// Stand-in for the generator's .NET runtime: the base of a WCF REST service and the session cookie
// that keeps a client's session between its requests.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Web.Security;
namespace GeneXus.Utils
{
   public class GxRestService
   {
      protected IGxContext context ;
      protected bool RunAsMain = true ;

      public GxRestService( )
      {
         context = new GxContext(GxSessionCookie.GetSession());
         DataStoreUtil.LoadDataStores(context);
      }

      // Stand-in for the sign-in check: these services ask for none, so every request passes.
      protected bool ProcessHeaders( string serviceName )
      {
         return true ;
      }

      // Answers the request with an HTTP error status whose description is the message.
      protected void WebException( Exception e )
      {
         OutgoingWebResponseContext response = WebOperationContext.Current.OutgoingResponse;
         response.StatusCode = HttpStatusCode.InternalServerError;
         response.StatusDescription = Regex.Replace(e.Message, @"\s+", " ");
      }

      protected void Cleanup( )
      {
         context.CloseConnections();
      }

   }

}

namespace GeneXus.Web.Security
{
   // Each REST client's session, found by the cookie that its first answer set.
   public static class GxSessionCookie
   {
      private const string CookieName = "GX_SESSION_ID" ;
      private static readonly ConcurrentDictionary<string, IGxSession> sessions = new ConcurrentDictionary<string, IGxSession>();

      public static IGxSession GetSession( )
      {
         WebOperationContext web = WebOperationContext.Current;
         Match cookie = Regex.Match(web.IncomingRequest.Headers[HttpRequestHeader.Cookie] ?? "", "(?:^|;)\\s*" + CookieName + "=([^;]*)");
         IGxSession session ;
         if ( cookie.Success && sessions.TryGetValue(cookie.Groups[1].Value.Trim(), out session) )
         {
            return session ;
         }
         string id = Guid.NewGuid().ToString("N");
         web.OutgoingResponse.Headers.Add(HttpResponseHeader.SetCookie, CookieName + "=" + id + "; Path=/; HttpOnly");
         return sessions[id] = new GxSession() ;
      }

   }

}
