/*
 * WPF user control whose content comes entirely from its XAML markup; the code adds no behaviour.
 */
using System.Windows.Controls;

namespace RensaTec.CommonControls.UI.ItemsMapping
{
    /// <summary>
    /// Логика взаимодействия для ItemsMappingDgvView.xaml
    /// </summary>
    public partial class ItemsMappingDgvView : UserControl
    {
        public ItemsMappingDgvView()
        {
            // Loads the XAML-defined content; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
