using Newtonsoft.Json.Linq;

namespace ScriptHelpers
{
    /// <summary>
    /// A component whose state is written to and read back from a save.
    /// </summary>
    public interface ISaveable
    {
        JObject SaveState();
        void LoadState(JObject state);
    }
}
