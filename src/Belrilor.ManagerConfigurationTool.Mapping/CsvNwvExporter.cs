using System.Globalization;
using System.Text;
using Belrilor.ManagerConfigurationTool;
using Belrilor.ManagerConfigurationTool.Mapping.Properties;
using Belrilor.ManagerConfigurationTool.Project.Configuration;

namespace Belrilor.ManagerConfigurationTool.Mapping
{
    /// <summary>
    ///     Exports network variables to a .csv file which can be opened in spreadsheet program.
    /// </summary>
    public class CsvNwvExporter : INwvExporter
    {
        /// <summary>
        /// Shared by all instances and held in wildcard form, not as a bare extension.
        /// </summary>
        private static readonly string[] fileExtensions = { "*.csv" };
        private readonly Belrilor.CodeIsolators.IO.IFile file;
        private readonly IDataTypeManager dataTypeManager;

        public string[] FileExtensions
        {
            get
            {
                return fileExtensions;
            }
        }

        /// <summary>
        /// Both dependencies are stored exactly as given, with no null check, so a null reference
        /// is accepted here.
        /// </summary>
        public CsvNwvExporter(Belrilor.ManagerConfigurationTool.IDataTypeManager dataTypeManager, Belrilor.CodeIsolators.IO.IFile file)
        {
            this.dataTypeManager = dataTypeManager;
            this.file = file;
        }

        /// <summary>
        /// Writes the header line, then one line for each link: the name, index and subindex of
        /// its network variable, the data type's name and the address.
        /// </summary>
        public void Export(IMappableObject[] links, string target)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(Resources.Term_CsvHeader);
            foreach (IMappableObject link in links)
            {
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.Term_CsvData,
                    link.NWVName, link.NWV.MainIndex, link.NWV.SubIndex,
                    this.dataTypeManager.DataTypeToName((int)link.Object.DataType), link.Address));
            }
            this.file.WriteAllText(target, text.ToString());
        }
    }
}
