using System;
using System.Numerics;
using Microsoft.Scripting.Hosting;
using IronPython.Hosting;

namespace Belrilor.CanOpen
{
    /// <summary>
    /// Evaluates expressions referencing the device configuration.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A typical application of this interface is converting an expression
    /// "4 * NodeId" into the value "0x604" for the device with node ID 1.
    /// </para>
    /// <para>
    /// The expressions are implemented using IronPython. Using this framework, local variables,
    /// more complex expressions and functions are possible.
    /// For details on IronPython, see http://ironpython.net/.
    /// </para>
    /// <para>
    /// Example implementation:
    /// <code language="cs"><![CDATA[
    /// public class DemoStatementEvaluator : IStatementEvaluator
    /// {
    ///   public bool TryEvaluate(string expression, byte nodeId, out ulong result)
    ///   {
    ///     result = 0;
    ///     if (expression == "4 * NodeId")
    ///     {
    ///       result = (ulong)(4 * nodeId);
    ///       return true;
    ///     }
    ///     return false;
    ///   }
    /// }
    /// ]]></code></para>
    /// </remarks>
    public class StatementEvaluator : IStatementEvaluator
    {
        /// <summary>
        /// The IronPython engine is created once in the constructor and kept for the life of this
        /// instance, rather than built again for each call.
        /// </summary>
        ScriptEngine engine;

        /// <summary>
        /// The scope is bound to the engine above, and it is held for as long as this instance
        /// exists.
        /// </summary>
        ScriptScope scope;

        /// <summary>
        /// Creates an instance of the <see cref="StatementEvaluator"/>-implementation
        /// using the IronPython framework.
        /// </summary>
        public StatementEvaluator()
        {
            // The engine must exist before the scope, because a scope can only be obtained from an
            // engine.
            engine = Python.CreateEngine();
            // A scope belongs to the engine that created it, so it must not be paired with another
            // engine instance.
            scope = engine.CreateScope();
        }

        /// <summary>
        /// Evaluates an expression for a given node ID.
        /// </summary>
        /// <param name="expression">Expression which can reference a NodeID</param>
        /// <param name="nodeID">Node ID</param>
        /// <param name="result">Evaluation result</param>
        /// <returns><c>true</c> if expression could be evaluated;
        /// otherwise <c>false</c>.</returns>
        public bool TryEvaluate(string expression, byte nodeID, out ulong result)
        {
            result = 0;
            try
            {
                scope.SetVariable("NodeId", (int)nodeID);
                object value = engine.Execute(expression, scope);
                // Python integers are Int32, or BigInteger once they outgrow it; any other result
                // is no integer, and a negative one does not fit.
                if (value is int)
                {
                    result = checked((ulong)(int)value);
                    return true;
                }
                if (value is BigInteger)
                {
                    result = (ulong)(BigInteger)value;
                    return true;
                }
            }
            catch (Exception)
            {
                // Syntax errors, unknown names and failures of the expression itself.
            }
            return false;
        }
    }
}
