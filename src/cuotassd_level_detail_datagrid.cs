/*
 * Reads one page of rows from a paged cursor, filtered by a CorredorId and a ContratanteRut, and
 * turns each row into a grid item for the caller. Callers pass parameters to execute, which stores
 * them in fields, calls initialize to build the row buffers and data provider, and then runs
 * executePrivate. executePrivate restores a string collection from the web session, runs cursor 0
 * over the page, maps each row into a new item, and saves the collection back to the session. The
 * REST service parses its query-string values and drives the same steps on a worker that shares
 * the caller's context, while executeSubmit runs them on the thread pool.
 */
using System;
namespace GeneXus.Programs
{
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Http;
	using GeneXus.Procedure;
	using GeneXus.Utils;
	using GeneXus.Web.Security;

	//------------------------------------------------------------------------
	public class cuotassd_level_detail_datagrid : GXProcedure
	{
		/// <summary>
		/// This constructor builds its own context and loads the data stores into it, so IsMain is
		/// true and cleanup will close that context's connections.
		/// </summary>
		public cuotassd_level_detail_datagrid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// This constructor reuses a caller's context, so IsMain is false and cleanup leaves the
		/// shared connections open for the caller.
		/// </summary>
		public cuotassd_level_detail_datagrid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( long aP0_CorredorId ,
                           string aP1_ContratanteRut ,
                           string aP2_cEstadoStr ,
                           long aP3_start ,
                           long aP4_count ,
                           int aP5_gxid ,
                           out GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> aP6_GXM5RootCol )
      {
         // Parameters land in fields because executePrivate reads them from there, not from its
         // own arguments.
         this.A4CorredorId = aP0_CorredorId;
         this.A13ContratanteRut = aP1_ContratanteRut;
         this.AV6cEstadoStr = aP2_cEstadoStr;
         this.AV18start = aP3_start;
         this.AV19count = aP4_count;
         this.AV15gxid = aP5_gxid;
         // The result collection is created before initialize, which leaves it alone, so items
         // added during the cursor loop are collected here.
         this.AV24GXM5RootCol = new GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item>( context, "CuotasSD_Level_Detail_DataGridSdt.Item", "") ;
         initialize();
         // executePrivate ends by calling cleanup, so by the time the out value is set, the cursor
         // and, for a main instance, the connections are already closed.
         executePrivate();
         aP6_GXM5RootCol=this.AV24GXM5RootCol;
      }

      public GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> executeUdp( long aP0_CorredorId ,
                                                                                     string aP1_ContratanteRut ,
                                                                                     string aP2_cEstadoStr ,
                                                                                     long aP3_start ,
                                                                                     long aP4_count ,
                                                                                     int aP5_gxid )
      {
         // Passes the field aP6_GXM5RootCol as the out target and returns AV24GXM5RootCol, which
         // execute fills.
         execute(aP0_CorredorId, aP1_ContratanteRut, aP2_cEstadoStr, aP3_start, aP4_count, aP5_gxid, out aP6_GXM5RootCol);
         return AV24GXM5RootCol ;
      }

      public void executeSubmit( long aP0_CorredorId ,
                                 string aP1_ContratanteRut ,
                                 string aP2_cEstadoStr ,
                                 long aP3_start ,
                                 long aP4_count ,
                                 int aP5_gxid ,
                                 out GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> aP6_GXM5RootCol )
      {
         cuotassd_level_detail_datagrid objcuotassd_level_detail_datagrid;
         // A fresh instance with its own context is used, so the queued work does not share this
         // instance's fields or context.
         objcuotassd_level_detail_datagrid = new cuotassd_level_detail_datagrid();
         objcuotassd_level_detail_datagrid.A4CorredorId = aP0_CorredorId;
         objcuotassd_level_detail_datagrid.A13ContratanteRut = aP1_ContratanteRut;
         objcuotassd_level_detail_datagrid.AV6cEstadoStr = aP2_cEstadoStr;
         objcuotassd_level_detail_datagrid.AV18start = aP3_start;
         objcuotassd_level_detail_datagrid.AV19count = aP4_count;
         objcuotassd_level_detail_datagrid.AV15gxid = aP5_gxid;
         objcuotassd_level_detail_datagrid.AV24GXM5RootCol = new GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item>( context, "CuotasSD_Level_Detail_DataGridSdt.Item", "") ;
         // Copies this context's submit settings into the new instance's context before the work
         // is queued.
         objcuotassd_level_detail_datagrid.context.SetSubmitInitialConfig(context);
         objcuotassd_level_detail_datagrid.initialize();
         // QueueUserWorkItem returns at once, and the worker runs executePrivate later on a pool
         // thread through executePrivateCatch, wrapped by PropagateCulture.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objcuotassd_level_detail_datagrid);
         aP6_GXM5RootCol=this.AV24GXM5RootCol;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         // Runs the queued instance's executePrivate, and any exception is written to the event
         // log before it is rethrown on the pool thread.
         try
         {
            ((cuotassd_level_detail_datagrid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // Builds the session key prefix from gxid, formatted by StringUtil.Str to width 8 with no
         // decimals, so calls with the same gxid share the same session entries.
         Gxids = "gxid_"+StringUtil.Str( AV15gxid, 8, 0);
         // Restores the string collection AV5cEstado from JSON stored in the session under the
         // prefix plus "gxvar_Cestado", and it goes into the cursor's dynamic parameters below.
         AV5cEstado.FromJSonString( Gxwebsession.Get(Gxids+"gxvar_Cestado"), null);
         // start and count arrive as long, but the paging values handed to the cursor are int, so
         // they are narrowed here.
         GXPagingFrom2 = (int)(AV18start);
         GXPagingTo2 = (int)(AV19count);
         /* Using cursor P00002 */
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              A19Estado ,
                                              AV5cEstado ,
                                              A13ContratanteRut ,
                                              A4CorredorId } ,
                                              new int[]{
                                              7, 10, 7, 10, 4, 10
                                              }
         });
         // The values are passed by position, and GXPagingTo2 appears twice in that list.
         pr_default.execute(0, new Object[] {n13ContratanteRut, A13ContratanteRut, n4CorredorId, A4CorredorId, GXPagingFrom2, GXPagingTo2, GXPagingTo2});
         // Status 101 from the provider ends the loop, and after each readNext the one-element
         // P00002 buffers hold the current row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A19Estado = P00002_A19Estado[0];
            n19Estado = P00002_n19Estado[0];
            A23PCPlanPagoID = P00002_A23PCPlanPagoID[0];
            A7PlanPagoDocumentadoFolio = P00002_A7PlanPagoDocumentadoFolio[0];
            n7PlanPagoDocumentadoFolio = P00002_n7PlanPagoDocumentadoFolio[0];
            A8PolizaNumero = P00002_A8PolizaNumero[0];
            n8PolizaNumero = P00002_n8PolizaNumero[0];
            A79CuotasVSTotalCuotas = P00002_A79CuotasVSTotalCuotas[0];
            n79CuotasVSTotalCuotas = P00002_n79CuotasVSTotalCuotas[0];
            A5SesionId = P00002_A5SesionId[0];
            n5SesionId = P00002_n5SesionId[0];
            A157PolizaReaseguroFacultativo = P00002_A157PolizaReaseguroFacultativo[0];
            n157PolizaReaseguroFacultativo = P00002_n157PolizaReaseguroFacultativo[0];
            A11ContratanteNombreCompleto = P00002_A11ContratanteNombreCompleto[0];
            n11ContratanteNombreCompleto = P00002_n11ContratanteNombreCompleto[0];
            // A new item is made for every row and added to the result before its properties are
            // set, so each row yields exactly one item in cursor order.
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt = new SdtCuotasSD_Level_Detail_DataGridSdt_Item(context);
            AV24GXM5RootCol.Add(AV25GXM4CuotasSD_Level_Detail_DataGridSdt, 0);
            // At most one of these four exact, case-sensitive matches runs, and it appends a Class
            // entry for Tableestado; any other Estado adds nothing.
            if ( StringUtil.StrCmp(A19Estado, "Vencidas") == 0 )
            {
               // Gxdynprop is always empty at this point, because initialize and the reset after
               // each row clear it, so the separator branch gives "" and the entry stands alone.
               Gxdynprop = Gxdynprop+(StringUtil.StrCmp(Gxdynprop, "")==0 ? "" : ", ")+"[\"Tableestado\",\"Class\",\""+StringUtil.JSONEncode( "TableVencidas")+"\"]";
            }
            else if ( StringUtil.StrCmp(A19Estado, "En Curso") == 0 )
            {
               Gxdynprop = Gxdynprop+(StringUtil.StrCmp(Gxdynprop, "")==0 ? "" : ", ")+"[\"Tableestado\",\"Class\",\""+StringUtil.JSONEncode( "TableEnCurso")+"\"]";
            }
            else if ( StringUtil.StrCmp(A19Estado, "Por vencer") == 0 )
            {
               Gxdynprop = Gxdynprop+(StringUtil.StrCmp(Gxdynprop, "")==0 ? "" : ", ")+"[\"Tableestado\",\"Class\",\""+StringUtil.JSONEncode( "TablePorVencer")+"\"]";
            }
            else if ( StringUtil.StrCmp(A19Estado, "Pagadas") == 0 )
            {
               Gxdynprop = Gxdynprop+(StringUtil.StrCmp(Gxdynprop, "")==0 ? "" : ", ")+"[\"Tableestado\",\"Class\",\""+StringUtil.JSONEncode( "TablePagadas")+"\"]";
            }
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Pcplanpagoid = A23PCPlanPagoID;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Planpagodocumentadofolio = A7PlanPagoDocumentadoFolio;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Polizanumero = A8PolizaNumero;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Cuotasvstotalcuotas = A79CuotasVSTotalCuotas;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Sesionid = A5SesionId;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Polizareasegurofacultativo = A157PolizaReaseguroFacultativo;
            // ContratanteRut comes from the input field, not from the row buffer, so every item
            // carries the value the caller passed.
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Contratanterut = A13ContratanteRut;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Estado = A19Estado;
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Contratantenombrecompleto = A11ContratanteNombreCompleto;
            // For example, Estado "Pagadas" yields [ ["Tableestado","Class","TablePagadas"] ],
            // while an unmatched Estado yields "[  ]", with two spaces and no entry.
            AV25GXM4CuotasSD_Level_Detail_DataGridSdt.gxTpr_Gxdynprop = "[ "+Gxdynprop+" ]";
            // Resetting here keeps one row's class entry from being carried into the next row's
            // item.
            Gxdynprop = "";
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Writes AV5cEstado back under the same key so it persists for the next call with this
         // gxid; if the cursor throws, this write and cleanup are skipped.
         Gxwebsession.Set(Gxids+"gxvar_Cestado", AV5cEstado.ToJSonString(false));
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes connections, so a caller's shared
         // context stays usable.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Puts every working field into a known empty state and wires the row buffers to the
      /// provider before executePrivate runs.
      /// </summary>
      public override void initialize( )
      {
         Gxids = "";
         AV5cEstado = new GxSimpleCollection<string>();
         Gxwebsession = context.GetSession();
         A19Estado = "";
         // Each buffer is a one-element array that the provider overwrites on every read, and
         // executePrivate copies index 0 into the A fields.
         P00002_A13ContratanteRut = new string[] {""} ;
         P00002_n13ContratanteRut = new bool[] {false} ;
         P00002_A4CorredorId = new long[1] ;
         P00002_n4CorredorId = new bool[] {false} ;
         P00002_A19Estado = new string[] {""} ;
         P00002_n19Estado = new bool[] {false} ;
         P00002_A23PCPlanPagoID = new long[1] ;
         P00002_A7PlanPagoDocumentadoFolio = new string[] {""} ;
         P00002_n7PlanPagoDocumentadoFolio = new bool[] {false} ;
         P00002_A8PolizaNumero = new string[] {""} ;
         P00002_n8PolizaNumero = new bool[] {false} ;
         P00002_A79CuotasVSTotalCuotas = new string[] {""} ;
         P00002_n79CuotasVSTotalCuotas = new bool[] {false} ;
         P00002_A5SesionId = new string[] {""} ;
         P00002_n5SesionId = new bool[] {false} ;
         P00002_A157PolizaReaseguroFacultativo = new bool[] {false} ;
         P00002_n157PolizaReaseguroFacultativo = new bool[] {false} ;
         P00002_A11ContratanteNombreCompleto = new string[] {""} ;
         P00002_n11ContratanteNombreCompleto = new bool[] {false} ;
         A7PlanPagoDocumentadoFolio = "";
         A8PolizaNumero = "";
         A79CuotasVSTotalCuotas = "";
         A5SesionId = "";
         A11ContratanteNombreCompleto = "";
         AV25GXM4CuotasSD_Level_Detail_DataGridSdt = new SdtCuotasSD_Level_Detail_DataGridSdt_Item(context);
         Gxdynprop = "";
         // The positional buffer list is bound to cursor 0 of the provider built from
         // cuotassd_level_detail_datagrid__default.
         pr_default = new DataStoreProvider(context, new cuotassd_level_detail_datagrid__default(),
            new Object[][] {
                new Object[] {
               P00002_A13ContratanteRut, P00002_n13ContratanteRut, P00002_A4CorredorId, P00002_n4CorredorId, P00002_A19Estado, P00002_n19Estado, P00002_A23PCPlanPagoID, P00002_A7PlanPagoDocumentadoFolio, P00002_n7PlanPagoDocumentadoFolio, P00002_A8PolizaNumero,
               P00002_n8PolizaNumero, P00002_A79CuotasVSTotalCuotas, P00002_n79CuotasVSTotalCuotas, P00002_A5SesionId, P00002_n5SesionId, P00002_A157PolizaReaseguroFacultativo, P00002_n157PolizaReaseguroFacultativo, P00002_A11ContratanteNombreCompleto, P00002_n11ContratanteNombreCompleto
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// The gxid input, and the only part of the session key that varies between calls.
      /// </summary>
      private int AV15gxid ;
      private int GXPagingFrom2 ;
      private int GXPagingTo2 ;
      private long A4CorredorId ;
      private long AV18start ;
      private long AV19count ;
      private long A23PCPlanPagoID ;
      /// <summary>
      /// Session key prefix built from AV15gxid in executePrivate.
      /// </summary>
      private String Gxids ;
      private bool n13ContratanteRut ;
      private bool n4CorredorId ;
      private bool n19Estado ;
      private bool n7PlanPagoDocumentadoFolio ;
      private bool n8PolizaNumero ;
      private bool n79CuotasVSTotalCuotas ;
      private bool n5SesionId ;
      private bool A157PolizaReaseguroFacultativo ;
      private bool n157PolizaReaseguroFacultativo ;
      private bool n11ContratanteNombreCompleto ;
      private String AV6cEstadoStr ;
      private String A8PolizaNumero ;
      private String A13ContratanteRut ;
      private String A19Estado ;
      private String A7PlanPagoDocumentadoFolio ;
      private String A79CuotasVSTotalCuotas ;
      private String A5SesionId ;
      private String A11ContratanteNombreCompleto ;
      /// <summary>
      /// Accumulates the class entry for the current row and is emptied after each item is filled.
      /// </summary>
      private String Gxdynprop ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String[] P00002_A13ContratanteRut ;
      private bool[] P00002_n13ContratanteRut ;
      private long[] P00002_A4CorredorId ;
      private bool[] P00002_n4CorredorId ;
      private String[] P00002_A19Estado ;
      private bool[] P00002_n19Estado ;
      private long[] P00002_A23PCPlanPagoID ;
      private String[] P00002_A7PlanPagoDocumentadoFolio ;
      private bool[] P00002_n7PlanPagoDocumentadoFolio ;
      private String[] P00002_A8PolizaNumero ;
      private bool[] P00002_n8PolizaNumero ;
      private String[] P00002_A79CuotasVSTotalCuotas ;
      private bool[] P00002_n79CuotasVSTotalCuotas ;
      private String[] P00002_A5SesionId ;
      private bool[] P00002_n5SesionId ;
      private bool[] P00002_A157PolizaReaseguroFacultativo ;
      private bool[] P00002_n157PolizaReaseguroFacultativo ;
      private String[] P00002_A11ContratanteNombreCompleto ;
      private bool[] P00002_n11ContratanteNombreCompleto ;
      private IGxSession Gxwebsession ;
      private GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> aP6_GXM5RootCol ;
      /// <summary>
      /// Result collection filled row by row and handed back through the out parameter.
      /// </summary>
      private GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> AV24GXM5RootCol ;
      private SdtCuotasSD_Level_Detail_DataGridSdt_Item AV25GXM4CuotasSD_Level_Detail_DataGridSdt ;
      /// <summary>
      /// String collection restored from the session, used as a cursor parameter, and saved back to
      /// the session afterwards.
      /// </summary>
      private GxSimpleCollection<String> AV5cEstado ;
   }

   [System.ServiceModel.ServiceContractAttribute(Namespace = "GeneXus.Programs.cuotassd_level_detail_datagrid_services")]
   [System.ServiceModel.ServiceBehaviorAttribute(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   public class cuotassd_level_detail_datagrid_services : GxRestService
   {
		[System.ServiceModel.OperationContractAttribute]
		[System.ServiceModel.Web.WebInvokeAttribute(Method = "GET" ,BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare ,ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,UriTemplate = "/?CorredorId={CorredorId}&ContratanteRut={ContratanteRut}&cEstadoStr={cEstadoStr}&start={start}&count={count}&gxid={gxid}")]
		public GxGenericCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface> execute(string CorredorId ,
                                                                                             string ContratanteRut ,
                                                                                             string cEstadoStr ,
                                                                                             string start ,
                                                                                             string count ,
                                                                                             string gxid )
		{
         GxGenericCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface> executeReturn = new GxGenericCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface>();
         try
         {
            // When ProcessHeaders refuses the request, null is returned without creating a worker.
            if ( ! ProcessHeaders("cuotassd_level_detail_datagrid") )
            {
               return null ;
            }
            // The worker shares the service context, and RunAsMain decides whether its cleanup
            // closes connections.
            cuotassd_level_detail_datagrid worker = new cuotassd_level_detail_datagrid(context) ;
            worker.IsMain = RunAsMain ;
            // Query-string values are parsed with "." as the decimal separator and then cast to
            // the parameter types execute expects.
            long aP0_CorredorId = (long)(NumberUtil.Val( CorredorId, "."));
            long aP3_start = (long)(NumberUtil.Val( start, "."));
            long aP4_count = (long)(NumberUtil.Val( count, "."));
            int aP5_gxid = (int)(NumberUtil.Val( gxid, "."));
            // This instance is only a placeholder, because execute's out parameter replaces it.
            GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item> aP6_GXM5RootCol = new GXBaseCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item>() ;
            worker.execute( aP0_CorredorId, ContratanteRut, cEstadoStr, aP3_start, aP4_count, aP5_gxid, out aP6_GXM5RootCol );
            worker.cleanup( );
            // Wraps the item collection in the REST interface collection that is returned as JSON.
            executeReturn = new GxGenericCollection<SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface>( aP6_GXM5RootCol );
            return executeReturn;
         }
         catch ( Exception e )
         {
            // Exceptions are handed to WebException, and the method then falls through to return
            // null.
            WebException(e);
         }
         finally
         {
            // The service-level Cleanup runs on every path: success, refusal and failure.
            Cleanup();
         }
         return null ;
		}

   }

}
