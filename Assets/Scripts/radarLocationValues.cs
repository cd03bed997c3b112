/*
 * Lists nine grid positions, top to bottom and left to right, plus custom.
 */
using System;

[Serializable]
public enum radarLocationValues
{
	topLeft,
	topCenter,
	topRight,
	middleLeft,
	middleCenter,
	middleRight,
	bottomLeft,
	bottomCenter,
	bottomRight,
	custom,
}
