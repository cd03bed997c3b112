// Stand-in for Unity's AsyncOperation, the handle of a level load.
namespace UnityEngine
{
	public class AsyncOperation
	{
	}
}
