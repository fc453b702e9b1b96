/*
 * RandomItem picks a uniformly random element, or default for an empty list; the upper bound of
 * the int Random.Range is exclusive.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ListExtensions {

	public static T RandomItem<T> (this List<T> list)
	{
		return list.Count == 0 ? default (T) : list[Random.Range (0, list.Count)];
	}
}
