using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Enum of types of shaders
    /// </summary>
    public enum ShaderType     
    { 
        /// <summary>
        /// This is the first value, so ShaderInfo gets it when ShaderType is omitted from content.
        /// </summary>
        None, 
        Normal, 
        Transparent 
    }
}
