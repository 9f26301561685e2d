using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class SpAtlas : ScriptableObject
{
	// Quick parameters
	public bool        AutoUpdate;
	public bool        ForceSquare;

	// Sources parameters
	public List<SpSource> Sources = new List<SpSource>();

	// Atlas parameters
	public string Identifier;

	// Generated parameters
	public bool       Dirty              = true;
	public int        Width;
	public int        Height;
	public List<Sprite> Sprites         = new List<Sprite>();
	public Texture2D  Texture;

	// Padding parameters
	public bool         DefaultTrim    = true;
	public int          DefaultPadSize = 1;
	public SpPadStyle DefaultPadStyle;
}
