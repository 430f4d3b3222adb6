// Stand-in for the Jotunn library: its GUID, the config manager's attributes and the network-compatibility attribute.
using System;

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "Jotunn";
    }
}

namespace Jotunn.Configs
{
    public class ConfigurationManagerAttributes
    {
        public int Order;
        public bool IsAdminOnly;
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { NotEnforced }

    public enum VersionStrictness { Minor }

    public class NetworkCompatibility : Attribute
    {
        public NetworkCompatibility(CompatibilityLevel enforce, VersionStrictness versionStrictness) { }
    }
}
