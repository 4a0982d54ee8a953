namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Contract for a service translating code entries of some configuration (hexvalues, bitfields) to
    /// human readable text.
    /// </summary>
    public interface ICodeTranslator {
        
        /// <summary>
        /// Translates the specified code entry string to a readable string.
        /// </summary>
        /// <param name="value">Code entry string to translate.</param>
        /// <returns>A human readable translation.</returns>
        string Translate(string value);
        
        /// <summary>
        /// Translates the specified bitfield to a readable string.
        /// </summary>
        /// <param name="value">Bitfield to translate.</param>
        /// <returns>A human readable translation.</returns>
        string Translate(ushort value);
    }
}
