using Belrilor.ManagerConfigurationTool;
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
                return null;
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

        public void Export(IMappableObject[] links, string target)
        {
        }
    }
}
