/*
 * Opens both services on a free port for each test instance, since xUnit builds one instance per
 * test and Dispose closes the hosts after it. A detail call stores a filter in the caller's cookie
 * session, and a later grid call from the same client sees only that client's filter. A failing
 * call comes back as status 500, with the error message in the reason phrase.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel.Web;
using GeneXus.Programs;
using Newtonsoft.Json.Linq;
using Xunit;

// Both services through real HTTP, hosted by the program's own host code on a free loopback port.
public class RestTests : IDisposable
{
   private readonly string baseAddress ;
   private readonly WebServiceHost[] hosts ;

   public RestTests( )
   {
      // Port 0 lets the operating system choose a free port. The listener is stopped so that the
      // hosts can bind to that port.
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      baseAddress = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
      listener.Stop();
      hosts = cuotassd_services_host.Open(baseAddress);
   }

   public void Dispose( )
   {
      foreach ( WebServiceHost host in hosts )
      {
         host.Close();
      }
   }

   /// <summary>
   /// Every call sends broker 1 and contractor 12345678-9; the query argument adds the service's
   /// own parameters.
   /// </summary>
   private HttpResponseMessage Get( HttpClient client , string service , string query )
   {
      return client.GetAsync(baseAddress + service + "/?CorredorId=1&ContratanteRut=12345678-9&" + query).Result;
   }

   private string[] Grid( HttpClient client )
   {
      // An empty cEstadoStr leaves the rows to the filter stored in this client's session for gxid
      // 5. Count 0 asks for all rows.
      string json = Get(client, "cuotassd_level_detail_datagrid", "cEstadoStr=&start=0&count=0&gxid=5").Content.ReadAsStringAsync().Result;
      return JArray.Parse(json).Select(item => item["PCPlanPagoID"] + " " + item["gxdynprop"]).ToArray();
   }

   [Fact]
   public void DetailServiceAnswersTheLevelAndSetsTheSessionCookie( )
   {
      CookieContainer cookies = new CookieContainer();
      HttpResponseMessage response = Get(new HttpClient(new HttpClientHandler {CookieContainer = cookies}), "cuotassd_level_detail", "cEstadoStr=%5B%22Pagadas%22%5D&gxid=5");
      Assert.Equal(HttpStatusCode.OK, response.StatusCode);
      // The detail answer carries no data, so its body is an empty JSON object.
      Assert.Equal("{}", response.Content.ReadAsStringAsync().Result);
      Assert.NotNull(cookies.GetCookies(new Uri(baseAddress))["GX_SESSION_ID"]);
   }

   [Fact]
   public void GridServiceSeesTheFilterThatItsClientsDetailCallStored( )
   {
      // Each client has its own cookie container and so its own session, even though both use gxid
      // 5.
      HttpClient first = new HttpClient(new HttpClientHandler {CookieContainer = new CookieContainer()});
      HttpClient second = new HttpClient(new HttpClientHandler {CookieContainer = new CookieContainer()});
      Get(first, "cuotassd_level_detail", "cEstadoStr=%5B%22Por%20vencer%22%5D&gxid=5");
      Get(second, "cuotassd_level_detail", "cEstadoStr=%5B%22Pagadas%22%5D&gxid=5");
      Assert.Equal(new[] {"3 [ [\"Tableestado\",\"Class\",\"TablePorVencer\"] ]"}, Grid(first));
      Assert.Equal(new[] {"4 [ [\"Tableestado\",\"Class\",\"TablePagadas\"] ]"}, Grid(second));
   }

   [Fact]
   public void FailingRequestAnswersWithAnErrorStatusAndTheMessage( )
   {
      // A gxid outside the Int32 range makes the request fail; the test checks only that the
      // message mentions Int32.
      HttpResponseMessage response = Get(new HttpClient(), "cuotassd_level_detail", "cEstadoStr=&gxid=99999999999");
      Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
      Assert.Contains("Int32", response.ReasonPhrase);
   }

}
