/*
 * Holds no data: the type has no fields, and its REST wrapper's data contract marks no member, so
 * the wrapper serializes as an empty object; the wrapper's parameterless constructor wraps a new
 * empty instance.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
namespace GeneXus.Programs
{
	public class SdtCuotasSD_Level_DetailSdt
	{
		public SdtCuotasSD_Level_DetailSdt( )
		{
		}

		public SdtCuotasSD_Level_DetailSdt( IGxContext context )
		{
		}

	}

	[DataContract(Name = "CuotasSD_Level_DetailSdt", Namespace = "CuotasSD")]
	public class SdtCuotasSD_Level_DetailSdt_RESTInterface
	{
		public SdtCuotasSD_Level_DetailSdt_RESTInterface( ) : this( new SdtCuotasSD_Level_DetailSdt() )
		{
		}

		public SdtCuotasSD_Level_DetailSdt_RESTInterface( SdtCuotasSD_Level_DetailSdt psdt )
		{
			sdt = psdt;
		}

		public SdtCuotasSD_Level_DetailSdt sdt ;
	}

}
