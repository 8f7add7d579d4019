using static BuildList;

/// <summary>Build-list entry for level scene Scene_3.</summary>
public static class Level3
{
    public static void Build()
    {
        Camera();
    }
}
