/*
 * Constructs one object from each of several libraries and discards it, which loads those
 * assemblies and runs their type initialization before any later use.
 */
using MitaLio.DataAnalytics;
using MitaLio.Microsoft.Xaml.Behaviors.Media;
using MitaLio.TreeListViewControl.TreeListViewCustom;
using MitaLio.Wpf.Common;
using MitaLio.Wpf.Controls;
using MitaLio.Wpf.Extensions;
using MitaLio.Wpf.Styles;
using MitaLio.HelpWindow.ToolTipModlessWindow;
using Ac.WpfControls;

namespace MitaLio.Wpf.Preload {
  public static class Preloader {
    public static void Load() {
      // Both classes are named WpfStylesPreload, so each needs its full namespace.
      _ = new MitaLio.Wpf.Extensions.WpfStylesPreload();
      _ = new MitaLio.Wpf.Styles.WpfStylesPreload();

      _ = new MitaLio.Wpf.Controls.Preload();

      _ = new MitaLio.Wpf.Common.Preload();

      _ = new IntegerUpDown();

      _ = new TextChangedBehavior();

      _ = new HelpItem();

      _ = new PlaySoundAction();

      // As with the instances above, the result is thrown away.
      _ = TelemetryEvent.Create("dummy", "dummy", 1);
    }
  }
}
