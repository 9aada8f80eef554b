/*
 * Exposes a value typed as object together with a flag saying whether it has changed.
 */
using UnityEngine;

#pragma warning disable 1591 // disable missing xmldoc warnings

public interface IObservableValue
{

	object Value { get; }
	bool HasChanged { get; }

}
