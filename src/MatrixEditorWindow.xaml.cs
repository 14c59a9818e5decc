using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace TallyCounter
{
    /// <summary>
    /// MatrixEditorWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MatrixEditorWindow : Window
    {
        private Configuration ConfigTemp;

        public Configuration Config { get; set; }

        /// <summary>
        /// The three color boxes offer the named colors of System.Windows.Media.Colors.
        /// </summary>
        public MatrixEditorWindow()
        {
            InitializeComponent();
            Color[] colors = typeof(Colors).GetProperties().Select(property => (Color)property.GetValue(null, null)).ToArray();
            this.comboBoxTrueColor.ItemsSource = colors;
            this.comboBoxFalseColor.ItemsSource = colors;
            this.comboBoxNotExistColor.ItemsSource = colors;
        }

        /// <summary>
        /// Hides Window.ShowDialog, as CellPropertyWindow does: the dialog binds to a copy of Config
        /// (without Status), so that Cancel leaves Config as it was.
        /// </summary>
        public new bool? ShowDialog()
        {
            ConfigTemp = new Configuration();
            ConfigurationTool.Init(ConfigTemp);
            ConfigurationTool.Copy(Config, ConfigTemp);
            this.gridConfig.DataContext = ConfigTemp;
            return base.ShowDialog();
        }

        /// <summary>
        /// Any edit pushed from the bindings back to the copy enables OK.
        /// </summary>
        private void gridConfig_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this.buttonOK.IsEnabled = true;
        }

        /// <summary>
        /// Builds the copy's seats for its size, carrying over the old seats where their position
        /// still exists, and hands the copy back in Config.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            ConfigTemp.Status = ConfigurationTool.CreateAndCopyStatus(ConfigTemp.TallyRowNum, ConfigTemp.TallyCellNum, Config.Status);
            Config = ConfigTemp;
            this.DialogResult = true;
        }
    }
}
