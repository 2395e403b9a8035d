// Stand-in for the generator's .NET runtime: the base class of a generated procedure.
using System.Globalization;
using System.Threading;
using GeneXus.Application;
namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context ;
      public bool IsMain ;

      public abstract void initialize( ) ;

      public abstract void cleanup( ) ;

      // Nothing is left to end here: cleanup has already closed what the procedure opened.
      protected void exitApplication( )
      {
      }

      // A submitted procedure runs on a pool thread with the culture of the thread that queued it.
      protected WaitCallback PropagateCulture( WaitCallback action )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return delegate( object state ) {
            Thread.CurrentThread.CurrentCulture = culture;
            action(state);
         };
      }

   }

}
