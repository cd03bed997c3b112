// Stand-in for Unity's Behaviour: a component that can be enabled; enabling a script on an
// active object runs its OnEnable.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was && this is MonoBehaviour && gameObject.activeInHierarchy)
					Engine.Wake((MonoBehaviour)this);
			}
		}
	}
}
