/*
 * Adds nothing to ObservableCollection and behaves as its base does.
 */
using System.Collections.ObjectModel;

namespace MitaLio.Wpf.Extensions.ObservableCollections
{
	public class ObservableCollectionEx<T> : ObservableCollection<T>
	{
	}
}
