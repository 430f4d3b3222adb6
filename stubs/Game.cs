// Stand-in for the game's own classes that the plug-in reads and writes; the intervals start at the game's defaults.
using System.Collections.Generic;

public class ZNetScene
{
    public static ZNetScene instance;

    // The world's scene waking on world load.
    private void Awake() { instance = this; }
}

public class Game
{
    public static int m_saveInterval = 1800;
}

public class ZNet
{
    public static int m_backupShort = 7200;
    public static int m_backupLong = 43200;
}

public class Terminal
{
    public static Dictionary<string, string> m_testList = new();
}
