using System.Windows.Input;

namespace MitaLio.Wpf.Extensions.Base
{
	/// <summary>
	/// A command that runs the given action. WPF asks again whether it can run whenever its
	/// CommandManager suggests a requery.
	/// </summary>
	public class RelayCommandWithRS(Action<object> execute) : ICommand
	{
		public event EventHandler CanExecuteChanged
		{
			add => CommandManager.RequerySuggested += value;
			remove => CommandManager.RequerySuggested -= value;
		}

		public bool CanExecute(object parameter) => true;

		public void Execute(object parameter) => execute(parameter);
	}
}
