using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Xunit;

namespace TallyCounter.Tests
{
    /// <summary>
    /// The seat-tally program's layout rules; they need no WPF type, so they run under Mono.
    /// </summary>
    public class ConfigurationToolTests
    {
        [Fact]
        public void NewSeatsArePresentAndNamedByColumnLetterAndRow()
        {
            ConfigurationRow[] status = ConfigurationTool.CreateAndCopyStatus(3, 28, null);

            Assert.Equal(3, status.Length);
            Assert.Equal(3, status[2].num);
            ConfigurationRowCell cell = status[2].Cell[1];
            Assert.Equal("B2", cell.Value);
            Assert.Equal(2, cell.num);
            Assert.True(cell.exist);
            Assert.False(cell.state);
            Assert.Equal("A0", status[0].Cell[0].Value);
            Assert.Equal("Z0", status[0].Cell[25].Value);
            Assert.Equal("AA0", status[0].Cell[26].Value);
            Assert.Equal("AB1", status[1].Cell[27].Value);
        }

        [Fact]
        public void ResizingKeepsSeatsThatStillFitAndDropsTheRest()
        {
            ConfigurationRow[] old = ConfigurationTool.CreateAndCopyStatus(2, 2, null);
            old[0].Cell[1].exist = false;
            old[0].Cell[1].state = true;
            old[0].Cell[1].Value = "door";
            old[1].Cell[1].Value = "gone";

            ConfigurationRow[] bigger = ConfigurationTool.CreateAndCopyStatus(1, 3, old);
            Assert.Single(bigger);
            Assert.False(bigger[0].Cell[1].exist);
            Assert.True(bigger[0].Cell[1].state);
            Assert.Equal("door", bigger[0].Cell[1].Value);
            Assert.Equal("C0", bigger[0].Cell[2].Value);
            Assert.True(bigger[0].Cell[2].exist);
        }

        [Fact]
        public void CopyLeavesTheSeatsAlone()
        {
            Configuration source = NewLayout();
            Configuration copy = new Configuration();
            ConfigurationTool.Init(copy);

            ConfigurationTool.Copy(source, copy);

            Assert.Null(copy.Status);
            Assert.Equal("Room 1", copy.TallyTitle);
            Assert.Equal(2, copy.TallyRowNum);
            Assert.Equal(3, copy.TallyCellNum);
            Assert.Equal("here", copy.TrueConf.Value);
            Assert.Equal("#FF90EE90", copy.TrueConf.Color);
            Assert.NotSame(source.TrueConf, copy.TrueConf);
        }

        [Fact]
        public void SeatChangesAreAnnouncedToTheGrid()
        {
            ConfigurationRowCell cell = ConfigurationTool.CreateAndCopyStatus(1, 1, null)[0].Cell[0];
            List<string> changed = new List<string>();
            cell.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            cell.exist = false;
            cell.state = true;
            cell.Value = "x";

            Assert.Equal(new[] { "exist", "state", "Value" }, changed);
        }

        [Fact]
        public void LayoutIsSavedAndOpenedAsXml()
        {
            Configuration layout = NewLayout();
            layout.Status[1].Cell[2].exist = false;
            layout.Status[1].Cell[2].Value = "pillar";
            string path = Path.GetTempFileName();

            // As MainWindow.SaveConfigFile writes it and menuItemOpenConfig_Click reads it.
            XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8);
            new XmlSerializer(typeof(Configuration)).Serialize(writer, layout);
            writer.Close();
            XmlDocument document = new XmlDocument();
            document.Load(path);
            Configuration opened;
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                opened = (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(reader);
            }
            File.Delete(path);

            XmlElement seat = (XmlElement)document.SelectSingleNode("/Configuration/Status/Row[@num='2']/Cell[@num='3']");
            Assert.Equal("false", seat.GetAttribute("exist"));
            Assert.Equal("pillar", seat.InnerText);
            Assert.Equal("#FF90EE90", document.SelectSingleNode("/Configuration/TrueConf/@Color").Value);
            Assert.Equal("50", document.SelectSingleNode("/Configuration/CellWidth").InnerText);

            Assert.Equal("Room 1", opened.TallyTitle);
            Assert.Equal("here", opened.TrueConf.Value);
            Assert.Equal("#FF808080", opened.NotExistConf.Color);
            Assert.Equal(3, opened.TallyCellNum);
            Assert.Equal(30, opened.CellHeight);
            Assert.Equal(2, opened.Status.Length);
            Assert.False(opened.Status[1].Cell[2].exist);
            Assert.Equal("pillar", opened.Status[1].Cell[2].Value);
            Assert.Equal("A0", opened.Status[0].Cell[0].Value);
        }

        private static Configuration NewLayout()
        {
            Configuration layout = new Configuration();
            ConfigurationTool.Init(layout);
            layout.TallyTitle = "Room 1";
            layout.TrueConf.Value = "here";
            layout.TallyRowNum = 2;
            layout.TallyCellNum = 3;
            layout.CellWidth = 50;
            layout.CellHeight = 30;
            layout.Status = ConfigurationTool.CreateAndCopyStatus(2, 3, null);
            return layout;
        }
    }
}
