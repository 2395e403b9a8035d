using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;
namespace GeneXus.Programs
{
   // The start: hosts both REST services under the base address of the setting RestBaseAddress.
   public class cuotassd_services_host
   {
      public static WebServiceHost[] Open( string baseAddress )
      {
         WebServiceHost[] hosts = new WebServiceHost[] {
            new WebServiceHost(typeof(cuotassd_level_detail_services), new Uri(baseAddress + "cuotassd_level_detail")),
            new WebServiceHost(typeof(cuotassd_level_detail_datagrid_services), new Uri(baseAddress + "cuotassd_level_detail_datagrid"))
         };
         foreach ( WebServiceHost host in hosts )
         {
            // A service object per request, so that each request's context has its client's session.
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
            host.Open();
         }
         return hosts ;
      }

      public static void Main( )
      {
         string baseAddress = ConfigurationManager.AppSettings["RestBaseAddress"];
         Open(baseAddress);
         Console.WriteLine("Serving " + baseAddress + "cuotassd_level_detail/ and " + baseAddress + "cuotassd_level_detail_datagrid/");
         Thread.Sleep(Timeout.Infinite);
      }

   }

}
