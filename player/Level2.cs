using static BuildList;

/// <summary>Build-list entry for level scene Scene_2.</summary>
public static class Level2
{
    public static void Build()
    {
        Camera();
    }
}
