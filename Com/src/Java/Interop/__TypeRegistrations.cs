/*
 * Maps Java class names in two packages to .NET types for the runtime's type manager.
 * RegisterPackages gives TypeManager the package prefixes, each paired by position with a lookup
 * function. Each function builds its mapping table on its first call and resolves a name through
 * Lookup.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

	public static void RegisterPackages ()
	{
		// Register Java-to-C# package namespace mappings
		string[] java_packages = new string[] {
			"com/qualcomm/QCAR",
			"com/qualcomm/ar/pl",
		};
		// Must stay in the same order as java_packages, because entries are paired by index.
		Converter<string, Type>[] magic_functions = new Converter<string, Type>[] {
			lookup_com_qualcomm_QCAR_package,
			lookup_com_qualcomm_ar_pl_package,
		};
		TypeManager.RegisterPackages (java_packages, magic_functions);
	}

	static Type Lookup (string [] mappings, string javaType)
	{
		string type = TypeManager.LookupTypeMapping (mappings, javaType);
		// Mapping entries write nested types with '/'. For example,
		// "PL.ARHttpClient/HttpResponseCallable" becomes "PL.ARHttpClient+HttpResponseCallable",
		// the form Type.GetType expects for nested types. An unmatched name yields null.
		return (type != null) ? Type.GetType (type.Replace ('/', '+')) : null;
	}

	static string[] package_com_qualcomm_QCAR_mappings;
	static Type lookup_com_qualcomm_QCAR_package (string klass)
	{
		// The table is built on the first lookup. Each entry has the form "javaName:dotnetName".
		if (package_com_qualcomm_QCAR_mappings == null)
			package_com_qualcomm_QCAR_mappings = new string[]{ 
				"com/qualcomm/QCAR/BuildConfig:MonoQCAR.BuildConfig", 
				"com/qualcomm/QCAR/QCAR:MonoQCAR.QCAR", 
			};
		return Lookup (package_com_qualcomm_QCAR_mappings, klass);
	}
	static string[] package_com_qualcomm_ar_pl_mappings;
	static Type lookup_com_qualcomm_ar_pl_package (string klass)
	{
		// Java inner classes appear with '$' on the left, such as
		// ARHttpClient$HttpResponseWatcher, and map to nested .NET types on the right.
		if (package_com_qualcomm_ar_pl_mappings == null)
			package_com_qualcomm_ar_pl_mappings = new string[]{ 
				"com/qualcomm/ar/pl/ARHttpClient:PL.ARHttpClient", 
				"com/qualcomm/ar/pl/ARHttpClient$HttpResponseCallable:PL.ARHttpClient/HttpResponseCallable", 
				"com/qualcomm/ar/pl/ARHttpClient$HttpResponseWatcher:PL.ARHttpClient/HttpResponseWatcher", 
				"com/qualcomm/ar/pl/ARHttpParams:PL.ARHttpParams", 
				"com/qualcomm/ar/pl/ARHttpRequest:PL.ARHttpRequest", 
				"com/qualcomm/ar/pl/ARHttpResponse:PL.ARHttpResponse", 
				"com/qualcomm/ar/pl/BuildConfig:PL.BuildConfig", 
				"com/qualcomm/ar/pl/CameraPreview:PL.CameraPreview", 
				"com/qualcomm/ar/pl/CameraPreview$CameraCacheInfo:PL.CameraPreview/CameraCacheInfo", 
				"com/qualcomm/ar/pl/DebugLog:PL.DebugLog", 
				"com/qualcomm/ar/pl/FileTools:PL.FileTools", 
				"com/qualcomm/ar/pl/FileTools$AssetFileInfo:PL.FileTools/AssetFileInfo", 
				"com/qualcomm/ar/pl/ImageTools:PL.ImageTools", 
				"com/qualcomm/ar/pl/RenderManager:PL.RenderManager", 
				"com/qualcomm/ar/pl/RenderManager$FixedFrameRateRunner:PL.RenderManager/FixedFrameRateRunner", 
				"com/qualcomm/ar/pl/RenderManager$RenderRequestWatcher:PL.RenderManager/RenderRequestWatcher", 
				"com/qualcomm/ar/pl/SensorController:PL.SensorController", 
				"com/qualcomm/ar/pl/SensorController$SensorCacheInfo:PL.SensorController/SensorCacheInfo", 
				"com/qualcomm/ar/pl/SurfaceManager:PL.SurfaceManager", 
				"com/qualcomm/ar/pl/SystemTools:PL.SystemTools", 
			};
		return Lookup (package_com_qualcomm_ar_pl_mappings, klass);
	}
	}
}
