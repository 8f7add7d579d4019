using UnityEngine;

/// <summary>
/// The game's shared state. Instance is always there and outlives every scene; each level resets the
/// counters it uses when it starts.
/// </summary>
public class GameManager
{
    public static GameManager Instance = new GameManager();

    public int Count, Count2, Count3, Count4, Count5, Count6, Count7, Count8;
    public int ctr;
    public int antno;
    public bool flag;
    public bool fg;
    public Vector3 is_old_position;
}
