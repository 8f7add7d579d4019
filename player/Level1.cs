using static BuildList;

/// <summary>Build-list entry for level scene Scene_1.</summary>
public static class Level1
{
    public static void Build()
    {
        Camera();
    }
}
