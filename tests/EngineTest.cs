using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, as the engine's state is static.
public abstract class EngineTest
{
	protected EngineTest()
	{
		Engine.Reset();
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static RectTransform Rect(string name)
	{
		return Make<RectTransform>(name);
	}
}
