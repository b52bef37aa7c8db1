// STAND-IN for the protection key: the licence device that unlocks the package, special and
// composite modules can't be had here. This stand-in always answers that no key is present, so
// those modules stay locked, as they do on a machine without the key.
namespace TelbeLia.HaspUtil
{
	public enum ProgramModule
	{
		PACKAGE,
		PACKAGES = PACKAGE,
		PACKAGE_TEMPLATE = PACKAGE,
		SPECIAL,
		SPECIALS = SPECIAL,
		SPECIAL_TEMPLATE = SPECIAL,
		COMPOSITE,
		StudentComposite = COMPOSITE
	}

	public class HaspCntl
	{
		/// <summary>
		/// Whether the key is present.
		/// </summary>
		public bool Check()
		{
			return false;
		}

		/// <summary>
		/// Whether the key unlocks the module.
		/// </summary>
		public bool HasModule(ProgramModule module)
		{
			return Check();
		}
	}
}
