/*
 * Contract for components that can bind, unbind and report whether they are currently bound.
 */
using UnityEngine;

public interface IDataBindingComponent
{

	bool IsBound { get; }
	void Bind();
	void Unbind();

}
