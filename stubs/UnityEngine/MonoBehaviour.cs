// Stand-in for Unity's MonoBehaviour: Invoke, InvokeRepeating and StartCoroutine on scaled time,
// run by the frames of Engine, and CancelInvoke and StopAllCoroutines to drop them.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			if (method == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Engine.invokes.Add(new Engine.Call { owner = this, method = method, at = Engine.clock + time, every = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(call => call.owner == this && call.method.Name == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}

		public void StopAllCoroutines()
		{
			Engine.routines.RemoveAll(r => r.owner == this);
		}
	}
}
