/// <summary>
/// The data a view is bound to through IView.BindingContext.
/// </summary>
public class ViewModel
{
}
