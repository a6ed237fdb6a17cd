/*
 * A texture region in UV units; x and y become offset, width and height scale.
 */
using UnityEngine;

public class SpriteUV
{
	public Rect rect;
}
