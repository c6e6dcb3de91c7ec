/*
 * Declares two option sets: a view order and a list-loading mode.
 */
namespace OSSEventManager
{
	using System.Windows.Forms;

	public enum GacViewOrder
	{
		ByClass, ByType
	}

	public enum GetGacListType
	{
		Full, Incremental, CacheFile
	}
}
