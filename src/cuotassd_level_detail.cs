/*
 * Keeps a string collection for one numeric id in the HTTP session and exposes this as a GET REST
 * operation. On the first call for an id, the JSON text passed in is parsed and stored in the
 * session under that id, along with a marker key. Later calls with the same id ignore the passed
 * text and read the stored JSON back. The service class turns query-string text into numbers and
 * runs the procedure in the request's context. It then wraps the result structure for JSON output,
 * while executeSubmit runs the same work on a thread-pool thread.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class cuotassd_level_detail : GXProcedure
	{
		private long A4CorredorId ;
		private string A13ContratanteRut ;
		private string Gxids ;
		private int AV15gxid ;
		private SdtCuotasSD_Level_DetailSdt aP4_GXM1CuotasSD_Level_DetailSdt ;
		private GeneXus.Http.IGxSession gxSession ;
		private GxSimpleCollection<string> AV5cEstado ;
		private SdtCuotasSD_Level_DetailSdt AV18GXM1CuotasSD_Level_DetailSdt ;
		private string AV6cEstadoStr ;
		public cuotassd_level_detail( )
		{
			// A standalone instance builds its own context and data stores, so cleanup also closes
			// its connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
		}

		/// <summary>
		/// When an instance shares a caller's context, it leaves that context's connections open
		/// during cleanup.
		/// </summary>
		public cuotassd_level_detail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( long aP0_CorredorId ,
                          string aP1_ContratanteRut ,
                          string aP2_cEstadoStr ,
                          int aP3_gxid ,
                          out SdtCuotasSD_Level_DetailSdt aP4_GXM1CuotasSD_Level_DetailSdt )
		{
			this.A4CorredorId = aP0_CorredorId;
			this.A13ContratanteRut = aP1_ContratanteRut;
			this.AV6cEstadoStr = aP2_cEstadoStr;
			this.AV15gxid = aP3_gxid;
			// A new result structure is created for each call and is handed back through the out
			// parameter after executePrivate returns.
			this.AV18GXM1CuotasSD_Level_DetailSdt = new SdtCuotasSD_Level_DetailSdt(context) ;
			// initialize must run before executePrivate because it gets the session and creates
			// the collection that executePrivate dereferences.
			initialize();
			executePrivate();
			aP4_GXM1CuotasSD_Level_DetailSdt=this.AV18GXM1CuotasSD_Level_DetailSdt;
		}

		public SdtCuotasSD_Level_DetailSdt executeUdp( long aP0_CorredorId ,
                                                    string aP1_ContratanteRut ,
                                                    string aP2_cEstadoStr ,
                                                    int aP3_gxid )
		{
			// The out argument is written into this instance's field, which holds the same object
			// as the returned field.
			execute(aP0_CorredorId, aP1_ContratanteRut, aP2_cEstadoStr, aP3_gxid, out aP4_GXM1CuotasSD_Level_DetailSdt);
			return AV18GXM1CuotasSD_Level_DetailSdt ;
		}

		public void executeSubmit( long aP0_CorredorId ,
                                string aP1_ContratanteRut ,
                                string aP2_cEstadoStr ,
                                int aP3_gxid ,
                                out SdtCuotasSD_Level_DetailSdt aP4_GXM1CuotasSD_Level_DetailSdt )
		{
			cuotassd_level_detail objcuotassd_level_detail;
			objcuotassd_level_detail = new cuotassd_level_detail();
			objcuotassd_level_detail.A4CorredorId = aP0_CorredorId;
			objcuotassd_level_detail.A13ContratanteRut = aP1_ContratanteRut;
			objcuotassd_level_detail.AV6cEstadoStr = aP2_cEstadoStr;
			objcuotassd_level_detail.AV15gxid = aP3_gxid;
			objcuotassd_level_detail.AV18GXM1CuotasSD_Level_DetailSdt = new SdtCuotasSD_Level_DetailSdt(context) ;
			// The new instance gets its own context copied from the submit configuration of the
			// caller's context.
			objcuotassd_level_detail.context.SetSubmitInitialConfig(context);
			objcuotassd_level_detail.initialize();
			// The queued worker runs on another thread, so the value given back through the out
			// parameter is this instance's field, not the worker's.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objcuotassd_level_detail);
			aP4_GXM1CuotasSD_Level_DetailSdt=this.AV18GXM1CuotasSD_Level_DetailSdt;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((cuotassd_level_detail)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is logged to the event log under a fixed source name before it is
				// raised again.
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The id is formatted to width 8 with no decimals, so gxid 42 gives "gxid_" followed
			// by 42 right-aligned in eight characters.
			Gxids = "gxid_" + StringUtil.Str( AV15gxid, 8, 0);
			// An empty session value for the marker key means this id has not been seen yet in the
			// session.
			if ( StringUtil.StrCmp(gxSession.Get(Gxids), "") == 0 )
			{
				AV5cEstado.FromJSonString(AV6cEstadoStr, null);
				// The collection is serialized back rather than storing the raw input text, so
				// later reads get its own JSON form.
				gxSession.Set(Gxids+"gxvar_Cestado", AV5cEstado.ToJSonString(false));
				gxSession.Set(Gxids, "true");
			}
			else
			{
				AV5cEstado.FromJSonString(gxSession.Get(Gxids+"gxvar_Cestado"), null);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// The connections are closed only when this instance owns its context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			Gxids = "";
			gxSession = context.GetSession();
			AV5cEstado = new GxSimpleCollection<string>();
			context.Gx_err = 0;
		}

	}

	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.cuotassd_level_detail_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode=System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class cuotassd_level_detail_services : GxRestService
	{
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method =  "GET" , BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare , ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate = "/?CorredorId={CorredorId}&ContratanteRut={ContratanteRut}&cEstadoStr={cEstadoStr}&gxid={gxid}")]
		public SdtCuotasSD_Level_DetailSdt_RESTInterface execute(string CorredorId ,
                                                              string ContratanteRut ,
                                                              string cEstadoStr ,
                                                              string gxid )
		{
			SdtCuotasSD_Level_DetailSdt_RESTInterface objSdtCuotasSD_Level_DetailSdt_RESTInterface;
			objSdtCuotasSD_Level_DetailSdt_RESTInterface = new SdtCuotasSD_Level_DetailSdt_RESTInterface();
			try
			{
				// When header processing fails, the operation returns null without running the
				// procedure.
				if ( ! ProcessHeaders("cuotassd_level_detail") )
				{
					return  null;
				}
				cuotassd_level_detail worker = new cuotassd_level_detail(context) ;
				worker.IsMain = RunAsMain ;
				// NumberUtil.Val parses with "." as the decimal separator, and the casts drop any
				// fraction, so "12.9" becomes 12.
				long gxCorredorId = (long)(NumberUtil.Val( CorredorId, "."));
				int gxgxid = (int)(NumberUtil.Val( gxid, "."));
				SdtCuotasSD_Level_DetailSdt gxSdtCuotasSD_Level_DetailSdt=objSdtCuotasSD_Level_DetailSdt_RESTInterface.sdt;
				worker.execute(gxCorredorId, ContratanteRut, cEstadoStr, gxgxid, out gxSdtCuotasSD_Level_DetailSdt );
				worker.cleanup( );
				objSdtCuotasSD_Level_DetailSdt_RESTInterface = new SdtCuotasSD_Level_DetailSdt_RESTInterface(gxSdtCuotasSD_Level_DetailSdt);
				return  objSdtCuotasSD_Level_DetailSdt_RESTInterface ;
			}
			catch(Exception e)
			{
				// After WebException reports the error, control falls through to the final return
				// of null.
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
			return  null;
		}

	}

}
