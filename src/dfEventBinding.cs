using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Binds an event of one component to a method of another: while bound, raising the event calls
/// the method, with the event's arguments where the method takes them. Enabling the component
/// binds and disabling it unbinds.
/// </summary>
[AddComponentMenu( "Daikon Forge/Data Binding/Event Binding" )]
public class dfEventBinding : MonoBehaviour, IDataBindingComponent
{

	#region Public fields

	/// <summary>
	/// The component that raises the event
	/// </summary>
	public Component DataSource;

	/// <summary>
	/// The name of the event on DataSource
	/// </summary>
	public string EventName;

	/// <summary>
	/// The component whose method is called
	/// </summary>
	public Component DataTarget;

	/// <summary>
	/// The name of the method on DataTarget
	/// </summary>
	public string MethodName;

	#endregion

	#region Private variables

	private EventInfo eventInfo;
	private Delegate handler;

	#endregion

	#region Public properties

	/// <summary>
	/// Returns TRUE while the event is bound to the method
	/// </summary>
	public bool IsBound
	{
		get { return handler != null; }
	}

	#endregion

	#region Unity events

	public void OnEnable()
	{
		Bind();
	}

	public void OnDisable()
	{
		Unbind();
	}

	#endregion

	#region Public methods

	/// <summary>
	/// Adds a handler of the event's own delegate type that calls the target method
	/// </summary>
	public void Bind()
	{
		if( IsBound )
			return;

		eventInfo = DataSource.GetType().GetEvent( EventName );
		var method = DataTarget.GetType().GetMethod( MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );

		var eventParameters = eventInfo.EventHandlerType.GetMethod( "Invoke" ).GetParameters()
			.Select( p => Expression.Parameter( p.ParameterType, p.Name ) )
			.ToArray();

		var arguments = method.GetParameters()
			.Select( ( p, i ) => Expression.Convert( eventParameters[ i ], p.ParameterType ) );

		var call = Expression.Call( Expression.Constant( DataTarget ), method, arguments );
		handler = Expression.Lambda( eventInfo.EventHandlerType, call, eventParameters ).Compile();
		eventInfo.AddEventHandler( DataSource, handler );
	}

	/// <summary>
	/// Removes the handler that Bind added
	/// </summary>
	public void Unbind()
	{
		if( !IsBound )
			return;

		eventInfo.RemoveEventHandler( DataSource, handler );
		handler = null;
	}

	#endregion

}
