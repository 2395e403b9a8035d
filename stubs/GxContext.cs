// Stand-in for the generator's .NET runtime: the context a procedure runs in, and its session.
using System.Collections.Concurrent;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Http;
namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key ) ;

      void Set( string key , string value ) ;

   }

   public class GxSession : IGxSession
   {
      private ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

      public string Get( string key )
      {
         string value ;
         return values.TryGetValue(key, out value) ? value : "" ;
      }

      public void Set( string key , string value )
      {
         values[key] = value;
      }

   }

}

namespace GeneXus.Application
{
   public interface IGxContext
   {
      int Gx_err { get; set; }

      IGxSession GetSession( ) ;

      IGxDataStore GetDataStore( string name ) ;

      void CloseConnections( ) ;

      void SetSubmitInitialConfig( IGxContext context ) ;

   }

   public class GxContext : IGxContext
   {
      // Outside a web request every context of the process shares this one session.
      private static readonly IGxSession processSession = new GxSession();
      private IGxSession session ;
      internal Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();

      public GxContext( ) : this( processSession )
      {
      }

      internal GxContext( IGxSession session )
      {
         this.session = session;
      }

      public int Gx_err { get; set; }

      public IGxSession GetSession( )
      {
         return session ;
      }

      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore ds ;
         dataStores.TryGetValue(name, out ds);
         return ds ;
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Close();
         }
      }

      // A submitted procedure works in the session of the context that submitted it.
      public void SetSubmitInitialConfig( IGxContext context )
      {
         session = context.GetSession();
      }

   }

}
