using Autodesk.Revit.DB;

namespace MitaLio.ElementUtils
{
	public static class ViewUtils
	{
		/// <summary>
		/// The host refuses a name that another view holds, and throws.
		/// </summary>
		public static void SetViewName(this View view, string name)
		{
			view.Name = name;
		}

		public static string GetViewName(this View view) => view.Name;
	}
}
