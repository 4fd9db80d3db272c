/*
 * Interface for views that expose a settable ViewModel binding context.
 */
using UnityEngine;


public interface IView
{
	
	ViewModel BindingContext { get; set;}
}
