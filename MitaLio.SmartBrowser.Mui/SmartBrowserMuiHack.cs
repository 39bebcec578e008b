/*
 * Declares an empty public class that holds no members or state.
 */
using System.Windows;

namespace MitaLio.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
    }
}
