/*
 * Adds an empty public constructor to the partial settings class.
 */
namespace eTransAgentCfg.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
    }
}
