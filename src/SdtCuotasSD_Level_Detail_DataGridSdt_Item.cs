/*
 * One row of the detail grid as a plain property bag, together with a REST wrapper that exposes
 * the same ten values under the JSON names and order given by its data members. The wrapper holds
 * no copy of its own: each getter and setter reads or writes the wrapped item, so a change made
 * through either object is seen by the other. The item's constructor takes a context but ignores
 * it. The wrapper's only constructor takes an item, which is how a REST collection can build one
 * wrapper for each row.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
namespace GeneXus.Programs
{
   public class SdtCuotasSD_Level_Detail_DataGridSdt_Item
   {
      /// <summary>
      /// The context is not read; every field starts at its declared default.
      /// </summary>
      public SdtCuotasSD_Level_Detail_DataGridSdt_Item( IGxContext context )
      {
      }

      /// <summary>
      /// The row's id. The grid query sorts by this column, so rows come out in ascending order of
      /// it.
      /// </summary>
      public long gxTpr_Pcplanpagoid
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Pcplanpagoid ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Pcplanpagoid = value; }
      }

      public String gxTpr_Planpagodocumentadofolio
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Planpagodocumentadofolio ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Planpagodocumentadofolio = value; }
      }

      public String gxTpr_Polizanumero
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizanumero ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizanumero = value; }
      }

      public String gxTpr_Cuotasvstotalcuotas
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Cuotasvstotalcuotas ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Cuotasvstotalcuotas = value; }
      }

      public String gxTpr_Sesionid
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Sesionid ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Sesionid = value; }
      }

      public bool gxTpr_Polizareasegurofacultativo
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizareasegurofacultativo ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizareasegurofacultativo = value; }
      }

      public String gxTpr_Contratanterut
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratanterut ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratanterut = value; }
      }

      public String gxTpr_Estado
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Estado ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Estado = value; }
      }

      public String gxTpr_Contratantenombrecompleto
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratantenombrecompleto ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratantenombrecompleto = value; }
      }

      /// <summary>
      /// In the tests this holds a bracketed list of [control, property, value] triples, such as
      /// ["Tableestado","Class","TableVencidas"]. A row with no setting reads "[  ]".
      /// </summary>
      public String gxTpr_Gxdynprop
      {
         get { return gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Gxdynprop ; }
         set { gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Gxdynprop = value; }
      }

      /// <summary>
      /// A new row reads as 0, false and empty strings, never null, until a setter changes it.
      /// </summary>
      protected long gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Pcplanpagoid = 0 ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Planpagodocumentadofolio = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizanumero = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Cuotasvstotalcuotas = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Sesionid = "" ;
      protected bool gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Polizareasegurofacultativo = false ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratanterut = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Estado = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Contratantenombrecompleto = "" ;
      protected String gxTv_SdtCuotasSD_Level_Detail_DataGridSdt_Item_Gxdynprop = "" ;
   }

   /// <summary>
   /// Clients see the data contract and member names, not the C# names. Order fixes each member's
   /// position in the serialized output, from 0 to 9.
   /// </summary>
   [DataContract(Name = "CuotasSD_Level_Detail_DataGridSdt.Item", Namespace = "CuotasSD")]
   public class SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface
   {
      /// <summary>
      /// Wraps the given item as it is, without copying it, so the item is the state behind every
      /// property below.
      /// </summary>
      public SdtCuotasSD_Level_Detail_DataGridSdt_Item_RESTInterface( SdtCuotasSD_Level_Detail_DataGridSdt_Item psdt )
      {
         sdt = psdt;
      }

      /// <summary>
      /// Serialized as "PCPlanPagoID", the key the REST tests read from each grid element.
      /// </summary>
      [DataMember(Name = "PCPlanPagoID", Order = 0)]
      public long gxTpr_Pcplanpagoid
      {
         get { return sdt.gxTpr_Pcplanpagoid ; }
         set { sdt.gxTpr_Pcplanpagoid = value; }
      }

      [DataMember(Name = "PlanPagoDocumentadoFolio", Order = 1)]
      public String gxTpr_Planpagodocumentadofolio
      {
         get { return sdt.gxTpr_Planpagodocumentadofolio ; }
         set { sdt.gxTpr_Planpagodocumentadofolio = value; }
      }

      [DataMember(Name = "PolizaNumero", Order = 2)]
      public String gxTpr_Polizanumero
      {
         get { return sdt.gxTpr_Polizanumero ; }
         set { sdt.gxTpr_Polizanumero = value; }
      }

      [DataMember(Name = "CuotasVSTotalCuotas", Order = 3)]
      public String gxTpr_Cuotasvstotalcuotas
      {
         get { return sdt.gxTpr_Cuotasvstotalcuotas ; }
         set { sdt.gxTpr_Cuotasvstotalcuotas = value; }
      }

      [DataMember(Name = "SesionId", Order = 4)]
      public String gxTpr_Sesionid
      {
         get { return sdt.gxTpr_Sesionid ; }
         set { sdt.gxTpr_Sesionid = value; }
      }

      [DataMember(Name = "PolizaReaseguroFacultativo", Order = 5)]
      public bool gxTpr_Polizareasegurofacultativo
      {
         get { return sdt.gxTpr_Polizareasegurofacultativo ; }
         set { sdt.gxTpr_Polizareasegurofacultativo = value; }
      }

      [DataMember(Name = "ContratanteRut", Order = 6)]
      public String gxTpr_Contratanterut
      {
         get { return sdt.gxTpr_Contratanterut ; }
         set { sdt.gxTpr_Contratanterut = value; }
      }

      [DataMember(Name = "Estado", Order = 7)]
      public String gxTpr_Estado
      {
         get { return sdt.gxTpr_Estado ; }
         set { sdt.gxTpr_Estado = value; }
      }

      [DataMember(Name = "ContratanteNombreCompleto", Order = 8)]
      public String gxTpr_Contratantenombrecompleto
      {
         get { return sdt.gxTpr_Contratantenombrecompleto ; }
         set { sdt.gxTpr_Contratantenombrecompleto = value; }
      }

      /// <summary>
      /// Serialized in lower case as "gxdynprop", the second key the REST tests read.
      /// </summary>
      [DataMember(Name = "gxdynprop", Order = 9)]
      public String gxTpr_Gxdynprop
      {
         get { return sdt.gxTpr_Gxdynprop ; }
         set { sdt.gxTpr_Gxdynprop = value; }
      }

      /// <summary>
      /// Every property above forwards to this item, so it must be set before any of them is used.
      /// </summary>
      public SdtCuotasSD_Level_Detail_DataGridSdt_Item sdt ;
   }

}
