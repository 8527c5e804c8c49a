/*
 * Converts 0–255 RGB channels to an opaque Color by dividing by 255.
 */
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
	public ColorPicker ()
	{
	}

	public static Color getColorFrom255(float r, float g, float b)
	{
		return new Color(r/255.0f, g/255.0f, b/255.0f, 1);
	}
}
