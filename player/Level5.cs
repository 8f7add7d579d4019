using static BuildList;

/// <summary>Build-list entry for level scene Scene_5.</summary>
public static class Level5
{
    public static void Build()
    {
        Camera();
    }
}
