/*
 * Constructs and discards one instance of each listed type, forcing their assemblies to load and
 * static constructors to run.
 */
namespace RensaTec.Wpf.Hack
{
    public static class PreloadHack
    {
        public static void Load()
        {
            // Results are never stored; only construction's side effects matter.
            new Extensions.WpfStylesHack();
            new Styles.WpfStylesHack();
            new Controls.Hack();
            new Common.Hack();
            new Ac.WpfControls.IntegerUpDown();

            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
        }
    }
}
