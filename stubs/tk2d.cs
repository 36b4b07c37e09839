// Stand-in for 2D Toolkit (tk2d): blank sprites that keep their colour, order and sprite name, one
// blank sprite collection, tapped buttons, a frame animator whose blank clip ends a moment after
// Play, and text meshes. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	int spriteId;

	public tk2dSpriteCollectionData Collection => tk2dSpriteCollectionData.blank;

	internal string spriteName => Collection.names[spriteId];

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

/// <summary>A blank collection: each name asked for gets an id that lasts.</summary>
public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData blank = new tk2dSpriteCollectionData();
	internal readonly List<string> names = new List<string> { "blank" };

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name)) names.Add(name);
		return names.IndexOf(name);
	}
}

/// <summary>While enabled, a tap sends TouchDown, with the scene's value, to the target.</summary>
public class tk2dButton : MonoBehaviour
{
	public string TouchDown;
	internal GameObject target;
	internal object value;

	internal void Tap()
	{
		if (enabled) target.SendMessage(TouchDown, value);
	}
}

public class tk2dSpriteAnimationClip
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	const float clipLength = 0.5f;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	float left;

	public void Play()
	{
		left = clipLength;
	}

	public void Stop()
	{
		left = 0;
	}

	void Update()
	{
		if (left <= 0 || (left -= Time.deltaTime) > 0) return;
		AnimationCompleted?.Invoke(this, new tk2dSpriteAnimationClip());
	}
}

public class tk2dTextMesh : Component
{
	public string text;
}
