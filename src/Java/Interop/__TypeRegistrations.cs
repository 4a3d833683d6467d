/*
 * Tells the Java interop runtime how to map Java class names in two packages to managed types.
 * RegisterPackages gives TypeManager the package prefixes, paired by position with one lookup
 * callback each. Each callback builds its package's name table on first use and resolves a Java
 * class name through Lookup.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// Entries are "javaName:ManagedName" pairs; each array stays null until the first lookup
		/// for its package.
		/// </summary>
		static string[] package_tv_dravora_console_api_mappings;
		static string[] package_tv_dravora_console_util_mappings;

		public static void RegisterPackages ()
		{
			// The prefix array and the callback array are matched by index, so their order must
			// stay in step.
			TypeManager.RegisterPackages (new [] {
				"tv/dravora/console/api",
				"tv/dravora/console/util"
			}, new Converter<string, Type> [] {
				lookup_tv_dravora_console_api_package,
				lookup_tv_dravora_console_util_package
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Gives null when the Java name has no entry, so an unknown class yields no managed
			// type.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType with only a name returns null instead of throwing when the type cannot
			// be loaded.
			return managedType == null ? null : System.Type.GetType (managedType);
		}

		static Type lookup_tv_dravora_console_api_package (string klass)
		{
			// Built once and then reused; nested Java classes, written with '$', map to managed
			// names written with '/'.
			if (package_tv_dravora_console_api_mappings == null)
				package_tv_dravora_console_api_mappings = new string[] {
					"tv/dravora/console/api/GamerIdentity:Dravora.Console.Api.GamerIdentity",
					"tv/dravora/console/api/GamerInfo:Dravora.Console.Api.GamerInfo",
					"tv/dravora/console/api/DravoraActivity:Dravora.Console.Api.DravoraActivity",
					"tv/dravora/console/api/DravoraAuthenticationHelper:Dravora.Console.Api.DravoraAuthenticationHelper",
					"tv/dravora/console/api/DravoraController:Dravora.Console.Api.DravoraController",
					"tv/dravora/console/api/DravoraController$ButtonData:Dravora.Console.Api.DravoraController/ButtonData",
					"tv/dravora/console/api/DravoraEncryptionHelper:Dravora.Console.Api.DravoraEncryptionHelper",
					"tv/dravora/console/api/DravoraFacade:Dravora.Console.Api.DravoraFacade",
					"tv/dravora/console/api/DravoraFacade$DeviceEnum:Dravora.Console.Api.DravoraFacade/DeviceEnum",
					"tv/dravora/console/api/DravoraFacade$DeviceHardware:Dravora.Console.Api.DravoraFacade/DeviceHardware",
					"tv/dravora/console/api/DravoraInputMapper:Dravora.Console.Api.DravoraInputMapper",
					"tv/dravora/console/api/DravoraIntent:Dravora.Console.Api.DravoraIntent",
					"tv/dravora/console/api/DravoraPurchaseHelper:Dravora.Console.Api.DravoraPurchaseHelper",
					"tv/dravora/console/api/Product:Dravora.Console.Api.Product",
					"tv/dravora/console/api/Purchasable:Dravora.Console.Api.Purchasable",
					"tv/dravora/console/api/Receipt:Dravora.Console.Api.Receipt",
				};
			return Lookup (package_tv_dravora_console_api_mappings, klass);
		}

		static Type lookup_tv_dravora_console_util_package (string klass)
		{
			if (package_tv_dravora_console_util_mappings == null)
				package_tv_dravora_console_util_mappings = new string[] {
					"tv/dravora/console/util/SerialNumber:Dravora.Console.Util.SerialNumber",
				};
			return Lookup (package_tv_dravora_console_util_mappings, klass);
		}
	}
}
