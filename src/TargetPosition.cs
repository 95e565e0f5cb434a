/// <summary>
/// A grid cell an enemy can walk to: row and column, the cell centre in local coordinates, and the
/// direction of the step ("up", "down", "left", "right"; empty when not a step).
/// </summary>
public class TargetPosition
{
    public int row;
    public int colt;
    public float x;
    public float y;
    public string direct = string.Empty;

    public TargetPosition(int row, int colt, float x, float y)
    {
        this.row = row;
        this.colt = colt;
        this.x = x;
        this.y = y;
    }

    public TargetPosition(int row, int colt, float x, float y, string direct) : this(row, colt, x, y)
    {
        this.direct = direct;
    }
}
