/*
 * Tests the mapping output: CsvNwvExporter writing a semicolon-separated table of the links
 * through a mocked IFile, and a DefaultConfigurationFileGenerator subclass generating through the
 * project's configuration linker generator. Links are Moq mocks with chained setups, so no real
 * object dictionary is needed. The generation test checks the result, the returned error list,
 * progress reporting and that the linker generator is disposed.
 */
using System;
using Belrilor.BrickBinding;
using Belrilor.BrickBinding.Deployment;
using Belrilor.BrickBinding.Namespace;
using Belrilor.CodeIsolators.IO;
using Belrilor.Logging;
using Belrilor.ManagerConfigurationTool;
using Belrilor.ManagerConfigurationTool.Mapping;
using Belrilor.ManagerConfigurationTool.Project;
using Moq;
using Xunit;

namespace Belrilor.Tests.Mapping
{
    public class MappingTests
    {
        /// <summary>
        /// Moq builds the nested NWV and Object mocks from the chained setups; dataType is the code
        /// the exporter hands to DataTypeToName.
        /// </summary>
        private static IMappableObject Link(string name, int mainIndex, byte subIndex, long dataType, int address)
        {
            Mock<IMappableObject> link = new Mock<IMappableObject>();
            link.Setup(l => l.NWVName).Returns(name);
            link.Setup(l => l.NWV.MainIndex).Returns(mainIndex);
            link.Setup(l => l.NWV.SubIndex).Returns(subIndex);
            link.Setup(l => l.Object.DataType).Returns(dataType);
            link.Setup(l => l.Address).Returns(address);
            return link.Object;
        }

        [Fact]
        public void Export_WritesTheHeaderAndOneLinePerLink()
        {
            Mock<IDataTypeManager> dataTypes = new Mock<IDataTypeManager>();
            // Codes 5 and 7 are the ones the two links carry.
            dataTypes.Setup(d => d.DataTypeToName(5)).Returns("UNSIGNED8");
            dataTypes.Setup(d => d.DataTypeToName(7)).Returns("UNSIGNED32");
            Mock<IFile> file = new Mock<IFile>();
            CsvNwvExporter exporter = new CsvNwvExporter(dataTypes.Object, file.Object);

            exporter.Export(new[] { Link("Speed", 0xA000, 1, 5, 0), Link("Position", 0xA200, 2, 7, 4) }, "nwv.csv");

            Assert.Equal(new[] { "*.csv" }, exporter.FileExtensions);
            // Each line holds the name, the index as 0x and four hex digits, the subindex as 0x
            // and two, the type name and the decimal address; every line, the last included, ends
            // with Environment.NewLine.
            file.Verify(f => f.WriteAllText("nwv.csv",
                "Name;Index;Subindex;Data type;Address" + Environment.NewLine +
                "Speed;0xA000;0x01;UNSIGNED8;0" + Environment.NewLine +
                "Position;0xA200;0x02;UNSIGNED32;4" + Environment.NewLine));
        }

        /// <summary>
        /// A generator of the mapping manager's kind, generating through the project.
        /// </summary>
        private class Generator : DefaultConfigurationFileGenerator
        {
            public Generator(ILogManager logManager, IProgressIndicator progressIndicator, IProjectManager projectManager)
                : base(logManager, progressIndicator, projectManager)
            {
            }

            public override string[] FileExtensions
            {
                get { return new[] { "*.dcf" }; }
            }

            /// <summary>
            /// The links are ignored; the inherited CoreGenerate does the work with the target
            /// path.
            /// </summary>
            public override bool Generate(IMappableObject[] links, string target, out IErrorList errors)
            {
                return CoreGenerate(target, out errors);
            }
        }

        /// <summary>
        /// Without errors generation returns true and reports success; with errors it returns false
        /// and reports failure.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void Generate_ReportsProgressAndTheOutcome_OfTheProjectsGenerator(bool hasErrors, bool expected)
        {
            Mock<IErrorList> generated = new Mock<IErrorList>();
            generated.Setup(e => e.HasErrors).Returns(hasErrors);
            // Mocked as a class, so Generate, Dispose and the Progress event must be overridable
            // for these setups.
            Mock<File.ConfigurationLinkerGenerator> linker = new Mock<File.ConfigurationLinkerGenerator>();
            // Generate raises Progress with 50, which must reach the indicator as SetProgress(50).
            linker.Setup(l => l.Generate()).Returns(generated.Object)
                .Raises(l => l.Progress += null, new ProgressEventArgs(50));
            Mock<IProject> project = new Mock<IProject>();
            // Only a parameter with Output set matches; any other gets Moq's default null.
            project.Setup(p => p.CreateConfigurationLinkerGenerator(It.Is<CGenerationParameter>(g => g.Output != null))).Returns(linker.Object);
            Mock<IProjectManager> projectManager = new Mock<IProjectManager>();
            projectManager.Setup(m => m.Project).Returns(project.Object);
            Mock<IProgressIndicator> progress = new Mock<IProgressIndicator>();
            Generator generator = new Generator(Mock.Of<ILogManager>(), progress.Object, projectManager.Object);

            // ProjectChanged is raised before Generate, with the project already set up behind the
            // manager.
            projectManager.Raise(m => m.ProjectChanged += null, EventArgs.Empty);
            IErrorList errors;
            bool result = generator.Generate(new IMappableObject[0], "project.dcf", out errors);

            Assert.Equal(expected, result);
            Assert.Same(generated.Object, errors);
            progress.Verify(p => p.Start());
            progress.Verify(p => p.SetProgress(50));
            // Exactly one of the two stop calls is expected, chosen by the outcome.
            progress.Verify(p => p.StopWithSuccess(), expected ? Times.Once() : Times.Never());
            progress.Verify(p => p.StopWithError(), expected ? Times.Never() : Times.Once());
            // The linker generator must be disposed in both outcomes.
            linker.Verify(l => l.Dispose());
        }
    }
}
