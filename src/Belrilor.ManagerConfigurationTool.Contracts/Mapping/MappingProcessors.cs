using Belrilor.BrickBinding;

namespace Belrilor.ManagerConfigurationTool.Mapping
{
    /// <summary>
    /// Called by <see cref="IMappingEnumerator.GetPdosAndMapping"/> for each PDO of the device.
    /// </summary>
    /// <param name="pdo">The PDO.</param>
    /// <param name="stateData">The state object handed to the enumerator for this processor.</param>
    public delegate void PdoProcessor(INodePdoInfo pdo, object stateData);

    /// <summary>
    /// Called by <see cref="IMappingEnumerator.GetPdosAndMapping"/> for each object mapped into a PDO.
    /// </summary>
    /// <param name="pdo">The PDO the object is mapped into.</param>
    /// <param name="mappedObject">The mapped object.</param>
    /// <param name="stateData">The state object handed to the enumerator for this processor.</param>
    public delegate void MappingObjectProcessor(INodePdoInfo pdo, IIndexObject mappedObject, object stateData);
}
