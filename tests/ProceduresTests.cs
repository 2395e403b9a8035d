/*
 * Checks three things: the detail procedure stores a screen's status filter in the session under
 * keys built from gxid, the grid procedure reads that filter back to choose rows and row classes,
 * and start and count page the result. Each test uses its own gxid because every context of the
 * process shares one session.
 */
using System.Linq;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Programs;
using Xunit;

// The procedures called in-process, as a caller joins them, on the sample rows of src/schema.sql.
public class ProceduresTests
{
   private const string Rut = "12345678-9" ;

   // The grid's rows for broker 1 and contractor Rut, each as "id class".
   private static string[] Grid( int gxid , long start , long count )
   {
      // Passes an empty filter text, so the rows depend on whatever filter a detail call stored
      // for this gxid.
      return new cuotassd_level_detail_datagrid().executeUdp(1, Rut, "", start, count, gxid).Select(item => item.gxTpr_Pcplanpagoid + " " + item.gxTpr_Gxdynprop).ToArray();
   }

   private static string Row( int id , string tableClass )
   {
      return id + " [ [\"Tableestado\",\"Class\",\"" + tableClass + "\"] ]";
   }

   [Fact]
   public void DetailStoresTheScreensFilterInTheSession( )
   {
      new cuotassd_level_detail().executeUdp(1, Rut, "[ \"Vencidas\", \"Pagadas\" ]", 11);
      IGxSession session = new GxContext().GetSession();
      // The key is "gxid_", then gxid right-aligned in 8 characters, then "gxvar_Cestado". The
      // list is stored re-serialized, without the spaces of its input.
      Assert.Equal("[\"Vencidas\",\"Pagadas\"]", session.Get("gxid_      11gxvar_Cestado"));
      Assert.Equal("true", session.Get("gxid_      11"));
   }

   [Fact]
   public void GridListsTheRowsOfTheStoredStatusesWithTheirClasses( )
   {
      new cuotassd_level_detail().executeUdp(1, Rut, "[\"Vencidas\",\"Pagadas\"]", 12);
      Assert.Equal(new[] {Row(1, "TableVencidas"), Row(4, "TablePagadas"), Row(5, "TableVencidas")}, Grid(12, 0, 0));
   }

   [Fact]
   public void LaterDetailCallForTheSameScreenKeepsTheStoredFilter( )
   {
      new cuotassd_level_detail().executeUdp(1, Rut, "[\"En Curso\"]", 13);
      new cuotassd_level_detail().executeUdp(1, Rut, "[\"Pagadas\"]", 13);
      Assert.Equal(new[] {Row(2, "TableEnCurso")}, Grid(13, 0, 0));
   }

   [Fact]
   public void GridWithNoStoredFilterListsEveryStatusWithOneClassEach( )
   {
      // Row 6 gets no class setting, so its property list is "[  ]".
      Assert.Equal(new[] {Row(1, "TableVencidas"), Row(2, "TableEnCurso"), Row(3, "TablePorVencer"), Row(4, "TablePagadas"), Row(5, "TableVencidas"), "6 [  ]"}, Grid(14, 0, 0));
   }

   [Fact]
   public void GridSkipsStartRowsAndTakesCountRows( )
   {
      Assert.Equal(new[] {Row(2, "TableEnCurso"), Row(3, "TablePorVencer")}, Grid(15, 1, 2));
      // Count 0 means no limit, so starting at row offset 4 returns every remaining row: 5 and 6.
      Assert.Equal(new[] {Row(5, "TableVencidas"), "6 [  ]"}, Grid(15, 4, 0));
   }

}
