/*
 * Enum that separates single-use items from multi-use items.
 */
using UnityEngine;

public class ItemUse
{
	public enum Use
	{
		SINGLE_USE,
		MULTI_USE
	}
}
