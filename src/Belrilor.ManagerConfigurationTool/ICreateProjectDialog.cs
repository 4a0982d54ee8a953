/*
 * Contract for a dialog that collects a new project's master node ID, name and reference, project
 * path, communication parameters and resources.
 */
using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;

namespace Belrilor.ManagerConfigurationTool
{
  public interface ICreateProjectDialog : IDialog
  {
    IProjectInfoCommPar CommPars { get; }

    byte MasterNodeId { get; }

    string MasterName { get; }

    string MasterReference { get; }

    string ProjectPath { get; }

    IProjectInfoResources Resources { get; }

    void SetDefaults(string initialProjectPath, ICatalogServer catalog, string messageCaption);
  }
}
