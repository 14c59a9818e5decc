/*
 * Main window of a tally counter. A configuration of title, colors, grid size and per-cell status
 * is created, opened from XML or edited, and UpdateMatrix rebuilds a DataGrid whose columns bind
 * into Config.Status. Before logging, left clicks mark cells present or absent and right clicks
 * open a property dialog. After Start, left clicks flip a cell's state, and each flip of a present
 * cell appends true and false counts to a timestamped XML log. The fields carry this state between
 * handlers, and Start and Stop switch which controls are enabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace TallyCounter
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by every column's background binding. UpdateMatrix replaces its brushes, so the
        /// colors follow the current configuration.
        /// </summary>
        private CellBgColorConverter cellBgColorConverter;
        private Configuration Config;
        /// <summary>
        /// Path the configuration was last loaded from or saved to. It is null after creating a new
        /// configuration, which makes overwrite ask for a path and puts log files in the
        /// executable's folder.
        /// </summary>
        private string ConfigFilePath;
        private string LogFilePath;
        /// <summary>
        /// Open for the whole logging session. It is reopened at position 0 after each write,
        /// because each log update loads the whole document from it.
        /// </summary>
        private FileStream LogFileStream;
        /// <summary>
        /// True between a successful Start and Stop. It changes what a left click does and blocks
        /// right-click editing.
        /// </summary>
        private bool LoggingStarted;

        public MainWindow()
        {
            InitializeComponent();
            cellBgColorConverter = new CellBgColorConverter();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Asked on every close, including the Exit menu, which goes through Close.
            MessageBoxResult result = MessageBox.Show("アプリケーションを終了しますか？", "確認", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.No)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        private void menuItemExitApp_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void menuItemCreateConfig_Click(object sender, RoutedEventArgs e)
        {
            // The path is cleared only when the editor returns OK, so cancelling keeps the old
            // path.
            if (ShowConfig(true))
            {
                ConfigFilePath = null;
            }
        }

        private void menuItemOpenConfig_Click(object sender, RoutedEventArgs e)
        {
            Configuration previousConfig = Config;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = "";
                dialog.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
                if (dialog.ShowDialog() == true)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTD processing prohibited and no resolver, the reader neither expands
                    // DTDs nor fetches external resources.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (FileStream stream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read))
                    using (XmlReader reader = XmlReader.Create(stream, settings))
                    {
                        Config = (Configuration)serializer.Deserialize(reader);
                    }
                    // The grid is rebuilt before the path is recorded. If rebuilding throws, the
                    // catch puts the previous layout back, and ConfigFilePath keeps the previous
                    // file.
                    UpdateMatrix();
                    ConfigFilePath = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Config = previousConfig;
                MessageBox.Show("設定ファイルのオープンに失敗しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void menuItemEditConfig_Click(object sender, RoutedEventArgs e)
        {
            ShowConfig(false);
        }

        /// <summary>
        /// bCreate true starts from an Init configuration with one row, one cell and 50x30 cells.
        /// bCreate false hands the current Config to the editor. Only an OK result replaces Config
        /// and rebuilds the grid. Cancellation returns false, and so does an exception after it is
        /// shown in a message box.
        /// </summary>
        private bool ShowConfig(bool bCreate)
        {
            try
            {
                Configuration config = null;
                MatrixEditorWindow editor = new MatrixEditorWindow();
                editor.Owner = this;
                if (bCreate)
                {
                    editor.Title = "行列の新規作成";
                    config = new Configuration();
                    ConfigurationTool.Init(config);
                    config.TallyCellNum = 1;
                    config.TallyRowNum = 1;
                    config.CellWidth = 50;
                    config.CellHeight = 30;
                }
                else
                {
                    editor.Title = "行列の編集";
                    config = Config;
                }
                editor.Config = config;
                bool? result = editor.ShowDialog();
                if (result == true)
                {
                    Config = editor.Config;
                    UpdateMatrix();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("例外が発生しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Colors are parsed first, so a bad color string throws before the grid is touched. Then
        /// one column is added per cell index, each bound to the row item's Cell[i] path, so every
        /// grid row is a ConfigurationRow of Config.Status. The logging and saving controls are
        /// enabled last, since a configuration now exists.
        /// </summary>
        private void UpdateMatrix()
        {
            Color trueColor = ConfigurationTool.ParseColorString(Config.TrueConf.Color);
            Color falseColor = ConfigurationTool.ParseColorString(Config.FalseConf.Color);
            Color notExistColor = ConfigurationTool.ParseColorString(Config.NotExistConf.Color);
            cellBgColorConverter.TrueBrush = new SolidColorBrush(trueColor);
            cellBgColorConverter.FalseBrush = new SolidColorBrush(falseColor);
            cellBgColorConverter.NotExistBrush = new SolidColorBrush(notExistColor);

            this.textBlockTallyTitle.Text = Config.TallyTitle;

            while (this.dataGridMatrix.Columns.Count > 0)
            {
                this.dataGridMatrix.Columns.RemoveAt(0);
            }

            for (int cellIndex = 0; cellIndex < Config.TallyCellNum; cellIndex++)
            {
                DataGridTextColumn column = new DataGridTextColumn();
                string cellPath = "Cell[" + cellIndex + "]";

                // セルの背景色は存在有無と状態から決定する
                Style cellStyle = new Style(typeof(DataGridCell));
                // The background depends on both exist and state of this column's cell. OneWay is
                // used because the grid never writes either value back.
                MultiBinding backgroundBinding = new MultiBinding();
                backgroundBinding.Converter = cellBgColorConverter;
                backgroundBinding.Mode = BindingMode.OneWay;
                backgroundBinding.Bindings.Add(new Binding(cellPath + ".exist"));
                backgroundBinding.Bindings.Add(new Binding(cellPath + ".state"));
                cellStyle.Setters.Add(new Setter(Control.BackgroundProperty, backgroundBinding));
                cellStyle.Setters.Add(new EventSetter(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(dataGridSeatCell_PreviewMouseLeftButtonDown)));
                cellStyle.Setters.Add(new EventSetter(UIElement.PreviewMouseRightButtonDownEvent, new MouseButtonEventHandler(dataGridSeatCell_PreviewMouseRightButtonDown)));
                column.CellStyle = cellStyle;

                Binding valueBinding = new Binding(cellPath + ".Value");
                valueBinding.Mode = BindingMode.OneWay;
                column.Binding = valueBinding;
                column.Width = new DataGridLength(Config.CellWidth);
                this.dataGridMatrix.Columns.Add(column);
            }
            this.dataGridMatrix.RowHeight = Config.CellHeight;
            this.dataGridMatrix.ItemsSource = Config.Status;

            this.buttonStartLogging.IsEnabled = true;
            this.menuItemEditConfig.IsEnabled = true;
            this.menuItemSaveConfig.IsEnabled = true;
            this.menuItemOverwriteConfig.IsEnabled = true;
        }

        /// <summary>
        /// Before logging, each click moves a cell through three states: present/false becomes
        /// absent with state flipped to true, absent becomes present with state unchanged, and
        /// present/true becomes present/false. Starting from present/false, three clicks go to
        /// absent/true, then present/true, then back to present/false. During logging a click only
        /// flips state, and a log entry is written only for a present cell.
        /// </summary>
        private void dataGridSeatCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ConfigurationRowCell cell = GetClickedCell(e);
            if (cell == null)
            {
                return;
            }

            if (!LoggingStarted)
            {
                if (cell.exist)
                {
                    if (!cell.state)
                    {
                        cell.exist = false;
                    }
                    cell.state = !cell.state;
                    return;
                }
                cell.exist = true;
                return;
            }

            cell.state = !cell.state;
            if (cell.exist)
            {
                UpdateLogFile(false);
            }
        }

        /// <summary>
        /// Ignored while logging. The dialog opens at the click point, measured from the window's
        /// top-left corner, and edits the clicked cell object in Config.Status itself when OK is
        /// pressed.
        /// </summary>
        private void dataGridSeatCell_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (LoggingStarted)
            {
                return;
            }
            ConfigurationRowCell cell = GetClickedCell(e);
            if (cell == null)
            {
                return;
            }
            CellPropertyWindow propertyWindow = new CellPropertyWindow();
            Point position = e.GetPosition(this);
            propertyWindow.Left = this.Left + position.X;
            propertyWindow.Top = this.Top + position.Y;
            propertyWindow.ConfigRowCell = cell;
            propertyWindow.ShowDialog();
        }

        /// <summary>
        /// Walks up from the clicked element to its DataGridCell and DataGridRow, then uses the
        /// column's position and the row container's index as the Cell and Status indexes. This
        /// matches because UpdateMatrix adds columns in cell order and binds rows to Config.Status
        /// in order. Any failure, such as a click outside a cell, is shown in a message box and
        /// returns null.
        /// </summary>
        private ConfigurationRowCell GetClickedCell(MouseButtonEventArgs e)
        {
            try
            {
                DataGridCell gridCell = this.FindParentObjectByType<DataGridCell>((DependencyObject)e.OriginalSource);
                int columnIndex = this.dataGridMatrix.Columns.IndexOf(gridCell.Column);
                DataGridRow gridRow = this.FindParentObjectByType<DataGridRow>(gridCell);
                int rowIndex = this.dataGridMatrix.ItemContainerGenerator.IndexFromContainer(gridRow);
                return Config.Status[rowIndex].Cell[columnIndex];
            }
            catch (Exception ex)
            {
                MessageBox.Show("クリックされたセル検出に失敗しました。\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns targetObject itself if it is a T. Otherwise it returns the nearest visual
        /// ancestor that is a T, or null once the top of the tree is reached.
        /// </summary>
        private T FindParentObjectByType<T>(DependencyObject targetObject) where T : DependencyObject
        {
            DependencyObject current = targetObject;
            while (current != null && !(current is T))
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as T;
        }

        private void buttonStartLogging_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = MessageBox.Show("設定ファイルを保存しますか？", "確認", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                // Cancel aborts. Yes saves through a file dialog and aborts if that save fails or
                // is cancelled. No continues without saving.
                switch (result)
                {
                    case MessageBoxResult.Cancel:
                        return;
                    case MessageBoxResult.Yes:
                        if (!SaveConfigFile(null))
                        {
                            return;
                        }
                        break;
                }

                // For a config at "dir\tally.xml" the log is "dir\tally_yyyyMMddHHmmss.xml".
                // Without a config path, the log goes to the entry assembly's folder and is named
                // "_yyyyMMddHHmmss.xml".
                string directory = "";
                string baseName = "";
                if (ConfigFilePath == null)
                {
                    directory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }
                else
                {
                    directory = Path.GetDirectoryName(ConfigFilePath);
                    baseName = Path.GetFileNameWithoutExtension(ConfigFilePath);
                }
                LogFilePath = directory + "\\" + baseName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";

                // Writes a declaration and an empty TallyCount root, then reopens the file so the
                // stream starts at 0 for the first Load in UpdateLogFile.
                LogFileStream = new FileStream(LogFilePath, FileMode.Create, FileAccess.ReadWrite);
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
                doc.AppendChild(doc.CreateElement("TallyCount"));
                doc.Save(LogFileStream);
                LogFileStream.Close();
                LogFileStream = new FileStream(LogFilePath, FileMode.Open, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                // On failure any open stream is closed and the window stays out of logging mode.
                if (LogFileStream != null)
                {
                    LogFileStream.Close();
                    LogFileStream = null;
                }
                MessageBox.Show("ログファイルの作成に失敗しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this.buttonStartLogging.IsEnabled = false;
            this.buttonStopLogging.IsEnabled = true;
            this.buttonConfirmLog.IsEnabled = true;
            // The configuration menus stay disabled during a session, so Config and its grid are
            // not replaced while counts are logged from them.
            this.menuItemCreateConfig.IsEnabled = false;
            this.menuItemOpenConfig.IsEnabled = false;
            this.menuItemEditConfig.IsEnabled = false;
            this.menuItemSaveConfig.IsEnabled = false;
            this.menuItemOverwriteConfig.IsEnabled = false;
            LoggingStarted = true;
        }

        private void buttonStopLogging_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("集計を停止します。よろしいですか？", "確認", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            LogFileStream.Close();
            LogFileStream = null;

            this.buttonStartLogging.IsEnabled = true;
            this.buttonStopLogging.IsEnabled = false;
            this.buttonConfirmLog.IsEnabled = false;
            this.menuItemCreateConfig.IsEnabled = true;
            this.menuItemOpenConfig.IsEnabled = true;
            this.menuItemEditConfig.IsEnabled = true;
            this.menuItemSaveConfig.IsEnabled = true;
            this.menuItemOverwriteConfig.IsEnabled = true;
            LoggingStarted = false;
        }

        /// <summary>
        /// Writes an entry marked Check 1 with the current counts and changes no cell.
        /// </summary>
        private void buttonConfirmLog_Click(object sender, RoutedEventArgs e)
        {
            if (LoggingStarted)
            {
                UpdateLogFile(true);
            }
        }

        private void menuItemSaveConfig_Click(object sender, RoutedEventArgs e)
        {
            SaveConfigFile(null);
        }

        private void menuItemOverwriteConfig_Click(object sender, RoutedEventArgs e)
        {
            // When ConfigFilePath is null, this falls back to the save dialog.
            SaveConfigFile(ConfigFilePath);
        }

        /// <summary>
        /// Writes to ConfigFilePath in every case, and a non-null FilePath only skips the dialog. A
        /// chosen file name is stored in ConfigFilePath before the write. Returns false on cancel
        /// or write error and true on success.
        /// </summary>
        private bool SaveConfigFile(string FilePath)
        {
            if (FilePath == null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
                if (dialog.ShowDialog() == false)
                {
                    return false;
                }
                ConfigFilePath = dialog.FileName;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                XmlTextWriter writer = new XmlTextWriter(ConfigFilePath, Encoding.UTF8);
                serializer.Serialize(writer, Config);
                writer.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("設定ファイルの保存に失敗しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts present cells by state across Config.Status and ignores absent ones. Three
        /// present cells, two true and one false, plus one absent cell give TrueCount 2 and
        /// FalseCount 1. bCheck is written as Check 1 or 0.
        /// </summary>
        private void UpdateLogFile(bool bCheck)
        {
            int trueCount = 0;
            int falseCount = 0;
            for (int rowIndex = 0; rowIndex < Config.Status.Count(); rowIndex++)
            {
                ConfigurationRow row = Config.Status[rowIndex];
                for (int cellIndex = 0; cellIndex < row.Cell.Count(); cellIndex++)
                {
                    ConfigurationRowCell cell = row.Cell[cellIndex];
                    if (cell.exist)
                    {
                        if (cell.state)
                        {
                            trueCount++;
                        }
                        else
                        {
                            falseCount++;
                        }
                    }
                }
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string timeStamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                // Loads from the stream's current position, which the reopen in Start or in the
                // previous update leaves at 0.
                doc.Load(LogFileStream);

                XmlNode logNode = doc.CreateElement("Log");
                XmlAttribute timeStampAttribute = doc.CreateAttribute("TimeStamp");
                logNode.Attributes.SetNamedItem(timeStampAttribute);
                timeStampAttribute.Value = timeStamp;

                XmlNode childNode = doc.CreateElement("TrueCount");
                childNode.InnerXml = trueCount.ToString();
                logNode.AppendChild(childNode);

                childNode = doc.CreateElement("FalseCount");
                childNode.InnerXml = falseCount.ToString();
                logNode.AppendChild(childNode);

                childNode = doc.CreateElement("Check");
                childNode.InnerXml = bCheck ? "1" : "0";
                logNode.AppendChild(childNode);

                XmlNode rootNode = doc.SelectSingleNode("TallyCount");
                rootNode.AppendChild(logNode);

                // Rewinds and saves over the file, then reopens it so the next Load starts at 0
                // again.
                LogFileStream.Seek(0, SeekOrigin.Begin);
                doc.Save(LogFileStream);
                LogFileStream.Close();
                LogFileStream = new FileStream(LogFilePath, FileMode.Open, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                // A failure is only reported. The cell's state change stays, and the session
                // continues.
                MessageBox.Show("ログファイルの保存に失敗しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
