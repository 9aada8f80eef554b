/*
 * Declares one parameterless Release method for implementing types.
 */
using UnityEngine;

#pragma warning disable 1591

public interface IPoolable
{
	void Release();
}
