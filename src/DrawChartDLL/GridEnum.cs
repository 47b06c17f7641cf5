namespace DrawChartDLL
{
    /// <summary>
    /// Taken by the TableTitle and TableTitle.DrawDefend constructors, which do not store it.
    /// </summary>
    public enum GridEnum
    {
    }
}
