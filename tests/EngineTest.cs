using UnityEngine;
using UnityEngine.UI;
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

	// A collider with that tag, as the engine's physics hands it to a trigger.
	protected static Collider Touching(string tag)
	{
		Collider col = Make<Collider>(tag);
		col.tag = tag;
		return col;
	}

	protected static RectTransform Rect(string name)
	{
		return Make<RectTransform>(name);
	}

	// A level button as the scenes have it: locked, with a button as its first child.
	protected static Button LevelButton(string name)
	{
		Button button = Make<Button>(name);
		button.interactable = false;
		Make<Button>(name + " child").transform.parent = button.transform;
		return button;
	}

	protected static float Scale(string name)
	{
		return GameObject.Find(name).transform.localScale.x;
	}
}
