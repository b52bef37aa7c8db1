using System;
using System.Data;
using TelbeLia.Files;
using TelbeLia.Objects;

// SKELETON: signatures the callers use; the bodies are to be written.
namespace TelbeLia.Utilities
{
	public class TemplateMakerUtils
	{
		public static void ReadActions(IDbConnection handle, string picturesFolder, TemplateFile file) { throw new NotImplementedException(); }
	}

	public class SegmentOrderFileWriter
	{
		public static bool WriteSegmentOrderFile(string path, SegmentOrderData order) { throw new NotImplementedException(); }
	}
}
