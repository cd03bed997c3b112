// Stand-in for Unity's legacy Animation: Play makes that clip the one playing.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
