// Stand-in for the licence check of the registration code (its algorithm is not part of this
// program). It always refuses: no code makes this copy registered.
namespace SView5
{
	public static class SVLicence
	{
		/// <summary>Answers whether code registers this version: never, here.</summary>
		public static bool Check(string code, string sv_ver)
		{
			return false;
		}
	}
}
