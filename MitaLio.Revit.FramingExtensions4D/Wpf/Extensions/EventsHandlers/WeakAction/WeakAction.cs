using System.Reflection;

namespace MitaLio.Wpf.Extensions.EventsHandlers.WeakAction
{
	/// <summary>
	/// An action whose target is held weakly, so the holder doesn't keep the target alive. Once the
	/// target is collected, Execute does nothing.
	/// </summary>
	public class WeakAction<T>(Action<T> action)
	{
		private readonly MethodInfo _method = action.Method;
		private readonly WeakReference? _target = action.Target == null ? null : new WeakReference(action.Target);

		public void Execute(T parameter)
		{
			object? target = _target?.Target;
			if (_target == null || target != null)
				_method.Invoke(target, [parameter]);
		}
	}

	/// <summary>
	/// A function whose target is held weakly. Once the target is collected, Execute gives the
	/// type's default.
	/// </summary>
	public class WeakFunc<T>(Func<T> func)
	{
		private readonly MethodInfo _method = func.Method;
		private readonly WeakReference? _target = func.Target == null ? null : new WeakReference(func.Target);

		public T Execute()
		{
			object? target = _target?.Target;
			if (_target == null || target != null)
				return (T)_method.Invoke(target, null);
			return default;
		}
	}
}
