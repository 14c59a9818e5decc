using System.ComponentModel;
using System.Xml.Serialization;

namespace TallyCounter
{
    /// <summary>
    /// The layout file, in the shape that xsd.exe gives it. Every setter raises PropertyChanged, so
    /// the grid and the dialogs bound to these objects show a change at once.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Configuration : ConfigurationItem
    {
        private string tallyTitleField;
        private ConfigurationTrueConf trueConfField;
        private ConfigurationFalseConf falseConfField;
        private ConfigurationNotExistConf notExistConfField;
        private int tallyRowNumField;
        private bool tallyRowNumFieldSpecified;
        private int tallyCellNumField;
        private bool tallyCellNumFieldSpecified;
        private int cellWidthField;
        private bool cellWidthFieldSpecified;
        private int cellHeightField;
        private bool cellHeightFieldSpecified;
        private ConfigurationRow[] statusField;

        public string TallyTitle
        {
            get { return this.tallyTitleField; }
            set { this.tallyTitleField = value; this.RaisePropertyChanged("TallyTitle"); }
        }

        public ConfigurationTrueConf TrueConf
        {
            get { return this.trueConfField; }
            set { this.trueConfField = value; this.RaisePropertyChanged("TrueConf"); }
        }

        public ConfigurationFalseConf FalseConf
        {
            get { return this.falseConfField; }
            set { this.falseConfField = value; this.RaisePropertyChanged("FalseConf"); }
        }

        public ConfigurationNotExistConf NotExistConf
        {
            get { return this.notExistConfField; }
            set { this.notExistConfField = value; this.RaisePropertyChanged("NotExistConf"); }
        }

        public int TallyRowNum
        {
            get { return this.tallyRowNumField; }
            set { this.tallyRowNumField = value; this.RaisePropertyChanged("TallyRowNum"); }
        }

        [XmlIgnore]
        public bool TallyRowNumSpecified
        {
            get { return this.tallyRowNumFieldSpecified; }
            set { this.tallyRowNumFieldSpecified = value; this.RaisePropertyChanged("TallyRowNumSpecified"); }
        }

        public int TallyCellNum
        {
            get { return this.tallyCellNumField; }
            set { this.tallyCellNumField = value; this.RaisePropertyChanged("TallyCellNum"); }
        }

        [XmlIgnore]
        public bool TallyCellNumSpecified
        {
            get { return this.tallyCellNumFieldSpecified; }
            set { this.tallyCellNumFieldSpecified = value; this.RaisePropertyChanged("TallyCellNumSpecified"); }
        }

        public int CellWidth
        {
            get { return this.cellWidthField; }
            set { this.cellWidthField = value; this.RaisePropertyChanged("CellWidth"); }
        }

        [XmlIgnore]
        public bool CellWidthSpecified
        {
            get { return this.cellWidthFieldSpecified; }
            set { this.cellWidthFieldSpecified = value; this.RaisePropertyChanged("CellWidthSpecified"); }
        }

        public int CellHeight
        {
            get { return this.cellHeightField; }
            set { this.cellHeightField = value; this.RaisePropertyChanged("CellHeight"); }
        }

        [XmlIgnore]
        public bool CellHeightSpecified
        {
            get { return this.cellHeightFieldSpecified; }
            set { this.cellHeightFieldSpecified = value; this.RaisePropertyChanged("CellHeightSpecified"); }
        }

        [XmlArrayItem("Row", IsNullable = false)]
        public ConfigurationRow[] Status
        {
            get { return this.statusField; }
            set { this.statusField = value; this.RaisePropertyChanged("Status"); }
        }
    }

    /// <summary>
    /// TrueConf, FalseConf and NotExistConf: a "#AARRGGBB" color and a label.
    /// </summary>
    public abstract class ConfigurationConf : ConfigurationItem
    {
        private string colorField;
        private string valueField;

        [XmlAttribute]
        public string Color
        {
            get { return this.colorField; }
            set { this.colorField = value; this.RaisePropertyChanged("Color"); }
        }

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; this.RaisePropertyChanged("Value"); }
        }
    }

    [XmlType(AnonymousType = true)]
    public class ConfigurationTrueConf : ConfigurationConf
    {
    }

    [XmlType(AnonymousType = true)]
    public class ConfigurationFalseConf : ConfigurationConf
    {
    }

    [XmlType(AnonymousType = true)]
    public class ConfigurationNotExistConf : ConfigurationConf
    {
    }

    [XmlType(AnonymousType = true)]
    public class ConfigurationRow : ConfigurationItem
    {
        private ConfigurationRowCell[] cellField;
        private int numField;
        private bool numFieldSpecified;

        [XmlElement("Cell")]
        public ConfigurationRowCell[] Cell
        {
            get { return this.cellField; }
            set { this.cellField = value; this.RaisePropertyChanged("Cell"); }
        }

        [XmlAttribute]
        public int num
        {
            get { return this.numField; }
            set { this.numField = value; this.RaisePropertyChanged("num"); }
        }

        [XmlIgnore]
        public bool numSpecified
        {
            get { return this.numFieldSpecified; }
            set { this.numFieldSpecified = value; this.RaisePropertyChanged("numSpecified"); }
        }
    }

    /// <summary>
    /// One seat: whether it exists, its state and, as text, its name.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class ConfigurationRowCell : ConfigurationItem
    {
        private bool existField;
        private bool existFieldSpecified;
        private int numField;
        private bool numFieldSpecified;
        private bool stateField;
        private bool stateFieldSpecified;
        private string valueField;

        [XmlAttribute]
        public bool exist
        {
            get { return this.existField; }
            set { this.existField = value; this.RaisePropertyChanged("exist"); }
        }

        [XmlIgnore]
        public bool existSpecified
        {
            get { return this.existFieldSpecified; }
            set { this.existFieldSpecified = value; this.RaisePropertyChanged("existSpecified"); }
        }

        [XmlAttribute]
        public int num
        {
            get { return this.numField; }
            set { this.numField = value; this.RaisePropertyChanged("num"); }
        }

        [XmlIgnore]
        public bool numSpecified
        {
            get { return this.numFieldSpecified; }
            set { this.numFieldSpecified = value; this.RaisePropertyChanged("numSpecified"); }
        }

        [XmlAttribute]
        public bool state
        {
            get { return this.stateField; }
            set { this.stateField = value; this.RaisePropertyChanged("state"); }
        }

        [XmlIgnore]
        public bool stateSpecified
        {
            get { return this.stateFieldSpecified; }
            set { this.stateFieldSpecified = value; this.RaisePropertyChanged("stateSpecified"); }
        }

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; this.RaisePropertyChanged("Value"); }
        }
    }

    /// <summary>
    /// The PropertyChanged event that every layout class raises from its setters.
    /// </summary>
    public abstract class ConfigurationItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
