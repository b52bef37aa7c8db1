/*
 * Loads the lab's common configuration from the CommonConfig row with the lowest ID into a
 * CommonConfigData object. It queries through DBTable's ReadRows, which passes each row to a
 * callback.
 */
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The lab's common configuration: data folders and measure unit.
	/// </summary>
	public class DBCommonConfig : DBTable
	{
		public DBCommonConfig(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Fills config from the configuration row; false when there is none.
		/// </summary>
		public bool ReadConfig(CommonConfigData config)
		{
			bool found = false;
			// Column indices below follow this SELECT's order; Unit is stored as an integer and
			// cast to UnitTypes.
			ReadRows("SELECT AlbumFolder, TemplateSetFolder, FrameFolder, PackageFolder, SpecialFolder, CompositeFolder, CompositeBaseFolder, " +
				"CompositeReadyFolder, EffectFolder, MaskFolder, ClipartFolder, BackgroundFolder, TempFolder, Unit FROM CommonConfig ORDER BY ID LIMIT 1", r =>
			{
				config.AlbumFolder = r.GetString(0);
				config.TemplateSetFolder = r.GetString(1);
				config.FrameFolder = r.GetString(2);
				config.PackageFolder = r.GetString(3);
				config.SpecialFolder = r.GetString(4);
				config.CompositeFolder = r.GetString(5);
				config.CompositeBaseFolder = r.GetString(6);
				config.CompositeReadyFolder = r.GetString(7);
				config.EffectFolder = r.GetString(8);
				config.MaskFolder = r.GetString(9);
				config.ClipartFolder = r.GetString(10);
				config.BackgroundFolder = r.GetString(11);
				config.TempFolder = r.GetString(12);
				config.Unit = (UnitTypes)r.GetInt64(13);
				// Set only when a row arrives, so an empty table returns false and leaves config
				// unchanged.
				found = true;
			});
			return found;
		}
	}
}
