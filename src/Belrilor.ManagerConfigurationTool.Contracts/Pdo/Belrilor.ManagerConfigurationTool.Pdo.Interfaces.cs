using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;

namespace Belrilor.ManagerConfigurationTool.Pdo
{
    /// <summary>
    /// Describes the add mapping object dialog.
    /// </summary>
    public interface IAddMappingObjectDialog : IDialog
    {
        /// <summary>
        /// Sets the defaults.
        /// </summary>
        /// <param name="pdo">The current pdo.</param>
        /// <param name="addCallback"> The callback to add the given mapping object to the given pdo. 
        /// The first parameter describes the mapping indexObject.
        /// The second parameter describes the target pdo.
        /// </param>
        void SetDefaults(INodePdoInfo pdo, System.Action<INodeObjectInfo, INodePdoInfo> addCallback);
    }
}
