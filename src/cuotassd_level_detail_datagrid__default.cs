/*
 * Holds the SQL and parameter wiring for the grid's one cursor, numbered 0, against the "Default"
 * data store. The statement text is built at each execution. It always filters PCPlanPago by
 * contractor and broker, adds a status match only when the status list has items, and then sorts
 * by id and pages. setParameters binds the four fixed parameters by name. getResults copies one
 * row's ten columns into the caller's one-element buffers, each followed by a null flag except the
 * id. The dynamic statement must be built before parameters are bound, because it chooses the text
 * and adds the list parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class cuotassd_level_detail_datagrid__default : IDataStoreHelper
   {
      /// <summary>
      /// Returns {sql, extra}, where extra is a flat name/value array. It holds the status list as
      /// a string array when the filter is added, and is empty otherwise.
      /// </summary>
      protected Object[] conditional_P00002( IGxContext context ,
                                             String A19Estado ,
                                             GxSimpleCollection<String> AV5cEstado ,
                                             String A13ContratanteRut ,
                                             long A4CorredorId )
      {
         String scmdbuf ;
         Object[] GXv_Object1 ;
         scmdbuf = "SELECT ContratanteRut, CorredorId, Estado, PCPlanPagoID, PlanPagoDocumentadoFolio, PolizaNumero, CuotasVSTotalCuotas, SesionId, PolizaReaseguroFacultativo, ContratanteNombreCompleto FROM PCPlanPago WHERE (ContratanteRut = :ContratanteRut) AND (CorredorId = :CorredorId)";
         // An empty list adds no status condition, so rows of every status match. For example,
         // ["Vencidas","Pagadas"] adds Estado = ANY(:AV5cEstado), bound to a two-element array.
         if ( AV5cEstado.Count > 0 )
         {
            scmdbuf = scmdbuf + " AND (Estado = ANY (:AV5cEstado))";
            GXv_Object1 = new Object[] {"AV5cEstado", AV5cEstado.ToArray()};
         }
         else
         {
            GXv_Object1 = new Object[] {};
         }
         // OFFSET skips GXPagingFrom2 rows. The CASE yields NULL when GXPagingTo2 is 0 or less,
         // and in PostgreSQL LIMIT NULL sets no limit. So in the tests, start 4 with count 0
         // returns rows 5 and 6.
         scmdbuf = scmdbuf + " ORDER BY PCPlanPagoID OFFSET :GXPagingFrom2 LIMIT CASE WHEN :GXPagingTo2 > 0 THEN :GXPagingTo2 END";
         return new Object[] {scmdbuf, GXv_Object1} ;
      }

      public Object[] getDynamicStatement( int cursor ,
                                           IGxContext context ,
                                           Object[] dynConstraints )
      {
         // Cursor 0 is the only one; any other number gives null.
         switch ( cursor )
         {
               case 0 :
                     return conditional_P00002(context, (String)dynConstraints[0] , (GxSimpleCollection<String>)dynConstraints[1] , (String)dynConstraints[2] , (long)dynConstraints[3] );
         }
         return null ;
      }

      public String getDataStoreName( )
      {
         // The context must hold a data store under this name for the cursor to get its
         // connection.
         return "Default" ;
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Each key value travels with a null flag just before it. A true flag sends
                  // NULL, and a comparison with NULL matches no row.
                  stmt.SetParameter("ContratanteRut", ((bool)parms[0] ? null : parms[1]));
                  stmt.SetParameter("CorredorId", ((bool)parms[2] ? null : parms[3]));
                  // The paging values are passed as given, with no null flag.
                  stmt.SetParameter("GXPagingFrom2", parms[4]);
                  stmt.SetParameter("GXPagingTo2", parms[5]);
                  return;
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column numbers are 1-based and follow the SELECT list. Each value fills element 0
               // of its buffer, followed by its null flag. The exception is PCPlanPagoID, column 4
               // into buf[6], which has no flag.
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getVarchar(1) ;
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2) ;
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((String[]) buf[4])[0] = rslt.getVarchar(3) ;
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((long[]) buf[6])[0] = rslt.getLong(4) ;
                  ((String[]) buf[7])[0] = rslt.getVarchar(5) ;
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((String[]) buf[9])[0] = rslt.getVarchar(6) ;
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((String[]) buf[11])[0] = rslt.getVarchar(7) ;
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((String[]) buf[13])[0] = rslt.getVarchar(8) ;
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((bool[]) buf[15])[0] = rslt.getBool(9) ;
                  ((bool[]) buf[16])[0] = rslt.wasNull(9);
                  ((String[]) buf[17])[0] = rslt.getVarchar(10) ;
                  ((bool[]) buf[18])[0] = rslt.wasNull(10);
                  return;
         }
      }

   }

}
