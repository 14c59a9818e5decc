/*
 * Edits one grid cell's properties on a scratch copy. ShowDialog copies the caller's ConfigRowCell
 * into ConfigRowCellTemp and binds the form to that copy, and any binding update enables OK. Only
 * the OK handler copies the scratch values back to the caller's cell. Closing without OK after an
 * edit asks for confirmation first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace TallyCounter
{
    /// <summary>
    /// CellPropertyWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class CellPropertyWindow : Window
    {
        private ConfigurationRowCell ConfigRowCellTemp;

        public ConfigurationRowCell ConfigRowCell { get; set; }

        public CellPropertyWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides Window.ShowDialog with new, so the copy step runs only when the call goes through
        /// a CellPropertyWindow reference. ConfigRowCell must be set before calling, because Copy
        /// reads every field of it.
        /// </summary>
        public new bool? ShowDialog()
        {
            ConfigRowCellTemp = new ConfigurationRowCell();
            ConfigurationTool.Copy(ConfigRowCell, ConfigRowCellTemp); // コピーを作成
            this.gridConfig.DataContext = ConfigRowCellTemp; // コピーを入力とすることで元のオブジェクトは更新されないようにする。
            return base.ShowDialog();
        }

        private void gridConfig_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this.buttonOK.IsEnabled = true;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            ConfigurationTool.Copy(ConfigRowCellTemp, ConfigRowCell); // OKしたらコピーを元オブジェクトに反映
            this.DialogResult = true;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if ((this.DialogResult == null) || (false == this.DialogResult.Value))
            {
                // OK being enabled is the only sign of an edit, because SourceUpdated is what
                // turns it on.
                if (this.buttonOK.IsEnabled)
                {
                    MessageBoxResult result = MessageBox.Show("設定は変更されています。更新しないで終了しますか？", "確認", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                    if (result == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            base.OnClosing(e);
        }
    }
}
