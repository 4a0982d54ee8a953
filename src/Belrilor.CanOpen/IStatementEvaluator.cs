namespace Belrilor.CanOpen
{
    /// <summary>
    /// Evaluates expressions referencing the device configuration, such as "0x180 + NodeId".
    /// </summary>
    public interface IStatementEvaluator
    {
        /// <summary>
        /// Evaluates an expression for a given node ID.
        /// </summary>
        /// <param name="expression">Expression which can reference a NodeID</param>
        /// <param name="nodeID">Node ID</param>
        /// <param name="result">Evaluation result</param>
        /// <returns><c>true</c> if expression could be evaluated;
        /// otherwise <c>false</c>.</returns>
        bool TryEvaluate(string expression, byte nodeID, out ulong result);
    }
}
