// Stand-in for the generator's .NET runtime: data stores and the cursor provider, on PostgreSQL
// through Npgsql.
using System;
using System.Configuration;
using GeneXus.Application;
using Npgsql;
namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      void Close( ) ;

   }

   // One database connection, opened when a cursor first needs it.
   public class GxDataStore : IGxDataStore
   {
      private string connectionString ;
      private NpgsqlConnection connection ;

      public GxDataStore( string connectionString )
      {
         this.connectionString = connectionString;
      }

      public NpgsqlConnection Connection
      {
         get {
            if ( connection == null )
            {
               connection = new NpgsqlConnection(connectionString);
               connection.Open();
            }
            return connection ;
         }
      }

      public void Close( )
      {
         if ( connection != null )
         {
            connection.Dispose();
            connection = null;
         }
      }

   }

   public static class DataStoreUtil
   {
      // Each setting "Connection-<name>" of the program's configuration names a data store.
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string key in ConfigurationManager.AppSettings.AllKeys )
         {
            if ( key.StartsWith("Connection-") )
            {
               ((GxContext)context).dataStores[key.Substring(11)] = new GxDataStore(ConfigurationManager.AppSettings[key]);
            }
         }
      }

   }

}

namespace GeneXus.Data.NTier
{
   public interface IFieldSetter
   {
      void SetParameter( string name , Object value ) ;

   }

   public interface IFieldGetter
   {
      string getVarchar( int id ) ;

      long getLong( int id ) ;

      bool getBool( int id ) ;

      bool wasNull( int id ) ;

   }

   // The SQL, parameters and row layout of each cursor of a procedure.
   public interface IDataStoreHelper
   {
      string getDataStoreName( ) ;

      // Returns the statement's text and the name/value pairs of the parameters that its dynamic
      // part added.
      Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints ) ;

      void setParameters( int cursor , IFieldSetter stmt , Object[] parms ) ;

      void getResults( int cursor , IFieldGetter rslt , Object[] buf ) ;

   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor , Object[] dynConstraints ) ;

      void execute( int cursor , Object[] parms ) ;

      int getStatus( int cursor ) ;

      void readNext( int cursor ) ;

      void close( int cursor ) ;

   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private IGxContext context ;
      private IDataStoreHelper helper ;
      private Object[][] buffers ;
      private Object[][] dynConstraints ;
      private Fields[] cursors ;

      public DataStoreProvider( IGxContext context , IDataStoreHelper helper , Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         dynConstraints = new Object[buffers.Length][];
         cursors = new Fields[buffers.Length];
      }

      public void dynParam( int cursor , Object[] dynConstraints )
      {
         this.dynConstraints[cursor] = (Object[])dynConstraints[0];
      }

      public void execute( int cursor , Object[] parms )
      {
         close(cursor);
         Object[] stmt = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
         GxDataStore ds = (GxDataStore)context.GetDataStore(helper.getDataStoreName());
         Fields fields = new Fields(new NpgsqlCommand((string)stmt[0], ds.Connection));
         Object[] dynParms = (Object[])stmt[1];
         for ( int i = 0 ; i < dynParms.Length ; i += 2 )
         {
            fields.SetParameter((string)dynParms[i], dynParms[i+1]);
         }
         helper.setParameters(cursor, fields, parms);
         fields.reader = fields.command.ExecuteReader();
         cursors[cursor] = fields;
         readNext(cursor);
      }

      public int getStatus( int cursor )
      {
         return cursors[cursor].status ;
      }

      public void readNext( int cursor )
      {
         Fields fields = cursors[cursor];
         fields.status = 101;
         if ( fields.reader.Read() )
         {
            helper.getResults(cursor, fields, buffers[cursor]);
            fields.status = 0;
         }
      }

      public void close( int cursor )
      {
         if ( cursors[cursor] != null )
         {
            cursors[cursor].reader.Dispose();
            cursors[cursor].command.Dispose();
            cursors[cursor] = null;
         }
      }

      private class Fields : IFieldSetter , IFieldGetter
      {
         internal NpgsqlCommand command ;
         internal NpgsqlDataReader reader ;
         internal int status ;

         internal Fields( NpgsqlCommand command )
         {
            this.command = command;
         }

         public void SetParameter( string name , Object value )
         {
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
         }

         public string getVarchar( int id )
         {
            return wasNull(id) ? "" : reader.GetString(id-1) ;
         }

         public long getLong( int id )
         {
            return wasNull(id) ? 0 : Convert.ToInt64(reader.GetValue(id-1)) ;
         }

         public bool getBool( int id )
         {
            return ! wasNull(id) && reader.GetBoolean(id-1) ;
         }

         public bool wasNull( int id )
         {
            return reader.IsDBNull(id-1) ;
         }

      }

   }

}
